/*
 * Declares the COM interface for a single account record, with Connect, Clear, Load, Save, Delete
 * and Undo plus an Exists check. Every one of these is carried out by the COM server. Load comes
 * in two forms, one that passes the ID by reference and one that passes it by value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, TypeLibType((short)4304), Guid("21F8193D-567C-4799-A169-7008C03F8535")]
    public interface _Account
    {
        [DispId(1610809386), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(1610809387), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// AccountID is In, Out and by reference. The string is marshalled both to and from the
        /// server, so the caller's variable may hold a different value after the call.
        /// </summary>
        [DispId(1610809388), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        [DispId(1610809389), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        [DispId(1610809390), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
        [DispId(1610809391), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Undo();
        /// <summary>
        /// Load_ByVal passes the ID by value, so nothing is written back. It also accepts literals
        /// and expressions, which C# can't pass by ref.
        /// </summary>
        [DispId(1610809411), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
        /// <summary>
        /// Exists takes the ID by value and returns a bool.
        /// </summary>
        [DispId(1610809431), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string AccountID);
	}
}
