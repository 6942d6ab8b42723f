/*
 * Declares the managed side of a COM component for journals: a creatable coclass wrapper for a set
 * of journals, a hidden interface describing one journal, and an enumeration of journal kinds. No
 * member has a managed body. The runtime's COM interop layer forwards every call to the registered
 * component identified by the Guid attributes. Strings cross as BSTRs, object parameters as
 * VARIANTs and decimals as OLE CURRENCY. JournalSetClass hands out Journal interface pointers
 * through Item, its enumerator and its Move methods, and both the set and a journal receive an
 * Administration object through Connect.
 */
namespace WELRANO {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterface 0 (None) stops the runtime from generating a class interface, so clients
    /// reach the object only through the interfaces it lists. TypeLibType 2 marks the coclass as
    /// creatable. With ComImport, "new JournalSetClass()" creates the COM object registered under
    /// this Guid rather than a managed instance.
    /// </summary>
    [ClassInterface(((short)(0)))]
    [TypeLibType(((short)(2)))]
    [Guid("47E7372C-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport()]
    public class JournalSetClass : _JournalSet, JournalSet, System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM, and TypeLibFunc 64 hides the member from
        /// type-library browsers; C# foreach binds to this method. The custom marshaler wraps the
        /// IEnumVARIANT returned by the component in a managed IEnumerator. Each item therefore
        /// arrives as an object and needs a cast to Journal.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d" +
            "50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The Administration argument is marshaled as an interface pointer, so the component
        /// receives a reference to the caller's COM object rather than a copy of its data.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Admin);
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Item the default member, so late-bound callers can
        /// index the set directly. Index is passed as a VARIANT, so a number or a string fits the
        /// signature; which kinds are accepted is decided by the component.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Journal Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is declared as a method, not a property, so C# callers must write Count(); its int
        /// is a 32-bit COM long.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int SelectQBE();
        
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove();
        
        /// <summary>
        /// Each Move method returns a Journal interface pointer from the component. Because the
        /// return is marshaled as an interface, a null pointer from COM arrives as a C# null, so
        /// check the result before use.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Journal MoveFirst();
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Journal MoveNext();
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Journal MovePrev();
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Journal MoveLast();
    }

    /// <summary>
    /// TypeLibType 16 marks the interface hidden in the type library. With no InterfaceType
    /// attribute, a ComImport interface is treated as dual. The declaration order of the members
    /// below therefore fixes the vtable slots and must match the component; inserting or reordering
    /// members breaks early-bound calls, while DispIds serve late-bound ones.
    /// </summary>
    [Guid("5DBA96EE-857A-11D4-8400-00A0C9CA15AD")]
    [TypeLibType(((short)(16)))]
    [ComImport()]
    public interface Journal___v0 {
        /// <summary>
        /// Only a getter is declared, so assigning AccountIDs from C# does not compile; the
        /// TextList comes back as an interface pointer owned by the component.
        /// </summary>
        [DispId(1745027102)]
        TextList AccountIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Takes the same Administration interface that JournalSetClass.Connect takes, passed as an
        /// in-only interface pointer.
        /// </summary>
        [DispId(1610809400)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1745027096)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1610809401)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The identifier is an in/out BSTR passed by reference, so the component may overwrite the
        /// caller's string variable. Load_ByVal further down passes it by value for callers that
        /// cannot supply a ref argument.
        /// </summary>
        [DispId(1610809402)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In, Out, MarshalAs(UnmanagedType.BStr)] ref string JournalID);
        
