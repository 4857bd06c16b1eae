/*
 * Holds a date and time to the second; Pack=2 pads its seven field bytes to eight.
 */
namespace ClmgrLib
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=2)]
    public struct CLMgrTime
    {
        public ushort year;
        public byte month;
        public byte day;
        public byte hour;
        public byte minute;
        public byte second;
    }
}
