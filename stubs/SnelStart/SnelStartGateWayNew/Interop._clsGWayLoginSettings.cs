// Part of the plain stand-in for the SnelStart GateWay COM library (see clsGWaySnelStart.cs): a type library
// interface, moved here from ObriZa/src/Interop/ where it stood as an embedded interop type.
namespace Interop.SnelStartGateWayNew
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Differs from the older settings interface by GUID and by giving the online id as a 32-bit
    /// int.
    /// </summary>
    [ComImport, Guid("0DC55927-3906-4EF7-85D0-FF4ABD45CD9D")]
    public interface _clsGWayLoginSettings
    {
        string prpGWayDbAdministratieNaamGet { [DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbJetFolderGet { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbSqlServerNameGet { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x68030006)] get; }

        bool prpGWayDbSqlConnectTypeWindowsGet { [DispId(0x68030004)] get; }

        string prpGWayDbSqlUserNameGet { [DispId(0x68030002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbSqlPasswordGet { [DispId(0x68030013)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string OnlineAdministrationNameGet { [return: MarshalAs(UnmanagedType.BStr)] [DispId(0x6803001A)] get; }

        /// <summary>
        /// A new DispId, so this getter cannot stand in for the older short id getter.
        /// </summary>
        int OnlineAdministrationIdLongGet { [DispId(0x6803001C)] get; }
    }
}
