/*
 * Declares managed views of objects that live in a COM server. Three hidden country interfaces, a
 * creatable currency class and a four-value enum carry no logic of their own: the runtime forwards
 * every member call across the COM boundary and marshals every string as a BSTR. Country___v0,
 * Country___v1 and Country___v2 list the same members in the same order with the same DispIds and
 * differ only in their Guid. Any results, state such as IsNew or IsChanged, and failures come from
 * the COM object, not from anything written here.
 */
namespace WELRANO {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Casting a COM object to Country___v0 makes the runtime ask the object for this Guid, and the
    /// cast throws InvalidCastException if the object does not answer to it. With no InterfaceType
    /// attribute the runtime treats the interface as dual. The member order below must therefore
    /// match the server's vtable: inserting, removing or reordering a member shifts every later
    /// slot, and calls then land on the wrong method.
    /// </summary>
    [Guid("5DBA9722-857A-11D4-8400-00A0C9CA15AD")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Country___v0 {
        
        /// <summary>
        /// Administration crosses as an interface pointer. Late-bound IDispatch callers find this
        /// method by its DispId rather than its name, so the number must equal the one the server
        /// publishes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Only a getter is declared, so managed code can read the Administration back but cannot
        /// assign it through this interface. The property and its accessor share one DispId, as a
        /// COM property does.
        /// </summary>
        [DispId(1745027083)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The bool comes straight back from the COM object. No managed code computes it, and
        /// nothing here links it to Clear.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool CanClear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        void Clear();
        
        /// <summary>
        /// CountryID is passed by reference with both In and Out. The caller's string goes out as a
        /// BSTR, and whatever the COM side leaves in it is copied back into the caller's variable
        /// after the call. Pass a variable and expect its value may change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string CountryID);
        
        /// <summary>
        /// Takes no arguments, so whatever it acts on is state already held by the COM object. A
        /// failing HRESULT from the server reaches the caller as an exception rather than as a
        /// return value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Undo();
        
        /// <summary>
        /// Getter only; the string comes from the COM object and cannot be set through this
        /// interface.
        /// </summary>
        [DispId(1745027082)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// IsNew, IsDeleted, IsChanged and IsValid are getter-only flags fetched from the COM
        /// object on every read. Two reads can differ if a call in between changed the object.
        /// </summary>
        [DispId(1745027081)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }
        
        [DispId(1745027079)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }
        
        /// <summary>
        /// Comes back as a single BSTR rather than a collection. Any splitting into separate
        /// entries is left to the caller.
        /// </summary>
        [DispId(1745027077)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Unlike the read-only properties above, this property and the four string properties
        /// after it declare the setter before the getter. Accessor order is part of the dual
        /// interface's slot layout, so keep it as written.
        /// </summary>
        [DispId(1745027076)]
        string CountryID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027075)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027074)]
        string ISOCode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027073)]
        string CBSCountry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Typed as TriState rather than bool, unlike the IsNew-style flags. Callers therefore pass
        /// and receive TriState values, and with no MarshalAs given, the default marshaling for
        /// that type applies in both directions.
        /// </summary>
        [DispId(1745027072)]
        TriState ECMember {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
        }
        
        /// <summary>
        /// Readable and writable as one BSTR. Nothing here parses or checks its contents; any such
        /// handling happens in the COM object.
        /// </summary>
        [DispId(1745027102)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The ID goes in only, so the caller's string is never overwritten. That is what separates
        /// this method from Load, whose ref parameter can be rewritten by the server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
        
        /// <summary>
        /// Passes the ID by value and returns the server's bool answer, leaving the caller's
        /// variable untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
    }
    
