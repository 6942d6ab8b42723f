/*
 * Declares managed interop definitions for a COM type library, so that .NET code can create and
 * call the library's objects as if they were ordinary classes. The enums and the CostCentreProps
 * struct mirror the library's types. Each ComImport class stands for a registered COM class, and
 * its extern members have no managed body: the runtime forwards every call to the COM object,
 * matched by the Guid and the DispId values. The interfaces describe the members those objects
 * expose. The collection classes hand out item objects through Item, Add or LoadCostCentre, and
 * are enumerable with foreach through a marshaler that adapts the COM enumerator.
 */
namespace WELRANO
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The numeric values cross the COM boundary unchanged, so renumbering a member would make the
    /// COM side read a different status. Because the first member is 0, default(AmountStatus) is
    /// AmountStatusZero.
    /// </summary>
    [Guid("2293B326-62F7-4F8C-99B4-C2DA3A6B781F")]
    public enum AmountStatus
    {
        AmountStatusZero = 0,
        
        AmountStatusDebet = 1,
        
        AmountStatusCredit = 2
    }

    /// <summary>
    /// CoClass BankAccountClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7023E8BC-8E0A-453E-A6F2-78A2F2F11C4E")]
    [ComImport]
    public class BankAccountClass : _BankAccount, BankAccount
    {
        /// <summary>
        /// Creating this class with new asks COM to activate the class registered under the Guid
        /// above. Each extern member marked InternalCall with MethodCodeType.Runtime is implemented
        /// by the runtime, which routes the call to the COM object.
        /// </summary>
        [DispId(0x6003001f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo();
        
        /// <summary>
        /// The DispId must equal the one the type library gives Delete; a different value would
        /// reach another member, or none, when the call is dispatched by id.
        /// </summary>
        [DispId(0x60030026)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }

    /// <summary>
    /// CoClass BankAccountsClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8E62F982-AFF3-4714-BA06-400708B7A6CA")]
    [ComImport]
    public class BankAccountsClass : _BankAccounts, BankAccounts, IEnumerable
    {
        /// <summary>
        /// Clear and Count are forwarded to the COM collection; Count comes back as a 32-bit
        /// integer.
        /// </summary>
        [DispId(0x6003000f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        [DispId(0x60030010)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        
        /// <summary>
        /// MarshalAs Struct on an object parameter passes it as a COM VARIANT, so the caller may
        /// pass any value a VARIANT can hold; how the index is read is up to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x60030011)]
        public virtual extern BankAccount Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Add returns the new item as a COM interface pointer wrapped in a runtime callable
        /// wrapper typed as BankAccount.
        /// </summary>
        [DispId(0x60030012)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BankAccount Add();
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the id COM uses for a collection's enumerator. The custom
        /// marshaler wraps the returned IEnumVARIANT as an IEnumerator, which is what lets foreach
        /// walk the collection. TypeLibFunc 0x40 marks the member hidden in the type library.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Numbering starts at 1, so default(BankTypes), which is 0, matches no named member.
    /// </summary>
    [Guid("B16E0759-E005-4478-A4A2-8AC95A9A68CA")]
    public enum BankTypes
    {
        bnktUnknown = 1,
        
        bnktBank = 2,
        
        bnktPostBank = 3
    }

    /// <summary>
    /// Numbering starts at 1, so a zero value matches no member here either; the trailing comma
    /// after the last member is legal C#.
    /// </summary>
    [Guid("5DBA96B5-857A-11D4-8400-00A0C9CA15AD")]
    public enum BudgetTypes
    {
        btUnknown = 1,
        
        btBudget = 2,
        
        btPrognosis = 3,
    }

    /// <summary>
    /// The values 1 to 4 are passed as plain integers across the COM boundary, so their numbers
    /// must stay as they are.
    /// </summary>
    [Guid("5DBA96B8-857A-11D4-8400-00A0C9CA15AD")]
    public enum ChargeVatTypes
    {
        cvUnknown = 1,
        
        cvYes = 2,
        
        cvNo = 3,
        
        cvSubContractor = 4
    }

    /// <summary>
    /// Unlike most enums here, this one starts at 0, so default(ClosureLevels) is clDayClosure.
    /// </summary>
    [Guid("FC2FD13D-6C6C-4EF8-B6C3-1EE136134545")]
    public enum ClosureLevels
    {
        clDayClosure = 0,
        
        clPeriodClosure = 1,
        
        clYearClosure = 2
    }
    
    /// <summary>
    /// CoClass ComponentClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__Component\0\0")]
    [Guid("1C27AE35-7DE0-4E3E-B463-7C0DD526E44C")]
    [ComImport]
    public class ComponentClass : _Component, Component, __Component_Event
    {
        /// <summary>
        /// ComSourceInterfaces takes a list of event source interface names, separated by null
        /// characters and ended by a double null; here it names only __Component, the interface
        /// whose events this class raises. Delete carries the same DispId as Delete on
        /// Component___v0.
        /// </summary>
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// TypeLibType 0x10 marks the interface hidden. For a ComImport interface the declaration order
    /// of members, and of accessors inside a property, sets the order of the vtable slots, so
    /// reordering them would make calls land on the wrong slot.
    /// </summary>
    [ComImport]
    [TypeLibType((short) 0x10)]
    [Guid("8CF81C02-F5D3-43B5-8964-28651BF5071B")]
    public interface Component___v0
    {        
        /// <summary>
        /// The string is passed as a BSTR in both directions; the setter's In attribute marks the
        /// value as passed only into the COM object.
        /// </summary>
        [DispId(0x68030008)]
        string ProductKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030008)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030008)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared, so Description on this interface cannot be set from managed
        /// code.
        /// </summary>
        [DispId(0x68030007)]
        string Description
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030007)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(0x68030006)]
        string WarehouseKey
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030006)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030006)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MarshalAs Currency passes the decimal as a COM CURRENCY, a 64-bit integer scaled by
        /// 10,000, so only four decimal places cross the boundary; for example 12.3456 travels as
        /// 123456.
        /// </summary>
        [DispId(0x68030005)]
        decimal TransferPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030005)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(0x68030004)]
        decimal PricePer
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030004)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// Quantity is the only Currency property here with a setter; the value is converted to
        /// CURRENCY on the way in, with the same four-decimal scale as the getters.
        /// </summary>
        [DispId(0x68030003)]
        decimal Quantity
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030003)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030003)]
            [param: In]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Only a getter is declared; the value comes from the COM object and is not computed in
        /// managed code.
        /// </summary>
        [DispId(0x68030002)]
        decimal TotalTransferPrice
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030002)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
        
        [DispId(0x68030001)]
        string Unit
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030001)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool without MarshalAs on a COM interface member is marshaled as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x68030012)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030012)]
            get;
        }
        
        /// <summary>
        /// Delete is declared as a method between properties, and its slot depends on this position
        /// in the declaration order.
        /// </summary>
        [DispId(0x60030017)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
        
        [DispId(0x68030011)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030011)]
            get;
        }
        
        [DispId(0x68030010)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030010)]
            get;
        }
        
        /// <summary>
        /// BrokenRules comes back as a single BSTR.
        /// </summary>
        [DispId(0x6803000D)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6803000D)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        [DispId(0x6803000C)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x6803000C)]
            get;
        }
    }
    
    /// <summary>
    /// CoClass ComponentsClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("WELRANO.__Components\0\0")]
    [Guid("9AC7E6C3-9E17-4A25-95D5-2023356D1D43")]
    [ComImport]
    public class ComponentsClass : _Components, Components, __Components_Event, IEnumerable
    {
        /// <summary>
        /// The index is passed as a VARIANT, as on the other collections taking an object index.
        /// </summary>
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Component Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(0x40)]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add is declared after GetEnumerator here, and its DispId matches Add on Components___v0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Component Add();
    }
    
    /// <summary>
    /// The interface derives from IEnumerable so a reference typed as this interface can be used
    /// directly in foreach.
    /// </summary>
    [TypeLibType((short) 0x10)]
    [Guid("E39F2E94-526C-4C28-8CB7-E96E71BB5C54")]
    [ComImport]
    public interface Components___v0 : IEnumerable
    {        
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Component Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        
        [DispId(0x60030004)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int Count();
        
        /// <summary>
        /// The new modifier hides IEnumerable.GetEnumerator so this declaration, with its
        /// DISPID_NEWENUM id and enumerator marshaler, is the one bound to the COM member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        [TypeLibFunc(0x40)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003000f)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Component Add();
        
        /// <summary>
        /// The collection has its own IsValid property, separate from IsValid on each Component.
        /// </summary>
        [DispId(0x68030005)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030005)]
            get;
        }        
    }
    
    /// <summary>
    /// CoClass CostCentreClass
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((short) 2)]
    [ComSourceInterfaces("WELRANO.__CostCentre\0\0")]
    [Guid("47E7372E-3EEA-11D5-8400-00A0C9CA15AD")]
    [ComImport]
    public class CostCentreClass : _CostCentre, CostCentre, __CostCentre_Event
    {
        /// <summary>
        /// TypeLibType 2 marks the class creatable. Connect receives an Administration object as a
        /// COM interface pointer; the interface exposes it again through the read-only
        /// Administration property.
        /// </summary>
        [DispId(0x60030019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(0x6003001a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CanClear();
        
        [DispId(0x6003001b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The id is passed as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001c)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string CostCentreID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001d)]
        public virtual extern void Save();
        
        [DispId(0x6003001e)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001f)]
        public virtual extern void Undo();
        
        /// <summary>
        /// Exists takes an id as a BSTR and returns a bool, marshaled as VARIANT_BOOL.
        /// </summary>
        [DispId(0x60030027)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CostCentreID);
    }

    /// <summary>
    /// Sequential layout with Pack 4 fixes where each field sits in memory: flgNew at offset 0,
    /// flgDeleted at 2, and the first BSTR pointer at 4, because packing caps alignment at 4 bytes
    /// even where pointers are 8 bytes wide. Reordering or retyping fields shifts every later
    /// offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Guid("4CBC692B-8D46-4AA3-8895-F8DF8E16B9A7")]
    public struct CostCentreProps
    {
        /// <summary>
        /// Both flags are 16-bit integers, not bool, so they take two bytes each in the layout.
        /// </summary>
        public short flgNew;
        
        public short flgDeleted;
        
        /// <summary>
        /// Each string field is marshaled as a BSTR pointer, so every one of them takes a
        /// pointer-sized slot in the struct.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string sRecordID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string CostCentreID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ShortName;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
    }

    /// <summary>
    /// Values start at 1, so 0 is not a named state.
    /// </summary>
    [Guid("3DE5B9DA-2245-4EA1-AA05-163E389B22ED")]
    public enum CostCentreStates
    {
        ccsActive = 1,
        
        ccsPassive = 2
    }
    
    /// <summary>
    /// Member and accessor order sets the vtable layout of this interface, so new members must not
    /// be inserted between existing ones.
    /// </summary>
    [ComImport]
    [TypeLibType((short) 0x10)]
    [Guid("47E7372D-3EEA-11D5-8400-00A0C9CA15AD")]
    public interface CostCentre___v0
    {
        [DispId(0x60030019)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Only a getter is declared, so the Administration object can be given to the cost centre
        /// only through Connect.
        /// </summary>
        [DispId(0x6803000b)]
        Administration Administration
        {
            [DispId(0x6803000b)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        [DispId(0x6003001a)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CanClear();
        
        [DispId(0x6003001b)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Clear();
        
        [DispId(0x6003001c)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string CostCentreID);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001d)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x6003001e)]
        void Delete();
        
        [DispId(0x6003001f)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Undo();
        
        [DispId(0x6803000a)]
        string Database
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803000a)]
            get;
        }
        
        /// <summary>
        /// FiscalYear is a 16-bit integer, so it holds values from -32768 to 32767.
        /// </summary>
        [DispId(0x68030009)]
        short FiscalYear
        {
            [DispId(0x68030009)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(0x68030008)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030008)]
            get;
        }
        
        [DispId(0x68030007)]
        bool IsDeleted
        {
            [DispId(0x68030007)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(0x68030006)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030006)]
            get;
        }
        
        [DispId(0x68030005)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030005)]
            get;
        }
        
        [DispId(0x68030004)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030004)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// The setter is declared before the getter here, and that order sets their vtable slots;
        /// swapping them would swap which COM slot each accessor calls.
        /// </summary>
        [DispId(0x68030003)]
        string CostCentreID
        {
            [DispId(0x68030003)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
            [DispId(0x68030003)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(0x68030002)]
        string ShortName
        {
            [DispId(0x68030002)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In]
            set;
            [DispId(0x68030002)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [DispId(0x68030001)]
        string Description
        {
            [DispId(0x68030001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x68030001)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// XML is read and written as one BSTR; here the getter comes before the setter, the
        /// opposite of CostCentreID.
        /// </summary>
        [DispId(0x68030000)]
        string XML
        {
            [DispId(0x68030000)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030000)]
            set;
        }
        
        [DispId(0x60030027)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Exists([In, MarshalAs(UnmanagedType.BStr)] string CostCentreID);
        
        /// <summary>
        /// An enum without MarshalAs is passed as its underlying 32-bit integer, so ccsActive
        /// crosses as 1 and ccsPassive as 2.
        /// </summary>
        [DispId(0x68030020)]
        CostCentreStates CostCentreState
        {
            [DispId(0x68030020)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(0x68030020)]
            get;
        }
    }
    
    /// <summary>
    /// CoClass CostCentres2Class
    /// </summary>
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B163F6F0-57AA-4CC0-A08B-15869C0793EC")]
    [ComImport]
    public class CostCentres2Class : _CostCentres2, CostCentres2, IEnumerable
    {
        /// <summary>
        /// DefaultMember("Item") together with DispId 0 on Item, the COM default-value id, makes
        /// Item the default member of the collection.
        /// </summary>
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [TypeLibFunc(0x40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        
        [DispId(0x60030003)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The index is a 16-bit short, not a VARIANT, so unlike the other collections it takes
        /// only a number, from -32768 to 32767.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0)]
        public virtual extern CostCentre2 Item([In] short Index);
        
        /// <summary>
        /// The key is passed as a BSTR, and the result comes back as a CostCentre2 interface
        /// pointer.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(0x60030004)]
        public virtual extern CostCentre2 LoadCostCentre([In, MarshalAs(UnmanagedType.BStr)] string CostCentreKey);
        
        /// <summary>
        /// Both query methods return a 16-bit short whose meaning is set by the COM object.
        /// </summary>
        [DispId(0x60030005)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short QueryAll();
        
        [DispId(0x60030006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short QueryByFilter();
    }
}