        [DispId(1610809403)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispId(1610809404)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispId(1610809405)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        
        [DispId(1745027095)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A 16-bit COM short, read-only from this side.
        /// </summary>
        [DispId(1745027094)]
        short FiscalYear {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
        }
        
        /// <summary>
        /// The Is flags are VARIANT_BOOL in COM, where true is -1; the interop layer converts them
        /// to C# bool in both directions.
        /// </summary>
        [DispId(1745027093)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
        }
        
        [DispId(1745027092)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
        }
        
        [DispId(1745027091)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
        }
        
        [DispId(1745027090)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
        }
        
        /// <summary>
        /// Read-only BSTR; a null BSTR from the component arrives as a C# null string.
        /// </summary>
        [DispId(1745027089)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1745027088)]
        TextList CurrencyIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(1745027087)]
        TextList SequenceIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// A read-write BSTR property: the getter and setter share one DispId, as COM property
        /// pairs do.
        /// </summary>
        [DispId(1745027086)]
        string JournalID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027085)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Crosses as the 32-bit underlying value of JournalTypes. Interop does not check enum
        /// ranges, so a value outside the listed members passes through unchanged in either
        /// direction.
        /// </summary>
        [DispId(1745027084)]
        JournalTypes JournalType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            set;
        }
        
        [DispId(1745027083)]
        TriState OpeningBalanceJournal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            set;
        }
        
        [DispId(1745027082)]
        string AccountID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027081)]
        string CurrencyID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A plain 32-bit read-write value; any range checking happens in the component, not in
        /// this declaration.
        /// </summary>
        [DispId(1745027080)]
        int NextTransactionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }
        
        [DispId(1745027079)]
        int NextTransactionLineID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// A 16-bit value, distinct from the CURRENCY-typed OpeningBalance2 below, which has its
        /// own DispId.
        /// </summary>
        [DispId(1745027078)]
        short OpeningBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }
        
        [DispId(1745027077)]
        short YearBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }
        
        [DispId(1745027076)]
        string SequenceID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027075)]
        SalesInvoiceTypes SalesInvoiceType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            set;
        }
        
        [DispId(1745027074)]
        TriState ExportToClient {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// PageNumberDay is exposed as special-name accessor methods rather than a C# property
        /// because its setter takes the value by reference. Callers use get_PageNumberDay() and
        /// set_PageNumberDay(ref v), and the component may write back into v.
        /// </summary>
        [DispId(1745027073)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_PageNumberDay();
        
        [DispId(1745027073)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_PageNumberDay([In, Out] ref int value);
        
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int get_PageNumberPeriod();
        
        [DispId(1745027072)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_PageNumberPeriod([In, Out] ref int value);
        
        /// <summary>
        /// A read-write BSTR; the setter takes its value in-only, so nothing is written back to the
        /// caller.
        /// </summary>
        [DispId(1745027136)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027136)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027136)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Marshaled as OLE CURRENCY, a 64-bit integer scaled by 10,000, so the decimal has at most
        /// four fractional digits. For example, a raw value of 123456 arrives as 12.3456.
        /// </summary>
        [DispId(1745027140)]
        decimal OpeningBalance2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027140)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(1745027139)]
        decimal YearBalance2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027139)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Returns a new interface pointer from the component on each call; a null pointer arrives
        /// as a C# null.
        /// </summary>
        [DispId(1610809448)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinTrans NewFinTrans();
        
        /// <summary>
        /// Same operation shape as Load, but the string is passed in-only, so the caller's variable
        /// is never changed.
        /// </summary>
        [DispId(1610809489)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        
        /// <summary>
        /// Write-only: only a setter exists, so the value can be assigned without a ref variable.
        /// Reading it back still goes through get_PageNumberDay.
        /// </summary>
        [DispId(1745027178)]
        int PageNumberDay_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027178)]
            [param: In]
            set;
        }
        
        [DispId(1745027177)]
        int PageNumberPeriod_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027177)]
            [param: In]
            set;
        }
        
        /// <summary>
        /// The int argument goes in by value, and the VARIANT_BOOL result is converted to bool.
        /// </summary>
        [DispId(1610809528)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool TransactionIDInUse([In] int FindTransactionID);
        
        [DispId(1610809529)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetHighestTransactionID();
        
        [DispId(1745027260)]
        string SequenceKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027260)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(1610809567)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedTrans NewProductsReceivedTrans();
        
        /// <summary>
        /// The project key is an in-only BSTR; the returned transaction interface comes from the
        /// component and may be null.
        /// </summary>
        [DispId(1610809602)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        /// <summary>
        /// Unlike Load, the identifier here is passed by value, so checking existence cannot alter
        /// the caller's string.
        /// </summary>
        [DispId(1610809603)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string JournalID);
        
        [DispId(1610809638)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutTrans NewProjectMutTrans([In, MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }

    /// <summary>
    /// The Guid ties the enum to its type-library definition, so member values must match the
    /// component. Members start at 1, not 0, so default(JournalTypes) is 0, which names no member;
    /// an unset field holds that value, and ToString() prints "0".
    /// </summary>
    [Guid("5DBA96B3-857A-11D4-8400-00A0C9CA15AD")]
    public enum JournalTypes {
        
        /// <summary>
        /// The lowest defined value; it is distinct from the unnamed 0 that an unset JournalTypes
        /// field holds.
        /// </summary>
        jtUnknown = 1,
        
        jtCash = 2,
        
        jtBank = 3,
        
        jtGiro = 4,
        
        jtGeneral = 5,
        
        jtSales = 6,
        
        jtPurchase = 7,
        
        jtStock = 8,
    }
}
