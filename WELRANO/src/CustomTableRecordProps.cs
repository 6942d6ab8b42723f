/*
 * Record state in sequential layout packed on 4 bytes: two 16-bit flags, a record ID held both as
 * a BSTR and as an int, and the field values as an object array.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;

    [Guid("DE975889-8620-41CA-9C48-D1FB38DDF9E5")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CustomTableRecordProps
    {
        public short flgNew;

        public short flgDeleted;

        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;

        public int lngRecordID;

        public object[] vntValues;
    }
}
