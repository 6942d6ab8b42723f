/*
 * Declares managed views of COM types: a person record interface, a persons collection class and a
 * related collection interface, and a product class. No member has a managed body. Each call is
 * marshaled by the runtime to the COM object, with strings as BSTR, interface results as COM
 * interface pointers and object parameters as VARIANT. Each dispatch ID binds a member to its
 * entry in the COM type, so the get and set of one property share an ID. The collections are
 * enumerated through a custom marshaler that turns the COM enumerator into an IEnumerator, which
 * lets foreach work over them.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ComImport with the Guid makes the runtime treat this interface as the COM interface with
    /// that IID. With no InterfaceType attribute it is dual, so early-bound calls go through the
    /// vtable in declaration order. Members must not be reordered, removed or inserted between
    /// others, or calls land on the wrong slot. TypeLibType(16) is the hidden flag.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(16)]
    [System.Runtime.InteropServices.Guid("2FB2F735-2AD6-4897-B9F3-81EAB3F623B8")]
    public interface Person___v3 {
        /// <summary>
        /// Takes and returns nothing, so the COM result is only the HRESULT. A failing HRESULT is
        /// raised in managed code as an exception, not returned.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809376)]
        void Delete();
        
        /// <summary>
        /// Like Delete, this has no arguments and no return value. Any failure on the COM side
        /// reaches the caller as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809377)]
        void Undo();
        
        /// <summary>
        /// The getter is read-only. A bool with no MarshalAs crosses a COM interface as
        /// VARIANT_BOOL, so COM's VARIANT_TRUE (-1) arrives as true.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027095)]
        bool IsNew {
            [System.Runtime.InteropServices.DispId(1745027095)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027094)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispId(1745027094)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027093)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispId(1745027093)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027092)]
        bool IsValid {
            [System.Runtime.InteropServices.DispId(1745027092)]
            get;
        }
        
        /// <summary>
        /// The BSTR result is copied into a managed string by the marshaler, which then frees the
        /// COM allocation, so the caller owns only the managed copy.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027091)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispId(1745027091)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Returned as a COM interface pointer wrapped for managed use. The four properties below
        /// return the same TextList type through their own dispatch IDs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027090)]
        TextList LanguageIDs {
            [System.Runtime.InteropServices.DispId(1745027090)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027089)]
        TextList FunctionIDs {
            [System.Runtime.InteropServices.DispId(1745027089)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027088)]
        TextList TitleIDs {
            [System.Runtime.InteropServices.DispId(1745027088)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027087)]
        TextList SuffixIDs {
            [System.Runtime.InteropServices.DispId(1745027087)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(1745027086)]
        TextList SalutationIDs {
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Both accessors carry the same DispId because COM treats them as the get and put sides of
        /// one member. In on the setter means the BSTR is passed one way only, and nothing is
        /// copied back.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027085)]
        string PersonID {
            [System.Runtime.InteropServices.DispId(1745027085)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027085)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Name follows the same BSTR get/put pattern as PersonID, and so do the text properties
        /// after it up to SalutationID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027084)]
        string Name {
            [System.Runtime.InteropServices.DispId(1745027084)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027084)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027083)]
        string FirstName {
            [System.Runtime.InteropServices.DispId(1745027083)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027083)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027082)]
        string Initials {
            [System.Runtime.InteropServices.DispId(1745027082)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027082)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027081)]
        string Telephone {
            [System.Runtime.InteropServices.DispId(1745027081)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027081)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027080)]
        string Fax {
            [System.Runtime.InteropServices.DispId(1745027080)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027080)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027079)]
        string E_Mail {
            [System.Runtime.InteropServices.DispId(1745027079)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027079)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027078)]
        string MobilePhone {
            [System.Runtime.InteropServices.DispId(1745027078)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027078)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The ID-valued setters below take plain strings. Nothing in the signature ties the value
        /// to the matching list property above, so any check of that kind is left to the COM
        /// object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027077)]
        string LanguageID {
            [System.Runtime.InteropServices.DispId(1745027077)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027077)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027076)]
        string FunctionID {
            [System.Runtime.InteropServices.DispId(1745027076)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027076)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027075)]
        string TitleID {
            [System.Runtime.InteropServices.DispId(1745027075)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027075)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027074)]
        string SuffixID {
            [System.Runtime.InteropServices.DispId(1745027074)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027074)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027073)]
        string SalutationID {
            [System.Runtime.InteropServices.DispId(1745027073)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027073)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Genders has no MarshalAs, so it crosses as the enum's underlying integer. The In on the
        /// setter keeps the value one-way.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        Genders Gender {
            [System.Runtime.InteropServices.DispId(1745027072)]
            get;
            [System.Runtime.InteropServices.DispId(1745027072)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        /// <summary>
        /// XML's DispId falls outside the descending run used by the properties above. Dispatch IDs
        /// say nothing about vtable position, which is set by declaration order alone.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027108)]
        string XML {
            [System.Runtime.InteropServices.DispId(1745027108)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027108)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Read-only property that returns a CustomFields interface pointer, wrapped for managed
        /// callers like the TextList properties.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027109)]
        CustomFields CustomFields {
            [System.Runtime.InteropServices.DispId(1745027109)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Settable bool that crosses as VARIANT_BOOL in both directions, like the read-only flags.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027111)]
        bool Preferred {
            [System.Runtime.InteropServices.DispId(1745027111)]
            get;
            [System.Runtime.InteropServices.DispId(1745027111)]
            [param: System.Runtime.InteropServices.In()]
            set;
        }
        
        [System.Runtime.InteropServices.DispId(1745027110)]
        string Homepage {
            [System.Runtime.InteropServices.DispId(1745027110)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027110)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A separate COM method from Delete, with its own dispatch ID. Its state is read back
        /// through the flag that follows.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809420)]
        void DeleteFromOrganization();
        
        [System.Runtime.InteropServices.DispId(1745027112)]
        bool IsDeletedFromOrganization {
            [System.Runtime.InteropServices.DispId(1745027112)]
            get;
        }
    }

    /// <summary>
    /// ComImport class: new creates the COM class whose CLSID is this Guid, and the extern members
    /// are forwarded to the COM object through the listed interfaces. DefaultMember makes Item the
    /// default member. ClassInterfaceType.None adds no extra class interface. ComSourceInterfaces
    /// names __Persons as the event source, and the double null ends that list. This is what lets
    /// the __Persons_Event interface attach handlers to the COM events.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("2349BB46-57D1-11D4-83FF-00A0C9CA15AD")]
    [System.Reflection.DefaultMember("Item")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("WELRANO.__Persons\0\0")]
    public class PersonsClass : _Persons, Persons, __Persons_Event, System.Collections.IEnumerable {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member, so late-bound callers can index the
        /// collection directly. Index is an object marshaled as a VARIANT, so a number or a string
        /// can be passed. How it is interpreted is decided on the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Person Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// Count is a method here, not a property, so callers must write Count() with parentheses.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809355)]
        public virtual extern int Count();
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and TypeLibFunc(64) hides the member. The custom marshaler
        /// wraps the returned IEnumVARIANT as an IEnumerator, so foreach yields objects that are
        /// cast to Person. The MarshalType string is one assembly-qualified type name split over
        /// concatenated literals. A changed name or version there would fail when the enumerator is
        /// first requested at run time.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc(64)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Uses the same DispId as Undo in Persons___v0. A late-bound call reaches the same member
        /// through either type.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809356)]
        public virtual extern void Undo();
        
        /// <summary>
        /// Returns the new Person as an interface pointer. It has no arguments, so any initial
        /// values are set afterwards through the returned object's setters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Person Add();
    }

    /// <summary>
    /// Dual, hidden interface declaring the same Item, Count, GetEnumerator, Undo and Add, with the
    /// same dispatch IDs as PersonsClass, plus IsChanged, IsValid and XML. Because it derives from
    /// IEnumerable, foreach works on it through the GetEnumerator below.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(16)]
    [System.Runtime.InteropServices.Guid("5DBA96F9-857A-11D4-8400-00A0C9CA15AD")]
    [System.Reflection.DefaultMember("Item")]
    public interface Persons___v0 : System.Collections.IEnumerable {
        /// <summary>
        /// Default member indexed by a VARIANT, matching Item on PersonsClass.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Person Item([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object Index);
        
        [System.Runtime.InteropServices.DispId(1610809355)]
        int Count();
        
        /// <summary>
        /// Same hidden DISPID_NEWENUM member and custom marshaler as on PersonsClass. Changing
        /// either one breaks enumeration through this interface only.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc(64)]
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cu" +
            "stomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" +
            "")]
        System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispId(1610809356)]
        void Undo();
        
        [System.Runtime.InteropServices.DispId(1610809357)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Person Add();
        
        /// <summary>
        /// Collection-level read-only flag. Its DispId repeats numbers used on Person___v3, which
        /// causes no conflict because dispatch IDs are scoped to each interface.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027073)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispId(1745027073)]
            get;
        }
        
        /// <summary>
        /// Read-only bool passed as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027072)]
        bool IsValid {
            [System.Runtime.InteropServices.DispId(1745027072)]
            get;
        }
        
        /// <summary>
        /// Settable BSTR property. The getter returns a fresh managed copy and the setter passes
        /// its string in only.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1745027086)]
        string XML {
            [System.Runtime.InteropServices.DispId(1745027086)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispId(1745027086)]
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
    }

    /// <summary>
    /// ComImport class for the product COM type. TypeLibType(2) is the can-create flag, so new can
    /// instantiate it by this CLSID. Events come from the __Product source named in
    /// ComSourceInterfaces, and ClassInterfaceType.None adds no class interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.TypeLibType(2)]
    [System.Runtime.InteropServices.Guid("47E736CA-3EEA-11D5-8400-00A0C9CA15AD")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("WELRANO.__Product\0\0")]
    public class ProductClass : _Product, Product, __Product_Event {
        /// <summary>
        /// The Administration argument is passed in as a COM interface pointer. The caller keeps
        /// its own reference.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809397)]
        public virtual extern void Connect([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Administration Administration);
        
        [System.Runtime.InteropServices.DispId(1610809398)]
        public virtual extern void Clear();
        
        /// <summary>
        /// ProductID is required. CustomerID is marked Optional in the COM signature, and both are
        /// passed one-way as BSTRs.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809399)]
        public virtual extern void Load(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductID, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID);
        
        /// <summary>
        /// Save, Delete and Undo take no arguments. A failing HRESULT from any of them surfaces as
        /// an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809400)]
        public virtual extern void Save();
        
        [System.Runtime.InteropServices.DispId(1610809401)]
        public virtual extern void Delete();
        
        [System.Runtime.InteropServices.DispId(1610809402)]
        public virtual extern void Undo();
        
        /// <summary>
        /// The first four arguments go in by value, and OrderDate crosses as an OLE date. Price and
        /// Discount are VARIANTs passed in and out, so the caller supplies variables and reads the
        /// results from them after the call. For example, object price = null, discount = null;
        /// CalcSpecialPrice(currency, 2.0, orderDate, false, ref price, ref discount) leaves both
        /// filled with whatever the COM side wrote. Their runtime types should be checked before
        /// they are converted.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809403)]
        public virtual extern void CalcSpecialPrice(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string CurrencyID, 
                    [System.Runtime.InteropServices.In()] double Quantity, 
                    [System.Runtime.InteropServices.In()] System.DateTime OrderDate, 
                    [System.Runtime.InteropServices.In()] bool VatIncluded, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Price, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object Discount);
        
        /// <summary>
        /// Returns a bool and fills XDescription and XUnit through by-ref VARIANTs. The caller
        /// passes variables for both and reads them after the call, as with CalcSpecialPrice.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809404)]
        public virtual extern bool TranslatedDescription(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string LanguageID, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XDescription, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object XUnit);
        
        /// <summary>
        /// SpecialName with a by-ref argument exposes the property put as a plain method, so C#
        /// callers call set_PublishOnWeb(ref value) rather than assigning a property. The value
        /// passes in and out, so the variable may hold a changed TriState on return.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027137)]
        public virtual extern void set_PublishOnWeb([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] ref TriState p0);
        
        /// <summary>
        /// Getter half of the same COM property, sharing its DispId with the setter above. It
        /// returns the TriState by value.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(1745027137)]
        public virtual extern TriState get_PublishOnWeb();
        
        /// <summary>
        /// Takes the key as a one-way BSTR and returns a bool marshaled as VARIANT_BOOL.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610809432)]
        public virtual extern bool Exists([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ProductKey);
    }
}
