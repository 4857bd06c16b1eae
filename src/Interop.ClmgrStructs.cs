/*
 * Defines the records that the line and line-manager COM interfaces fill in or take: peer number
 * and name pairs for lines, calls and notifications, plus callback list entries, chat messages and
 * their acknowledgements, version data and capabilities. Every struct is sequential, with 4-byte
 * packing and Unicode strings, so field order, types and buffer sizes make up the binary layout
 * shared with native code. Strings are fixed-size UTF-16 buffers stored inline, not pointers.
 */
namespace ClmgrLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Two 64-character buffers of 2 bytes per character make this struct 2 × 64 × 2 = 256 bytes.
    /// The detail types below repeat the same fields and layout but are distinct types, so values
    /// move between them only by copying fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrLineDetails
    {
        /// <summary>
        /// ByValTStr holds at most 63 characters plus the terminating null, so a longer number is
        /// cut short without error. On the way back, the text up to the first null becomes the
        /// string.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrLineDetailsEx
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrLineDetailsEx2
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrLineDetailsEx3
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrLineDetailsEx4
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct PubCLMgrLineDetails
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct PubCLMgrLineDetailsEx
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct PubCLMgrLineDetailsEx2
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCallDetails
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCallDetailsEx
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCallDetailsEx3
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct PubCLMgrCallDetails
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct PubCLMgrCallDetailsEx
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCallbackOnBusyNotifyDetails
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrGroupNotificationDetails
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrGroupNotificationDetailsEx
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
        /// <summary>
        /// Lies at byte offset 256, after the two 128-byte buffers, which makes the struct 260
        /// bytes. The line manager compares this number when a group call is picked up by reference
        /// number.
        /// </summary>
        public uint m_CallRefNum;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCallbackListItem
    {
        /// <summary>
        /// AddCallback in the line manager gives one of these two ids the new number and sets the
        /// other to zero, depending on whether the entry is a callback on busy.
        /// DeleteCallbackListItem removes an entry only when both ids match, so the zero id must be
        /// passed as zero.
        /// </summary>
        public uint m_CallbackRequestId;
        public uint m_CallbackOnBusyId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeerName;
        public CLMgrCallbackStates m_State;
        public CLMgrTime m_Time;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrChatMsg
    {
        /// <summary>
        /// Whatever the sender puts here is replaced, because SendChatMessage in the line manager
        /// gives each message the next number from its own counter.
        /// </summary>
        public uint m_MsgId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=64)]
        public string m_sPeer;
        /// <summary>
        /// 256-character buffer, so at most 255 characters of text reach native code, and the
        /// struct is 4 + 128 + 512 = 644 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
        public string m_sText;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrChatMsgAck
    {
        /// <summary>
        /// Names one message for one reader. AcknowledgeChatMessage removes it from that reader's
        /// queue alone, and throws for a reader id that was never registered or is already
        /// unregistered.
        /// </summary>
        public uint m_ReaderId;
        public uint m_MsgId;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMGRVERSIONINFO
    {
        /// <summary>
        /// Byte size of the struct, 4 × 4 = 16. The line manager's GetVersion sets it from
        /// Marshal.SizeOf, along with the assembly's major, minor and build numbers.
        /// </summary>
        public uint cbSize;
        public uint dwMajorVersion;
        public uint dwMinorVersion;
        public uint dwBuildNumber;
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Unicode)]
    public struct CLMgrCapabilities
    {
        public int m_iLines;
        /// <summary>
        /// A flag held as an int, not a bool; the line manager sets it to 1 when it holds two or
        /// more lines and to 0 otherwise.
        /// </summary>
        public int m_bConference;
    }
}
