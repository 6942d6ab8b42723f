/*
 * Lets managed code call an existing COM object through a runtime callable wrapper, using the
 * delete and undo actions, the read-only status flags and strings, and the read-write fields
 * declared here. No member has a body. An early-bound call reaches the COM object through the
 * vtable slot given by declaration order, and a late-bound call reaches it through IDispatch using
 * the dispatch ID on the member. All values live in the COM object and none are stored in managed
 * memory. The layout must match the registered type library exactly, so reordering, inserting or
 * removing members breaks calls.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport makes the runtime bind this type to an existing COM interface whose interface ID
    /// is the GUID below. QueryInterface matches on that GUID, so changing one digit makes every
    /// cast of a wrapper to this interface throw InvalidCastException. FHidden only hides the
    /// interface from type-library browsers. With no InterfaceType attribute the interface is
    /// treated as dual, so its slots follow the IDispatch methods in the order declared here.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("04951C8E-F3FC-4868-BA0C-E944ED11E1ED")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public interface Note___v0 {
        
        /// <summary>
        /// A late-bound caller passes this dispatch ID to IDispatch::Invoke, so it must equal the
        /// ID in the type library. InternalCall with no body forwards the call to the COM object.
        /// The signature does not preserve the HRESULT, so a failing HRESULT surfaces in .NET as a
        /// thrown exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809372)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// Undo is declared after Delete, so it takes the next slot. Swapping the two declarations
        /// would send each early-bound call to the other method, even though the dispatch IDs would
        /// still be right.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809373)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Only a getter is declared, so this property takes a single vtable slot and assigning it
        /// from managed code does not compile. In COM interop a bool crosses as VARIANT_BOOL by
        /// default.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        bool IsNew {
            // The getter repeats the property's dispatch ID because each accessor is its own COM
            // method. A property get and put share one ID, and IDispatch tells them apart by the
            // invoke flags.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            get;
        }
        
        /// <summary>
        /// The dispatch IDs here count downward as the declarations go down (…85, …84, …83). Vtable
        /// order and ID order are therefore independent: early calls bind by position and late
        /// calls bind by ID.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        bool IsDeleted {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        bool IsChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        bool IsValid {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            get;
        }
        
        /// <summary>
        /// The COM object allocates the returned BSTR. The marshaler copies it into a managed
        /// string and frees the BSTR, so the caller holds only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string BrokenRules {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The type is fully qualified here. It refers to the same WELRANO.TextList type as in the
        /// other interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        WELRANO.TextList NoteTypeIDs {
            // UnmanagedType.Interface returns a COM interface pointer, which the runtime wraps in
            // a callable wrapper typed as TextList. The underlying object stays referenced while
            // that wrapper is alive.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A C# int is a signed 32-bit value, matching a COM long. With a getter and a setter this
        /// property uses two slots, getter first, as declared.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        int NoteID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            get;
            // The In attribute marks the value as travelling only toward the COM object. Nothing
            // is copied back into the caller's variable.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This read-write string uses the same slot rules as NoteID: get, then put.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string NoteTypeID {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            // For the setter the marshaler builds a BSTR from the managed string for the duration
            // of the call and releases it afterwards. A null string crosses as a null BSTR.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// With no MarshalAs, a DateTime crosses as an OLE Automation DATE. A DATE is a double
        /// counting whole days, with the time of day as the fraction, so 06:00 gives a fractional
        /// part of 0.25 and 18:00 gives 0.75.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        System.DateTime NoteDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This date has its own getter-setter pair and dispatch ID. Nothing in this declaration
        /// ties its value to NoteDate, so any rule between the two dates belongs to the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        System.DateTime ActionDate {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// TriState crosses as its underlying integer, so each member of the managed enum must keep
        /// the same number as in the type library. A value the enum does not name can still arrive
        /// through the getter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        TriState Completed {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// This string and the two after it follow the same BSTR pattern, each with its own
        /// dispatch ID one lower than the one before.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        string Document {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        string Text {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// XML travels as a plain BSTR, so the marshaler neither parses nor checks it. Any
        /// well-formedness rule is enforced, if at all, by the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        string XML {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Subject has dispatch ID …102 although XML just above has …72. The gap does not affect
        /// late binding, but for early binding these two slots come directly after XML's, so any
        /// member declared before them would shift them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
        string Subject {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027102)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// NoteOrigins crosses as its underlying integer in both directions, so its member values
        /// must match the type library's numbering.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
        WELRANO.NoteOrigins NoteOrigin {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027103)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so the key cannot be set through this interface. Its dispatch
        /// ID …105 comes before SupplierKey's …104, which again shows that slots follow declaration
        /// order and not ID order.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
        string CustomerKey {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027105)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
        string SupplierKey {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1745027104)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }
}
