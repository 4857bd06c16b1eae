/*
 * Declares a settings record laid out for exchange with native code: fields stay in declared
 * order, and strings are marshalled as BSTRs, with plain integers beside them.
 */
namespace ClmgrLib
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout keeps the native offsets tied to field order, so inserting, removing or
    /// reordering fields shifts every later offset; Pack=4 caps alignment at four bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CLMgrLocationSettings
    {
        public int m_Version;
        public int m_Size;
        public uint m_validEntries;
        public uint m_reserved;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_CountryCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_AreaCode;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_NumberRangeStart;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_NumberRangeEnd;
        /// <summary>
        /// This two-byte field is followed by a string pointer, which Pack=4 aligns to the next
        /// four-byte boundary, leaving two bytes of padding.
        /// </summary>
        public ushort m_PublicAccessPrefix;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_ServerDataDirectory;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_DefaultVoicemailFile;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_UserRootDirectory;
        public int m_DefaultRedialListLen;
        public int m_DefaultPhoneCallListLen;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_InternationalCallPrefix;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_LongDistanceCallPrefix;
        public int m_LCREnabled;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_LCROwnProviderPrefix;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_VoiceMailServerName;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_VoiceMailSenderAddress;
        [MarshalAs(UnmanagedType.BStr)]
        public string m_HoldMusicFile;
    }
}
