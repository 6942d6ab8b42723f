/*
 * Declares the COM wrapper class for a warehouse record, plus a struct laid out to match a record
 * of warehouse properties. Connect takes an Administration object, Load, Save, Delete, Undo and
 * Clear act on the record, and Exists checks a key. All of this work runs inside the COM server
 * rather than in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
	#region CWarehouse Implementation

    /// <summary>
    /// ClassInterface 0 (None) means callers reach these members only through the listed
    /// interfaces. The source-interface string names the event interface and is
    /// double-null-terminated.
    /// </summary>
    [ComImport, Guid("426BC80E-667A-11D5-8400-00A0C9CA15AD"), ClassInterface((short)0), TypeLibType((short)2), ComSourceInterfaces("WELRANO.__Warehouse\0\0")]
	public class WarehouseClass : _Warehouse, Warehouse, __Warehouse_Event
	{
		[DispId(1610809374), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
		[DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Clear();
		[DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Load([In, MarshalAs(UnmanagedType.BStr)] string WarehouseID);
		[DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Save();
		[DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Delete();
		[DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual void Undo();
		[DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public extern virtual bool Exists([In, MarshalAs(UnmanagedType.BStr)] string WarehouseKey);
	}
	#endregion
    /// <summary>
    /// Sequential layout with 4-byte packing fixes field order and alignment. The two shorts fill
    /// the first 4 bytes and the four BSTR pointers follow, so fields must stay in this order to
    /// match the unmanaged record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Guid("1841DA8F-C90F-4830-B98E-73F4027A7E65")]
	public struct WarehouseProps
	{
		public short flgNew;

		public short flgDeleted;

		/// <summary>
		/// Each string field is marshalled as a length-prefixed COM BSTR rather than a C string.
		/// </summary>
		[MarshalAs(UnmanagedType.BStr)]
		public string sRecordID;

		[MarshalAs(UnmanagedType.BStr)]
		public string WarehouseID;

		[MarshalAs(UnmanagedType.BStr)]
		public string Description;

		[MarshalAs(UnmanagedType.BStr)]
		public string Preferred;
	}
}
