/*
 * Declares the COM interface for an account manager record. It has the same Connect, Clear, Load,
 * Save, Delete, Undo, Load_ByVal and Exists members as the account interface, plus CanClear.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, TypeLibType((short)4304), Guid("5AD61111-9C43-44E2-B3CD-3F75DAE21509")]
    public interface _AccountManager
    {
        [DispId(1610809367), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        /// <summary>
        /// CanClear returns a bool from the server and takes no arguments, so a caller can query it
        /// before calling Clear.
        /// </summary>
        [DispId(1610809368), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool CanClear();
        [DispId(1610809369), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// AccountManagerID goes by reference In and Out, so the caller's string may come back
        /// changed.
        /// </summary>
        [DispId(1610809370), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string AccountManagerID);
        [DispId(1610809371), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        [DispId(1610809372), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
        [DispId(1610809373), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Undo();
        /// <summary>
        /// Load_ByVal passes the ID by value, so the caller's variable keeps its value.
        /// </summary>
        [DispId(1610809384), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
        [DispId(1610809403), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string AccountManagerID);
	}
}
