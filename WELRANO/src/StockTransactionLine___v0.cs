/*
 * Declares managed views of COM types for stock transactions: a dispatch interface for one
 * transaction line, a dispatch interface for a transaction header, a creatable collection class of
 * lines, and a value struct of transaction fields. No member here has a managed body; the runtime
 * routes every call through COM to the object behind the reference, so all behaviour and
 * validation happen there. A header hands out its lines through its StockTransactionLines
 * property, and the collection returns lines from Add, from Item and from foreach. Line and header
 * expose the same family of read-only state flags, a BrokenRules string and a settable XML string.
 */
namespace WELRANO {
    using System;
    
    
    /// <summary>
    /// GuidAttribute carries the interface identifier. With ComImport and no InterfaceTypeAttribute
    /// the runtime treats the interface as dual, so early-bound calls use vtable slots in
    /// declaration order while late-bound callers use the DispIds. Inserting, removing or
    /// reordering any member shifts every later slot and sends calls to the wrong native method, so
    /// new members can only go at the end and must match the native layout.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("426BC810-667A-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface StockTransactionLine___v0 {
        /// <summary>
        /// InternalCall with no body means the call goes straight to the COM object; a failing
        /// HRESULT comes back to the caller as an exception, usually a COMException, rather than as
        /// a return value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// Same dispatch path as Delete. Nothing on the managed side records what Undo reverts; any
        /// change it makes is visible only through the COM object's own properties afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809382)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Read-only from managed code, with no setter slot declared. A bool in a COM interface
        /// marshals by default as a 16-bit VARIANT_BOOL, so the native side sees true as -1 and
        /// false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        bool IsNew {
            // The accessor repeats the property's DispId because getter and setter share one
            // dispatch identifier and are told apart by the invoke kind, not by a separate id.
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only like IsNew and marshalled the same way; it reports state held inside the COM
        /// object, so it can change after Delete or Undo without any managed code running.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Another read-only VARIANT_BOOL flag; each read is a fresh cross-boundary call and
        /// nothing is cached on this side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Can be read before calling anything that commits the line, to check its state without
        /// triggering an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The COM object allocates the returned BSTR; the marshaler copies it into a managed
        /// string and frees the native buffer, so callers never release it themselves.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// MarshalAs Interface returns a COM interface pointer wrapped for managed use. Each read
        /// is a separate COM call, so a caller iterating the list should hold the returned
        /// reference in a local rather than reading the property again on every step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextList AccountIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same read-only TextList shape as AccountIDs, fetched through its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextList WarehouseIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same read-only TextList shape as AccountIDs; the settable CostUnitID string further down
        /// is a separate property with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextList CostUnitIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Same read-only TextList shape as AccountIDs; there is no setter, so the list object
        /// itself is the only handle the caller gets.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextList CostCentreIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Returns a Product interface reference; as with the TextList properties, the wrapper
        /// object is only as long-lived as the managed reference that holds it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Product Product {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The getter returns a BSTR freed after copying; the setter is marked In, so the marshaler
        /// builds a temporary BSTR from the managed string for the call and frees it afterwards,
        /// and nothing flows back into the caller's string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string WarehouseID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read and written as a BSTR exactly like WarehouseID, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MarshalAs Currency sends the decimal as a COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. So 2.5 travels as 25000, only four decimal places survive, and a value beyond
        /// roughly plus or minus 922 trillion cannot be converted and fails before the COM call is
        /// made.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal Quantity {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// BSTR in and out like WarehouseID; the setter passes a temporary copy, so later changes
        /// to the caller's variable do not reach the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string AccountID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR get and set pattern as AccountID, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CostUnitID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Same BSTR get and set pattern as AccountID; like every member here, its vtable position
        /// follows its place in the declaration order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CostCentreID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read and write as a BSTR. Setting replaces the whole string in one COM call; there is no
        /// partial update path here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Uses the same CURRENCY marshalling as Quantity, so prices keep at most four decimal
        /// places. Its DispId sits apart from the sequence of its neighbours, but early-bound calls
        /// still reach it by vtable position, so it has to stay the last member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
        decimal Price {
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
    }

