/*
 * Declares the COM interface for a set of Account objects. The set can be read by index through
 * Item and Count, or walked as a cursor with MoveFirst, MoveNext, MovePrev and MoveLast. Unlike
 * the other collections here it does not extend IEnumerable, so foreach can't be used on it
 * directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, Guid("47E73707-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType((short)4304)]
    public interface _AccountSet
    {
        /// <summary>
        /// Connect takes the Administration object as a COM interface pointer.
        /// </summary>
        [DispId(1610809347), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        /// <summary>
        /// Index is marshalled as a VARIANT, so the index types it accepts are decided by the COM
        /// object.
        /// </summary>
        [DispId(1610809348), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [DispId(1610809349), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int Count();
        /// <summary>
        /// NewEnum returns a bare IUnknown object with no enumerator marshaler and no -4 dispatch
        /// ID. A caller must therefore query that object for an enumerator interface itself.
        /// </summary>
        [DispId(1610809350), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc((short)64)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object NewEnum();
        [DispId(1610809351), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();
        /// <summary>
        /// SelectQBE takes no arguments and returns an int.
        /// </summary>
        [DispId(1610809352), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SelectQBE();
        [DispId(1610809353), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Remove();
        /// <summary>
        /// Each Move method returns an Account interface pointer rather than a status flag.
        /// </summary>
        [DispId(1610809354), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveFirst();
        [DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveNext();
        [DispId(1610809356), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MovePrev();
        [DispId(1610809357), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Account MoveLast();
	}
}
