// Part of the plain stand-in for the SnelStart GateWay COM library (see clsGWaySnelStart.cs): a type library
// interface, moved here from ObriZa/src/Interop/ where it stood as an embedded interop type.
namespace Interop.SnelStartGateWay
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("8C8955A5-B4D0-410C-84F8-FD43C27158AB")]
    public interface _clsGWayLoginSettings
    {
        /// <summary>
        /// Each DispId must match the gateway's type library; the order of properties here does not
        /// matter for late binding.
        /// </summary>
        string prpGWayDbAdministratieNaamGet { [DispId(0x6803000F)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbJetFolderGet { [DispId(0x68030008)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbSqlServerNameGet { [DispId(0x68030006)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        bool prpGWayDbSqlConnectTypeWindowsGet { [DispId(0x68030004)] get; }

        string prpGWayDbSqlUserNameGet { [DispId(0x68030002)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        string prpGWayDbSqlPasswordGet { [DispId(0x68030013)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// This interface gives the online administration id as a 16-bit short, so ids above 32767
        /// cannot be carried.
        /// </summary>
        short OnlineAdministrationIdGet { [DispId(0x68030019)] get; }

        string OnlineAdministrationNameGet { [DispId(0x6803001A)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
