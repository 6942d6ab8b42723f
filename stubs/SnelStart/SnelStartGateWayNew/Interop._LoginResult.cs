// Part of the plain stand-in for the SnelStart GateWay COM library (see clsGWaySnelStart.cs): a type library
// interface, moved here from ObriZa/src/Interop/ where it stood as an embedded interop type.
namespace Interop.SnelStartGateWayNew
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Shares its GUID with the older gateway's _LoginResult, so both map onto the same COM
    /// interface.
    /// </summary>
    [ComImport, Guid("6ACF7CF1-7B6E-4562-A2AB-9A00DAF0AA2A")]
    public interface _LoginResult
    {
        bool Succeeded { [DispId(0x68030000)] get; }
    }
}
