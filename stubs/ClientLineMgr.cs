// Stand-in for the telephony client's line manager, the COM server behind ClientLineClass: it keeps its
// lines, contacts and callback list in memory and registers itself as the class factory of the lines.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using ClmgrLib;

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("00000001-0000-0000-C000-000000000046")]
    public interface IClassFactory
    {
        void CreateInstance(IntPtr outer, ref Guid iid, out IntPtr obj);

        void LockServer(int fLock);
    }

    [ComVisible(true)]
    public class ClientLineMgr : IClassFactory
    {
        const int CLSCTX_LOCAL_SERVER = 4, REGCLS_MULTIPLEUSE = 1;

        public readonly List<Line> Lines = new List<Line>();
        public readonly Dictionary<string, string> Contacts = new Dictionary<string, string>();
        public readonly List<CLMgrCallbackListItem> CallbackList = new List<CLMgrCallbackListItem>();
        uint lastCallbackId;

        [DllImport("ole32.dll")]
        static extern int CoRegisterClassObject(ref Guid clsid, [MarshalAs(UnmanagedType.Interface)] IClassFactory factory, int context, int flags, out int cookie);

        public ClientLineMgr(int lineCount)
        {
            for (int i = 0; i < lineCount; i++)
                Lines.Add(new Line(this));
            var clsid = typeof(ClientLineClass).GUID;
            Marshal.ThrowExceptionForHR(CoRegisterClassObject(ref clsid, this, CLSCTX_LOCAL_SERVER, REGCLS_MULTIPLEUSE, out _));
        }

        public void CreateInstance(IntPtr outer, ref Guid iid, out IntPtr obj)
        {
            var line = new Line(this);
            Lines.Add(line);
            obj = Marshal.GetIUnknownForObject(line);
        }

        public void LockServer(int fLock)
        {
        }

        internal uint AddCallback(string number, string name, bool onBusy)
        {
            var now = DateTime.Now;
            var id = ++lastCallbackId;
            CallbackList.Add(new CLMgrCallbackListItem
            {
                m_CallbackRequestId = onBusy ? 0 : id,
                m_CallbackOnBusyId = onBusy ? id : 0,
                m_sPeerNumber = number,
                m_sPeerName = name,
                m_State = __MIDL___MIDL_itf_CLMgr_0002_0161_0002.SPCBSCallbackRequested,
                m_Time = new __MIDL___MIDL_itf_CLMgr_0002_0161_0012 { year = (ushort)now.Year, month = (byte)now.Month, day = (byte)now.Day, hour = (byte)now.Hour, minute = (byte)now.Minute, second = (byte)now.Second }
            });
            return id;
        }
    }
}
