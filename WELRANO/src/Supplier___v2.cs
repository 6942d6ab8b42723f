/*
 * Declares a .NET binding for a COM interface whose members are named for supplier data, so
 * managed code can call a COM object through a runtime-callable wrapper instead of running any
 * managed body. The object is driven through no-result calls (Connect, Clear, Load, Save, Delete,
 * Undo) and observed through get-only flags, BSTR-marshalled string fields, TextList properties
 * and interface-typed properties that hand back further wrapped COM objects such as Organization,
 * BankAccounts and CustomFields. Every member is an InternalCall that the wrapper routes to the
 * COM object's vtable. A failing HRESULT becomes a .NET exception. Because the binding is
 * positional, the GUID, member order and DispIds must keep matching the COM type.
 */
namespace WELRANO {
    /// <summary>
    /// ComImport with the Guid below makes casting a COM object to this interface issue a
    /// QueryInterface for that IID, so a changed GUID turns the cast into an InvalidCastException.
    /// No InterfaceType attribute is given, so the runtime treats the interface as dual:
    /// early-bound calls use vtable slots in the order the members are declared here, and the
    /// DispIds serve only IDispatch callers. Reordering, inserting or removing a member therefore
    /// shifts every later slot and calls the wrong COM method. TypeLibType 0x10 is the hidden flag
    /// of TypeLibTypeFlags and does not change marshalling.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImport]
    [global::System.Runtime.InteropServices.Guid("2DC91A77-EE46-4BCD-9B2E-5A310AAE3892")]
    [global::System.Runtime.InteropServices.TypeLibType((short)0x10)]
    public interface Supplier___v2 {
        /// <summary>
        /// The Administration argument crosses as a COM interface pointer, marked In, so the callee
        /// gets the interface and no changes flow back into the managed reference. The
        /// Administration property below has only a getter, which leaves this method as the only
        /// member of the interface that passes an Administration object in.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x6003002F)]
        void Connect([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);

        /// <summary>
        /// A get-only interface property: each read is a call into the COM object, and any non-null
        /// result comes back wrapped in a runtime-callable wrapper for Administration. Whether it
        /// returns the object given to Connect is decided by the COM implementation, not by this
        /// declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001F)]
        Administration Administration {
            // The accessor repeats the property's DispId so late-bound callers reach the same
            // member. MarshalAs Interface on the return tells the marshaller to expect an
            // interface pointer rather than a VARIANT.
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0x6803001F)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Clear takes nothing and returns nothing, so its effect can only be seen afterwards
        /// through the getters of this interface. Any failure arrives as an exception built from
        /// the returned HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030030)]
        void Clear();

        /// <summary>
        /// SupplierID is marshalled In as a BSTR: the marshaller builds a BSTR from the managed
        /// string for the call and frees it afterwards. A null string goes across as a null BSTR,
        /// and how the COM side treats that or an empty value is its own decision.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030031)]
        void Load([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierID);

        /// <summary>
        /// Save has no result here. SaveAndReturnKey further down is the member that hands back a
        /// key string, so callers that need the stored key must use that one instead.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030032)]
        void Save();

        /// <summary>
        /// Delete, like the other no-result calls, reports failure only by throwing. The IsDeleted
        /// getter is separate, and this interface does not tie the two together.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030033)]
        void Delete();

        /// <summary>
        /// Undo takes and returns nothing, so a caller learns its outcome only by reading the flags
        /// and fields afterwards.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030034)]
        void Undo();

        /// <summary>
        /// A get-only string: there is no setter on this interface, so the value can only be read,
        /// never assigned, from managed code through this binding.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001E)]
        string Database {
            // The returned BSTR is turned into a managed string and the BSTR is released by the
            // marshaller. A null BSTR comes back as null rather than as an empty string.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0x6803001E)]
            get;
        }
        /// <summary>
        /// bool carries no MarshalAs here, so COM interop marshals it as VARIANT_BOOL. A zero value
        /// reads as false and any non-zero value, including VARIANT_TRUE (-1), reads as true.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001D)]
        bool IsNew {
            // Accessor attributes appear in a different order from some neighbouring members.
            // Attribute order has no effect on the vtable layout or the DispId binding.
            [global::System.Runtime.InteropServices.DispId(0x6803001D)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-only flag. It can only be observed, not set, through this binding, so any change to
        /// it must come from the COM object itself.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001C)]
        bool IsDeleted {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0x6803001C)]
            get;
        }

        /// <summary>
        /// Read-only flag marshalled as VARIANT_BOOL. Each read is a separate cross-object call, so
        /// two reads can disagree if the object's state changes between them.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001B)]
        bool IsChanged {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [global::System.Runtime.InteropServices.DispId(0x6803001B)]
            get;
        }

        /// <summary>
        /// IsValid and BrokenRules are both get-only, and this interface exposes no validation
        /// call. Their values come entirely from the COM object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803001A)]
        bool IsValid {
            [global::System.Runtime.InteropServices.DispId(0x6803001A)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// BrokenRules is a single BSTR, not a list. Any structure inside the string is defined by
        /// the COM object and not by this declaration.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030019)]
        string BrokenRules {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030019)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        /// <summary>
        /// The first of several get-only TextList properties. Each read returns an interface
        /// pointer wrapped for TextList. Whether repeated reads yield the same list object is up to
        /// the COM object, so holding the reference in a local avoids repeated calls.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030018)]
        TextList PaymentConditionIDs {
            // MarshalAs Interface on the return means the COM method yields an interface pointer,
            // and a null pointer arrives as a null reference.
            [global::System.Runtime.InteropServices.DispId(0x68030018)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only TextList, read the same way as PaymentConditionIDs: one COM call per read,
        /// wrapped on return.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030017)]
        TextList DeliveryConditionIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030017)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// CurrencyIDs is a get-only list beside the settable CurrencyID string. The marshaller
        /// checks nothing between the two, so any string can be passed to the setter.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030016)]
        TextList CurrencyIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030016)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only TextList. The settable SupplierGroupID string further down is an independent
        /// BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030015)]
        TextList SupplierGroupIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030015)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only TextList, returned as a wrapped COM interface pointer.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030014)]
        TextList AccountIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030014)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only TextList, read the same way as the other list properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030013)]
        TextList VatScenarioIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030013)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// One of the few interface-typed properties with both accessors, so callers can read or
        /// replace the Organization object held by the COM side.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030012)]
        Organization Organization {
            // The getter returns an interface pointer that is wrapped for Organization. A null
            // pointer reads as null.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0x68030012)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter's value is marked In and marshalled as an interface pointer, so the COM
            // object receives the interface itself. Passing null sends a null pointer, and how
            // that is handled is the COM object's decision.
            [global::System.Runtime.InteropServices.DispId(0x68030012)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// A read-write BSTR property. Load also takes a string of the same name as a parameter,
        /// but this interface does not state how the two relate.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030011)]
        string SupplierID {
            // Getter: the marshaller copies the returned BSTR into a managed string and frees the
            // BSTR.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030011)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter: the managed value is converted to a temporary BSTR for the call and released
            // afterwards. Only the In direction is declared, so nothing flows back through the
            // argument.
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030011)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. Get and set share one DispId, as IDispatch separates them by
        /// invoke kind (property get or property put).
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030010)]
        string Description {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030010)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter marshalled In as a BSTR. A null string is sent as a null BSTR.
            [global::System.Runtime.InteropServices.DispId(0x68030010)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A single BankAccount string sits alongside the BankAccounts interface property further
        /// down. This binding treats them as separate members with separate vtable slots.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000F)]
        string BankAccount {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000F)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter. Any length or format rule is enforced, if at all, by the COM object.
            [global::System.Runtime.InteropServices.DispId(0x6803000F)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. Its getter and setter each occupy their own vtable slot in
        /// declaration order.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000E)]
        string GiroAccount {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000E)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x6803000E)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. Nothing in this binding checks the value against CurrencyIDs.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000D)]
        string CurrencyID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000D)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter passes the string In as a BSTR. A failure reported by the COM side, for
            // example a rejected value, comes back as an exception.
            [global::System.Runtime.InteropServices.DispId(0x6803000D)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property, with PaymentConditionIDs above as its get-only list
        /// counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000C)]
        string PaymentConditionID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000C)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x6803000C)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property, with DeliveryConditionIDs above as its get-only list
        /// counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000B)]
        string DeliveryConditionID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000B)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter: a temporary BSTR is built from the managed string and freed after the
            // call.
            [global::System.Runtime.InteropServices.DispId(0x6803000B)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property, with VatScenarioIDs above as its get-only list counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803000A)]
        string VatScenarioID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x6803000A)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x6803000A)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property, marshalled the same way as the other string fields.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030009)]
        string CustomerIDSupplier {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030009)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter. An empty managed string becomes a zero-length BSTR, which is distinct
            // from the null BSTR sent for null.
            [global::System.Runtime.InteropServices.DispId(0x68030009)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The BankName, BankStreet, BankCity and BankCountryID properties are each read-write BSTR
        /// members with their own DispId. This interface groups them by name only.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030008)]
        string BankName {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030008)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030008)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030007)]
        string BankStreet {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030007)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030007)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030006)]
        string BankCity {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030006)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030006)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. BankCountryIDs right below is its get-only list counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030005)]
        string BankCountryID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030005)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter. Nothing here checks the value against BankCountryIDs.
            [global::System.Runtime.InteropServices.DispId(0x68030005)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Get-only TextList, wrapped on return like the other list properties.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030004)]
        TextList BankCountryIDs {
            [global::System.Runtime.InteropServices.DispId(0x68030004)]
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-write BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030003)]
        string SwiftAddress {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030003)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030003)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030002)]
        string GiroAccountBank {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030002)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030002)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. AccountIDs above is its get-only list counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030001)]
        string AccountID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030001)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030001)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Read-write BSTR property. SupplierGroupIDs above is its get-only list counterpart.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030000)]
        string SupplierGroupID {
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030000)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // BSTR setter, marshalled In only.
            [global::System.Runtime.InteropServices.DispId(0x68030000)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// A get-only decimal marshalled from the COM CURRENCY type, a 64-bit integer scaled by
        /// 10,000. A stored value of 1234567 therefore reads as 123.4567m, results never carry more
        /// than four decimal places, and the range is limited to about plus or minus 922 trillion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030039)]
        decimal TotalUnpaidAmount {
            // UnmanagedType.Currency is needed here because a plain decimal would otherwise be
            // marshalled as the 16-byte DECIMAL type. That would not match a CURRENCY return and
            // would read the wrong bytes.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Currency)]
            [global::System.Runtime.InteropServices.DispId(0x68030039)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only interface property returning a wrapped SupplierInfoInvoices object.
        /// IncludeUnpaidInvoices further down is a separate, write-only member.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030038)]
        SupplierInfoInvoices UnpaidInvoices {
            // Interface-pointer return. A null pointer from the COM side reads as null, so check
            // for null before use.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0x68030038)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-write BSTR property. The string is passed through unchanged by the marshaller,
        /// which neither parses nor validates XML.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030037)]
        string XML {
            // The returned BSTR becomes a managed string and the BSTR is released by the
            // marshaller.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            [global::System.Runtime.InteropServices.DispId(0x68030037)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends the whole string In as one BSTR. Any parsing, and any error from
            // it, happens in the COM object and surfaces as an exception.
            [global::System.Runtime.InteropServices.DispId(0x68030037)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: global::System.Runtime.InteropServices.In]
            [param: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Get-only interface property returning a wrapped CustomFields object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803003A)]
        CustomFields CustomFields {
            // Interface-pointer return, wrapped on arrival.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0x6803003A)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-write bool marshalled as VARIANT_BOOL in both directions.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803003B)]
        bool CombineInvoicesForTelebanking {
            // The getter maps zero to false and any non-zero value to true.
            [global::System.Runtime.InteropServices.DispId(0x6803003B)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends true as VARIANT_TRUE (-1) and false as 0.
            [param: global::System.Runtime.InteropServices.In]
            [global::System.Runtime.InteropServices.DispId(0x6803003B)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The declared bool is the COM method's retval, while its HRESULT is consumed by the
        /// wrapper. A failing call therefore throws instead of returning false, so false only means
        /// the COM object answered no for this SupplierKey.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x6003004D)]
        bool Exists([global::System.Runtime.InteropServices.In, global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string SupplierKey);

        /// <summary>
        /// Write-only: there is no getter, so managed code cannot read back what was set and must
        /// track the value itself if it needs it later.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803004E)]
        bool IncludeUnpaidInvoices {
            // Setter marshalled In as VARIANT_BOOL, with true sent as -1.
            [param: global::System.Runtime.InteropServices.In]
            [global::System.Runtime.InteropServices.DispId(0x6803004E)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Get-only DateTime. With no MarshalAs, COM interop carries it as an OLE Automation DATE
        /// (a double), so the value arrives with DateTimeKind.Unspecified and with precision
        /// limited by that conversion.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030050)]
        System.DateTime DateCreated {
            // Read-only, so the value can only change on the COM side.
            [global::System.Runtime.InteropServices.DispId(0x68030050)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only DateTime, marshalled from an OLE Automation DATE like DateCreated.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x6803004F)]
        System.DateTime LastUpdate {
            // Read-only accessor. Each read is a fresh call, so the value can differ before and
            // after Save.
            [global::System.Runtime.InteropServices.DispId(0x6803004F)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Unlike Save, this returns a BSTR retval, converted to a managed string. A null BSTR from
        /// the COM side reads as null, and a failing HRESULT throws before any key is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.InteropServices.DispId(0x60030062)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();

        /// <summary>
        /// Read-write enum property. OrganizationStates values cross as their underlying integer,
        /// and the marshaller does not check that a value is a defined member, so a cast integer is
        /// sent as is.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030063)]
        OrganizationStates SupplierState {
            // Getter: the integer from the COM side is cast to OrganizationStates without any
            // range check.
            [global::System.Runtime.InteropServices.DispId(0x68030063)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // Setter marshalled In as the enum's underlying integer.
            [param: global::System.Runtime.InteropServices.In]
            [global::System.Runtime.InteropServices.DispId(0x68030063)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Get-only interface property returning a wrapped Fiche28150 object.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030064)]
        Fiche28150 Fiche28150 {
            // Interface-pointer return. A null pointer reads as null.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0x68030064)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Get-only interface property returning a wrapped BankAccounts object, separate from the
        /// single BankAccount string above.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030065)]
        BankAccounts BankAccounts {
            // Interface-pointer return, wrapped on arrival. Whether each read yields the same
            // object is decided by the COM side.
            [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
            [global::System.Runtime.InteropServices.DispId(0x68030065)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Read-write bool marshalled as VARIANT_BOOL. As the last member it holds the final vtable
        /// slot, so any new member must go below it to keep every earlier slot in place.
        /// </summary>
        [global::System.Runtime.InteropServices.DispId(0x68030066)]
        bool IsSubContractor {
            // The getter maps zero to false and any non-zero value to true.
            [global::System.Runtime.InteropServices.DispId(0x68030066)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // The setter sends true as VARIANT_TRUE (-1) and false as 0.
            [param: global::System.Runtime.InteropServices.In]
            [global::System.Runtime.InteropServices.DispId(0x68030066)]
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
    }
}
