/*
 * Declares a COM interface for one warehouse record. Connect takes an Administration object, a
 * read-only Administration property is exposed, and Load, Save, Delete, Undo and Clear act on the
 * record inside the COM server. The read-only flags IsNew, IsDeleted, IsChanged and IsValid,
 * together with the BrokenRules text, report the record's status. WarehouseID, Description,
 * Preferred and XML can be read and written, while Database and FiscalYear can only be read.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    [ComImport, Guid("426BC80D-667A-11D5-8400-00A0C9CA15AD"), TypeLibType((short)16)]
    public interface Warehouse___v0
    {
        /// <summary>
        /// Administration is passed as a COM interface pointer, so the server receives a reference
        /// to the caller's object.
        /// </summary>
        [DispId(1610809374), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        [DispId(1745027085)]
        Administration Administration { [DispId(1745027085), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(1610809375), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Clear();
        [DispId(1610809376), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string WarehouseID);
        [DispId(1610809377), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Save();
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Delete();
        [DispId(1610809379), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Undo();
        /// <summary>
        /// Database and FiscalYear have getters only, so this interface can't change them.
        /// </summary>
        [DispId(1745027084)]
        string Database { [DispId(1745027084), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(1745027083)]
        short FiscalYear { [DispId(1745027083), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are getter-only booleans, so the server alone
        /// sets them.
        /// </summary>
        [DispId(1745027082)]
        bool IsNew { [DispId(1745027082), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(1745027081)]
        bool IsDeleted { [DispId(1745027081), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(1745027080)]
        bool IsChanged { [DispId(1745027080), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        [DispId(1745027079)]
        bool IsValid { [DispId(1745027079), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; }
        /// <summary>
        /// BrokenRules is returned as a single BSTR string, not as a collection.
        /// </summary>
        [DispId(1745027078)]
        string BrokenRules { [DispId(1745027078), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// WarehouseID is marshalled as a BSTR both ways and can be set directly as well as passed
        /// to Load.
        /// </summary>
        [DispId(1745027077)]
        string WarehouseID { [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027077), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(1745027076)]
        string Description { [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027076), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Preferred is typed TriState rather than bool, and its setter takes the value as a plain
        /// In parameter with no marshalling attribute.
        /// </summary>
        [DispId(1745027075)]
        TriState Preferred { [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] get; [DispId(1745027075), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In] set; }
        [DispId(1745027074)]
        string XML { [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(1745027074), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Exists takes a key string and returns a bool. Its dispatch ID sits apart from the record
        /// methods but must still match the type library.
        /// </summary>
        [DispId(1610809395), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string WarehouseKey);
    }
}