    /// <summary>
    /// Has the same member list as Country___v0 under a different Guid. Because the runtime matches
    /// interfaces only by Guid, an object that answers to just this ID can be cast to Country___v1
    /// but not to Country___v0, even though their members line up.
    /// </summary>
    [Guid("47E7370F-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Country___v1 {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1745027083)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool CanClear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        void Clear();
        
        /// <summary>
        /// The same ref, In and Out marshaling applies here: the server may rewrite the caller's
        /// CountryID string before the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string CountryID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Undo();
        
        [DispId(1745027082)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027081)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }
        
        [DispId(1745027079)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027077)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Each of the three interfaces must match the layout the server registers for its own
        /// Guid. An edit to this list does not carry over to Country___v0 or Country___v2 and must
        /// be judged against this Guid alone.
        /// </summary>
        [DispId(1745027076)]
        string CountryID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027075)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027074)]
        string ISOCode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027073)]
        string CBSCountry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027072)]
        TriState ECMember {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
        }
        
        [DispId(1745027102)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Load_ByVal and Exists close this list after XML, as in the other two interfaces. Their
        /// slots follow every member above, so a change anywhere earlier moves them too.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
    }
    
    /// <summary>
    /// A third copy of the same members under its own Guid. C# sees the three interfaces as
    /// unrelated types with no shared base, so code that must handle objects exposing any of them
    /// has to attempt each cast in turn.
    /// </summary>
    [Guid("C05FC313-4547-488C-A849-48ED56E632F9")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface Country___v2 {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1745027083)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        bool CanClear();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        void Clear();
        
        /// <summary>
        /// Here too the ID is both sent and returned, so a literal cannot be passed; only an
        /// assignable string variable fits the ref parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string CountryID);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        void Undo();
        
        [DispId(1745027082)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027081)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            get;
        }
        
        [DispId(1745027080)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
        }
        
        [DispId(1745027079)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
        }
        
        [DispId(1745027078)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027077)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027076)]
        string CountryID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027075)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027074)]
        string ISOCode {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027073)]
        string CBSCountry {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Same TriState property as in the other interfaces; changing its type here alone would
        /// break agreement with this Guid's layout.
        /// </summary>
        [DispId(1745027072)]
        TriState ECMember {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            [param: In()]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027072)]
            get;
        }
        
        [DispId(1745027102)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809387)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
        
        /// <summary>
        /// Returns a bool and leaves the ID unchanged; through this Guid it sits in the final slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string CountryID);
    }

    /// <summary>
    /// The Guid ties the enum to its type library entry. Only the integer values cross the
    /// boundary, so renumbering a member breaks agreement with the COM side, while renaming one
    /// does not.
    /// </summary>
    [Guid("5DBA96B9-857A-11D4-8400-00A0C9CA15AD")]
    public enum CreditSqueezeTypes {
        
        /// <summary>
        /// Zero is default(CreditSqueezeTypes), so an unset field or a freshly allocated array of
        /// this type holds csNone.
        /// </summary>
        csNone = 0,
        
        csLow = 1,
        
        csMedium = 2,
        
        /// <summary>
        /// C# enums are not range-checked, so a cast such as (CreditSqueezeTypes)5 compiles and
        /// crosses the boundary as 5 even though no member has that value.
        /// </summary>
        csHigh = 3,
    }
    
    /// <summary>
    /// Because the class is ComImport with a Guid and FCanCreate, new CurrencyClass() creates the
    /// COM object registered under this class ID instead of running managed code. It throws a
    /// COMException if no such class is registered. ClassInterface None stops the runtime from
    /// generating a class interface of its own. ComSourceInterfaces names the event source
    /// interface in a list ended by two null characters, which the runtime uses to hook managed
    /// handlers to the object's events.
    /// </summary>
    [Guid("47E736FA-3EEA-11D5-8400-00A0C9CA15AD")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__Currency\0\0")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CurrencyClass : _Currency, Currency, __Currency_Event {
        
        /// <summary>
        /// This DispId differs from Country's Connect. Late-bound callers therefore cannot reuse
        /// the Country numbers on a currency object, even where the method names match.
        /// </summary>
        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Declared extern with InternalCall, so there is no managed body; the runtime supplies one
        /// that forwards the call to the COM object.
        /// </summary>
        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool CanClear();
        
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// Unlike Country's Load, CurrencyID goes in only, so the caller's variable is never
        /// written back.
        /// </summary>
        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string CurrencyID);
        
        [DispId(1610809380)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        [DispId(1610809381)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();

        /// <summary>
        /// The class itself declares no properties; Connect, CanClear, Clear, Load, Save, Delete
        /// and Undo are the only members shown on it.
        /// </summary>
        [DispId(1610809382)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }
}
