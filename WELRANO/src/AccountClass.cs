/*
 * Exposes a COM-imported account object whose methods have no managed body. The runtime dispatches
 * each call to the registered COM component identified by the Guid, and that component's events
 * arrive through the __Account source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace WELRANO
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("2349BB55-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__Account\0\0")]
    [TypeLibType(2)]
    [ComImport]
    public class AccountClass : _Account, Account, __Account_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809386)]
        public virtual extern void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        public virtual extern void Clear();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809388)]
        public virtual extern void Load([In][Out][MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809389)]
        public virtual extern void Save();
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809391)]
        public virtual extern void Undo();
        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load_ByVal([In][MarshalAs(UnmanagedType.BStr)] string AccountID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809431)]
        public virtual extern bool Exists([In][MarshalAs(UnmanagedType.BStr)] string AccountID);
    }
}