    /// <summary>
    /// ClassInterfaceAttribute with 0 is ClassInterfaceType.None, so no automatic class interface
    /// is produced and callers work through the implemented interfaces. With ComImport, new
    /// StockTransactionLinesClass() activates the COM class registered under this Guid and throws a
    /// COMException if none is registered. DefaultMember names Item as the indexer-style default,
    /// and ComSourceInterfaces lists the event source interface, with the double null ending that
    /// list.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(((System.Int16)(0)))]
    [System.Reflection.DefaultMemberAttribute("Item")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("WELRANO.__StockTransactionLines\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("426BC818-667A-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class StockTransactionLinesClass : _StockTransactionLines, StockTransactionLines, __StockTransactionLines_Event, System.Collections.IEnumerable {
        /// <summary>
        /// DispId 0 makes Item the default member for late-bound callers. Index is marshalled as
        /// UnmanagedType.Struct, which is a VARIANT: an int argument arrives as VT_I4 and a string
        /// as VT_BSTR, and the COM object alone decides how it reads that value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern StockTransactionLine Item([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] System.Object Index);
        
        /// <summary>
        /// Declared as a method, not a property, so C# callers must write Count() with parentheses
        /// even though late-bound script may treat it as a property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809360)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard enumeration member. The custom marshaler wraps
        /// the native IEnumVARIANT as an IEnumerator, which lets foreach work through the
        /// IEnumerable the class implements. Each element comes back as object and needs a cast to
        /// StockTransactionLine.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(((System.Int16)(64)))]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Shares its name with the line-level Undo but has its own DispId and acts on the
        /// collection object; whatever it reverts is decided inside the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809361)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
        
        /// <summary>
        /// Returns the line as a StockTransactionLine interface reference; the new element's
        /// position and any effect on Count() come from the COM object, not from managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809362)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern StockTransactionLine Add();
    }

    /// <summary>
    /// Carries a Guid but not ComImport, so it is an ordinary value type whose layout is fixed for
    /// marshalling. Sequential with Pack=4 keeps fields in declaration order and caps alignment at
    /// 4 bytes: flgNew sits at offset 0, flgDeleted at 2, FiscalYear at 4, then two bytes of
    /// padding put JournalID at 8 on both 32- and 64-bit. Reordering or retyping a field moves
    /// every later offset.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("5C502D3D-7E86-40C9-8568-4EABEB6B2274")]
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct StockTransactionProps {
        /// <summary>
        /// Held as a 16-bit integer, not a bool, so callers compare against numeric values and no
        /// bool conversion happens during marshalling.
        /// </summary>
        public System.Int16 flgNew;
        
        /// <summary>
        /// Same 16-bit integer form as flgNew; it lies directly after it at offset 2 with no
        /// padding.
        /// </summary>
        public System.Int16 flgDeleted;
        
        /// <summary>
        /// Same 16-bit width as the FiscalYear property on the header interface, so values copy
        /// between them without narrowing.
        /// </summary>
        public System.Int16 FiscalYear;
        
        /// <summary>
        /// Marshalled as a BSTR pointer, so the struct holds a pointer-sized slot here; its size
        /// depends on the process bitness, which shifts every later offset.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string JournalID;
        
        /// <summary>
        /// A 16-bit integer here, while the header interface exposes OpeningBalanceEntry as a bool;
        /// any conversion between the two is up to the caller.
        /// </summary>
        public System.Int16 BalanceEntry;
        
        /// <summary>
        /// Int16, matching the PeriodNumber property type, so values from -32768 to 32767 fit.
        /// </summary>
        public System.Int16 PeriodNumber;
        
        /// <summary>
        /// A 4-byte int, the same width as the TransactionID property on the header interface.
        /// </summary>
        public int TransactionID;
        
        /// <summary>
        /// BSTR pointer like JournalID; a null string marshals as a null pointer rather than an
        /// empty BSTR.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Document;
        
        /// <summary>
        /// BSTR pointer, same handling as Document.
        /// </summary>
        [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public string Description;
        
        /// <summary>
        /// In marshalled layout a DateTime field travels as an OLE DATE, an 8-byte floating-point
        /// day count, aligned here to 4 bytes because of Pack=4.
        /// </summary>
        public System.DateTime TransactionDate;
        
        /// <summary>
        /// A 16-bit integer while the header interface's SalesTransaction is a bool, so the two
        /// cannot be assigned to each other directly.
        /// </summary>
        public System.Int16 SalesTransaction;
    }

    /// <summary>
    /// Same dual-interface rules as the line interface: vtable order follows declaration order and
    /// must not change, and the Guid is the interface identifier.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Int16)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("426BC81C-667A-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface StockTransaction___v0 {
        /// <summary>
        /// The Administration argument is passed In as a COM interface pointer. The managed side
        /// enforces no order between Connect and any other member; any such rule shows up only as
        /// an exception from the COM call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809379)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only; returns an Administration interface reference obtained through its own
        /// DispId. Nothing here proves it is the same reference that was passed to Connect.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Administration Administration {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only Journal reference; the header gives no way to set it directly.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Journal Journal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only Int16, so the fiscal year cannot be changed through this interface even though
        /// the other header fields have setters.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        System.Int16 FiscalYear {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Dispatched straight to the COM object; what it resets is visible only by reading the
        /// properties again afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809380)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// A failure comes back as an exception. IsValid and BrokenRules can be read first to
        /// inspect the object's state without triggering one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809381)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Read-only BSTR, copied into a managed string and freed by the marshaler.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Header-level state flags, read-only and marshalled as VARIANT_BOOL like the line's
        /// flags, but with different DispIds because each interface numbers its own members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL, same pattern as IsNew.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL, same pattern as IsNew.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only VARIANT_BOOL; each read is a fresh COM call, so results can change between
        /// reads as the object changes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BSTR return, freed by the marshaler after copying.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returns the lines through the StockTransactionLines interface, which
        /// StockTransactionLinesClass also implements, so Item, Count() and foreach apply to what
        /// comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        StockTransactionLines StockTransactionLines {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Exposed as a bool and marshalled as VARIANT_BOOL, so setting true sends -1 to the
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        bool OpeningBalanceEntry {
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// A 32-bit int with a setter, so the identifier can be assigned from managed code;
        /// checking its range or uniqueness is left to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        int TransactionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Int16 with a setter; a value outside -32768 to 32767 must be narrowed by the caller
        /// before assignment.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        System.Int16 PeriodNumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BSTR get and set; the setter passes a temporary copy freed after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Document {
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// DateTime marshals as an OLE DATE, a floating-point day count whose fractional part is
        /// the time of day, so 0.5 past any whole day is noon.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        System.DateTime TransactionDate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BSTR get and set, same handling as Document.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Whole-string BSTR get and set, like the line's XML property, with its own DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Its DispId stands apart from the preceding run, but early-bound calls find it by vtable
        /// slot, so it must stay after XML and before CustomerKey.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
        bool SalesTransaction {
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027110)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// BSTR get and set; as the final member it occupies the last vtable slot, and anything
        /// added to this interface has to go after it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string CustomerKey {
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027111)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }
}
