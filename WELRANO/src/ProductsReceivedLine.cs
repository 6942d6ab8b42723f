#pragma warning disable 1591

namespace WELRANO
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Item carries DispId(0), the COM default-value id, and DefaultMember("Item") names it as the
    /// default member. Together they let a late-bound caller that indexes the object directly reach
    /// Item. Constructing the class activates the CLSID in the Guid attribute rather than running
    /// any managed constructor logic.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("DC944411-9665-4850-88E0-7601B373038A")]
    [DefaultMember("Item")]
    public class Products2Class : _Products2, Products2, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM and TypeLibFunc 64 is FHidden, so the enumerator is found by
        /// convention and is hidden in object browsers. The custom marshaler wraps the returned
        /// IEnumVARIANT in an IEnumerator, which is what makes foreach work. Each MoveNext calls
        /// into the COM object, and items arrive typed as object, so they must be cast.
        /// </summary>
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809347)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The index is a 16-bit short, so only values from -32768 to 32767 can be passed. A larger
        /// int must be narrowed by the caller before the call will compile.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product2 Item([In()] short Index);
        
        /// <summary>
        /// The key travels as a BSTR, and the result comes back as a Product2 interface pointer on
        /// the COM object, not as a managed copy of its data.
        /// </summary>
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Product2 LoadProduct([In()] [MarshalAs(UnmanagedType.BStr)] string ProductKey);
        
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int QueryAll();
        
        /// <summary>
        /// No parameter is passed here, so whatever filter this query applies is not supplied
        /// through this call. The int result is whatever the server returns.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int QueryByFilter();
    }
    
    /// <summary>
    /// The class declares only Clear. The DispIds on its member are resolved per interface, so the
    /// number reused from Products2Class.LoadProduct does not collide with it.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0405626C-627C-4574-9D86-2668FB919BBE")]
    public class ProductsFilter2Class : _ProductsFilter2, ProductsFilter2
    {
        
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// TypeLibType 0x0010 is FHidden. With no InterfaceType attribute the runtime treats the
    /// interface as dual, so early-bound calls use vtable slots in declaration order. Reordering,
    /// inserting or removing members here would route calls to the wrong server methods, while the
    /// DispIds keep late-bound calls working.
    /// </summary>
    [ComImport()]
    [Guid("23FC4FE7-0CE6-43D4-8F2E-93357775B2BD")]
    [TypeLibType(((short)(0x0010)))]
    public interface ProductsReceivedLine
    {
        
        /// <summary>
        /// The DispId appears on both the property and its accessor, and both must keep the same
        /// value for IDispatch lookups to match.
        /// </summary>
        [DispId(1745027090)]
        string BrokenRules
        {
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// A bool in a COM interop signature marshals by default as VARIANT_BOOL, where true is -1
        /// and false is 0.
        /// </summary>
        [DispId(1745027089)]
        bool IsValid
        {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// A BSTR property. A null string marshals as a null BSTR, and the setter's In attribute
        /// marks the value as flowing to the server only.
        /// </summary>
        [DispId(1745027088)]
        string ProjectKey
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027087)]
        string SubProjectKey
        {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027086)]
        string SupplierKey
        {
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027085)]
        string PurchaseOrderKey
        {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The line number is typed as a string, not an integer, so it is passed and compared as
        /// text.
        /// </summary>
        [DispId(1745027084)]
        string PurchaseOrderLineNumber
        {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This property is read-only through this interface and has no setter to assign it.
        /// </summary>
        [DispId(1745027083)]
        string PurchaseOrderLineCode
        {
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027082)]
        string WarehouseKey
        {
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027081)]
        string ProductKey
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This property is read-only and is filled by the server.
        /// </summary>
        [DispId(1745027080)]
        string ProductDescription
        {
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Currency marshaling sends the decimal as a COM CURRENCY, a 64-bit integer scaled by
        /// 10,000. For example, 2.5 crosses as 25000. Values are therefore limited to four decimal
        /// places and to a range of about ±922 trillion.
        /// </summary>
        [DispId(1745027079)]
        decimal QuantityReceived
        {
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;

            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// The flag crosses as VARIANT_BOOL, like IsValid, but this property can also be written.
        /// </summary>
        [DispId(1745027078)]
        bool IsSettled
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(1745027077)]
        string Description
        {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// This value crosses as CURRENCY with four decimal places, while Discount below is a
        /// double (VT_R8). The two discount properties therefore carry different precision and
        /// range.
        /// </summary>
        [DispId(1745027076)]
        decimal PurchaseOrderDiscount
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;

            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// The price crosses as CURRENCY. For example, 19.99 is sent as 199900.
        /// </summary>
        [DispId(1745027075)]
        decimal Price
        {
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;

            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }

        /// <summary>
        /// The double is passed without scaling, so fractions beyond four decimal places survive,
        /// unlike the CURRENCY-typed amounts.
        /// </summary>
        [DispId(1745027074)]
        double Discount
        {
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            set;
        }

        [DispId(1745027073)]
        string CurrencyKey
        {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;

            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The argument is passed as an interface pointer, so the server receives the caller's COM
        /// object itself. Its slot lies between CurrencyKey and PurchaseSurcharge, and that
        /// position must be kept for vtable calls.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MatchPurchaseOrderLine([In()] [MarshalAs(UnmanagedType.Interface)] PurchaseOrderLineInfo PurchaseOrderLineInfo);

        /// <summary>
        /// Its DispId stands outside the descending run used by the other properties, which is
        /// harmless because IDispatch matches ids, not order. The value is read-only and arrives as
        /// CURRENCY.
        /// </summary>
        [DispId(1745027122)]
        decimal PurchaseSurcharge
        {
            [DispId(1745027122)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }
    }
    
    /// <summary>
    /// The class forwards its members to the COM object through the ProductsReceivedLine interface
    /// declared above.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5D80E119-FF5E-48C1-8B33-148BEB7D4123")]
    public class ProductsReceivedLineClass : _ProductsReceivedLine, ProductsReceivedLine
    {
        
        /// <summary>
        /// The class method repeats the interface member's DispId so that dispatch through either
        /// one reaches the same server method.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MatchPurchaseOrderLine([In()] [MarshalAs(UnmanagedType.Interface)] PurchaseOrderLineInfo PurchaseOrderLineInfo);
        
        // ProductsReceivedLine's properties, which the class lists but did not declare; COM routes them through the interface.
        extern string ProductsReceivedLine.BrokenRules { get; }
        extern bool ProductsReceivedLine.IsValid { get; }
        extern string ProductsReceivedLine.ProjectKey { get; set; }
        extern string ProductsReceivedLine.SubProjectKey { get; set; }
        extern string ProductsReceivedLine.SupplierKey { get; set; }
        extern string ProductsReceivedLine.PurchaseOrderKey { get; set; }
        extern string ProductsReceivedLine.PurchaseOrderLineNumber { get; set; }
        extern string ProductsReceivedLine.PurchaseOrderLineCode { get; }
        extern string ProductsReceivedLine.WarehouseKey { get; set; }
        extern string ProductsReceivedLine.ProductKey { get; set; }
        extern string ProductsReceivedLine.ProductDescription { get; }
        extern decimal ProductsReceivedLine.QuantityReceived { get; set; }
        extern bool ProductsReceivedLine.IsSettled { get; set; }
        extern string ProductsReceivedLine.Description { get; set; }
        extern decimal ProductsReceivedLine.PurchaseOrderDiscount { get; set; }
        extern decimal ProductsReceivedLine.Price { get; set; }
        extern double ProductsReceivedLine.Discount { get; set; }
        extern string ProductsReceivedLine.CurrencyKey { get; set; }
        extern decimal ProductsReceivedLine.PurchaseSurcharge { get; }
    }
    
    /// <summary>
    /// Unlike Products2Class, this collection has no DefaultMember attribute, and its Item does not
    /// use DispId 0. Item is therefore not a default member here, and the lines are reached only
    /// through Item, GetEnumerator and Count.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3005909E-C399-45D3-B35E-3B1161A1496E")]
    public class ProductsReceivedLinesClass : _ProductsReceivedLines, ProductsReceivedLines, System.Collections.IEnumerable
    {
        
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The index is a VARIANT, so a boxed int arrives as VT_I4 and a string as VT_BSTR. How
        /// each kind is interpreted is left to the server.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProductsReceivedLine Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is a method, not a property, so callers write Count().
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The result is the same ProductsReceivedLine interface declared above, so its settable
        /// properties can be assigned on the returned object.
        /// </summary>
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProductsReceivedLine Add();
    }
    
    /// <summary>
    /// The Guid ties the enum to its type-library definition, and the server receives the members
    /// as plain integers. The values start at 1, so a default-initialized field of this type holds
    /// 0, which matches no member.
    /// </summary>
    [Guid("FB48E4CD-010C-4A3F-BE63-87843B0E0478")]
    public enum ProductsReceivedLineTypes
    {
        
        prlNonStocks = 1,
        
        prlStocks = 2,
        
        prlProjects = 3,
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("36A78CE3-F66A-4E1F-9F97-14D6C89BF36D")]
    public class ProductsReceivedTransClass : _ProductsReceivedTrans, ProductsReceivedTrans
    {
        
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// The key comes back as a BSTR, which the interop marshaler copies into a managed string
        /// and then frees.
        /// </summary>
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
    }
    
    /// <summary>
    /// As with ProductsReceivedLineTypes, there is no zero member, so default(Project2Status) names
    /// no status.
    /// </summary>
    [Guid("F3D7A951-E155-4B96-8E3D-BC7AFC56BAEC")]
    public enum Project2Status
    {
        
        pj2sOpen = 1,
        
        pj2sClosed = 2,
        
        pj2sReopened = 3,
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("A91BCBD2-9825-4686-9C7C-67195AEC8815")]
    public class Project2Class : _Project2, Project2
    {
        
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        
        /// <summary>
        /// The result is a VARIANT marshaled to object, so the caller must convert it. For example,
        /// a VT_BOOL arrives as a boxed bool. ProjectGroupClass.Exists returns bool directly.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object Exists([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        /// <summary>
        /// Load returns nothing. A failing HRESULT from the server surfaces as a managed exception
        /// instead of a return value.
        /// </summary>
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectKey);
        
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
    }
    
    /// <summary>
    /// pctNA = 0 is the only zero member among these enums, so a default-initialized field of this
    /// type equals pctNA. The other members run from 1 to 8 without gaps.
    /// </summary>
    [Guid("7D27EABF-B460-4F3D-A5CF-055356325245")]
    public enum ProjectCompressionCodes
    {
        
        pctNA = 0,
        
        pctPBSCPKB = 1,
        
        pctPBSB = 2,
        
        pctPBB = 3,
        
        pctPB = 4,
        
        pctPDBSCPKB = 5,
        
        pctPDBSB = 6,
        
        pctPDBB = 7,
        
        pctPDB = 8,
    }
    
    /// <summary>
    /// The values run from 1 to 6, and 0 matches no member.
    /// </summary>
    [Guid("C0EFAC51-3949-4603-A16F-FB3BB820800C")]
    public enum ProjectEntryTypes
    {
        
        petUnknown = 1,
        
        petSubcontractor = 2,
        
        petVarious = 3,
        
        petBoth = 4,
        
        petMaterials = 5,
        
        petAll = 6,
    }
    
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EB7FCBB6-C3F9-4C19-8412-687A1C5DA0A4")]
    public class ProjectGroupClass : _ProjectGroup, ProjectGroup
    {
        
        /// <summary>
        /// The fiscal year is a 16-bit short, so any four-digit year fits below its maximum of
        /// 32767. The result is a ProjectRelationCode interface pointer.
        /// </summary>
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectRelationCode GetProjectRelationCode([In()] short FiscalYear);
        
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// This method returns VARIANT_BOOL marshaled to bool, so the caller gets a typed result,
        /// unlike Project2Class.Exists.
        /// </summary>
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectGroupKey);
        
        [DispId(1610809366)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Undo();
        
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        [DispId(1610809368)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string ProjectGroupKey);
        
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// TypeLibType 2 is FCanCreate, marking the coclass as creatable. It is the only class here
    /// carrying that attribute.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8031A38E-0A51-4BC8-81AB-46A6D09B2F77")]
    [TypeLibType(2)]
    public class ProjectInvoiceTextClass : _ProjectInvoiceText, ProjectInvoiceText
    {
        
        /// <summary>
        /// The Administration argument is passed as an interface pointer, so the server holds the
        /// caller's COM object rather than a copy.
        /// </summary>
        [DispId(1610809355)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Delete();
        
        [DispId(1610809357)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Load([In()] [MarshalAs(UnmanagedType.BStr)] string Key);
        
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
    }
    
    /// <summary>
    /// The collection has the same shape as ProductsReceivedLinesClass (a hidden enumerator, Add,
    /// and Item with a VARIANT index) but declares no Count.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4B5DB69C-A2E1-45BD-A72E-0A4A6CAA2B91")]
    public class ProjectMaterialsLinesClass : _ProjectMaterialsLines, ProjectMaterialsLines, System.Collections.IEnumerable
    {
        
        [DispId(-4)]
        [TypeLibFunc(((short)(64)))]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, C" +
            "ustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
        
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectMaterialsLine Add();
        
        /// <summary>
        /// As in the other collection, the VARIANT index lets an int or a string reach the server
        /// unchanged in type.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProjectMaterialsLine Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
    }
    
    /// <summary>
    /// The DispIds 1610809358, 1610809359 and 1610809364 are not contiguous. IDispatch matches them
    /// exactly, so each must stay as declared for late-bound calls.
    /// </summary>
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4CADBB0B-AEE6-4CAD-BB05-5FF0BB9B33EB")]
    public class ProjectMaterialsTransClass : _ProjectMaterialsTrans, ProjectMaterialsTrans
    {
        
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Save();
        
        /// <summary>
        /// The key returns as a BSTR and is copied into a managed string, as in
        /// ProductsReceivedTransClass.SaveAndReturnKey.
        /// </summary>
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveAndReturnKey();
        
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Clear();
    }
}
