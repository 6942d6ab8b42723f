/*
 * Declares managed views of COM types from a type library so .NET code can call an external COM
 * component: the Action___v1 record interface, the coclasses ActionsClass, ActionsFilterClass and
 * AddressClass, two enums and the AddressProps structure. No member has a managed body. The
 * runtime creates or wraps the COM object and sends each call to it, so the COM server holds all
 * state and behaviour. ActionsClass hands out Action objects through NewAction, Item and
 * LoadAction, and Action___v1 describes the properties and the Save, Delete and Approve operations
 * of such a record.
 */
namespace WELRANO
{
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;
    using System.Reflection;
    using System;
    
    /// <summary>
    /// The Guid is the interface identifier the runtime passes to QueryInterface. ComImport tells
    /// the runtime that the interface is implemented by a COM object, not by managed code. No
    /// InterfaceType attribute is given, so the interface is treated as dual, and its vtable slots
    /// follow the declaration order below. Reordering, inserting or removing members would shift
    /// every later slot and call the wrong native function.
    /// </summary>
    [Guid("69BAEFAE-EE6F-4369-B25E-174EEC90158C")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface Action___v1
    {
        
        /// <summary>
        /// InternalCall with no body means the call goes straight to the COM object. Save and
        /// Delete take no arguments and return nothing, so any failure reported by the server comes
        /// back as an HRESULT that the runtime turns into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030027)]
        void Save();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030028)]
        void Delete();
        
        /// <summary>
        /// Key is read-only and is an int, the same type that ActionsClass.LoadAction takes.
        /// </summary>
        [DispId(0x6803001e)]
        int Key
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803001e)]
            get;
        }
        
        /// <summary>
        /// A DateTime marshals by default as an OLE Automation DATE, so precision and range are
        /// limited by that format when crossing the boundary.
        /// </summary>
        [DispId(0x6803001d)]
        DateTime DateCreated
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803001d)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803001d)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// TimeCreated is a separate BSTR string next to DateCreated. For the getter the marshaler
        /// copies the returned BSTR into a managed string and frees it. For the setter it allocates
        /// a BSTR from the value and frees it after the call.
        /// </summary>
        [DispId(0x6803001c)]
        string TimeCreated
        {
            [DispId(0x6803001c)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803001c)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// CreatedBy has only a getter, so managed code can read it but cannot assign it through
        /// this interface.
        /// </summary>
        [DispId(0x6803001b)]
        string CreatedBy
        {
            [DispId(0x6803001b)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x6803001a)]
        string AssignedTo
        {
            [DispId(0x6803001a)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803001a)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x68030019)]
        string ActionTypeKey
        {
            [DispId(0x68030019)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030019)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// OrganizationKey is an int, while CustomerKey, SupplierKey, ContactPersonKey and
        /// DocumentKey are strings, so callers must not treat the keys as interchangeable.
        /// </summary>
        [DispId(0x68030018)]
        int OrganizationKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030018)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030018)]
            [param: In()]
            set;
        }
        
        [DispId(0x68030017)]
        string CustomerKey
        {
            [DispId(0x68030017)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030017)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x68030016)]
        string SupplierKey
        {
            [DispId(0x68030016)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030016)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x68030015)]
        string ContactPersonKey
        {
            [DispId(0x68030015)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030015)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// ActionOrigin is passed by value as the ActionOrigins type declared elsewhere.
        /// </summary>
        [DispId(0x68030014)]
        ActionOrigins ActionOrigin
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030014)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030014)]
            [param: In()]
            set;
        }
        
        [DispId(0x68030012)]
        string DocumentKey
        {
            [DispId(0x68030012)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030012)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x68030011)]
        string Subject
        {
            [DispId(0x68030011)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030011)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Each of the start, end and finish moments is split into a DateTime property and a
        /// separate string Time property, and both are read and written independently.
        /// </summary>
        [DispId(0x68030010)]
        DateTime DateStart
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030010)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030010)]
            [param: In()]
            set;
        }
        
        [DispId(0x6803000f)]
        string TimeStart
        {
            [DispId(0x6803000f)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803000f)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x6803000e)]
        DateTime DateEnd
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000e)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000e)]
            [param: In()]
            set;
        }
        
        [DispId(0x6803000d)]
        string TimeEnd
        {
            [DispId(0x6803000d)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803000d)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x6803000c)]
        ActionPriorities ActionPriority
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000c)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000c)]
            [param: In()]
            set;
        }
        
        [DispId(0x6803000b)]
        string Text
        {
            [DispId(0x6803000b)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803000b)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// IsRead and IsWaived are plain bools, which COM interop marshals as VARIANT_BOOL by
        /// default.
        /// </summary>
        [DispId(0x6803000a)]
        bool IsRead
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000a)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803000a)]
            [param: In()]
            set;
        }
        
        [DispId(0x68030009)]
        bool IsWaived
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030009)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030009)]
            [param: In()]
            set;
        }
        
        [DispId(0x68030008)]
        DateTime DateFinished
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030008)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030008)]
            [param: In()]
            set;
        }
        
        [DispId(0x68030007)]
        string TimeFinished
        {
            [DispId(0x68030007)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030007)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        [DispId(0x68030006)]
        string FinishedBy
        {
            [DispId(0x68030006)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030006)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// IsValid, BrokenRules and IsNew are read-only status values computed on the COM side.
        /// </summary>
        [DispId(0x68030005)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030005)]
            get;
        }
        
        [DispId(0x68030004)]
        string BrokenRules
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030004)]
            get;
        }
        
        [DispId(0x68030003)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030003)]
            get;
        }
        
        /// <summary>
        /// The dispatch ids here are out of numeric sequence, but vtable slots follow declaration
        /// position, not DispId. Late-bound callers use the DispId, while early-bound calls use the
        /// slot, and both must stay as declared.
        /// </summary>
        [DispId(0x6803002d)]
        bool IsToBeSignalled
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803002d)]
            get;
        }
        
        [DispId(0x6803002c)]
        bool IsAssignedToMultiple
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x6803002c)]
            get;
        }
        
        /// <summary>
        /// Approve is a method that takes no arguments, and IsApproved is exposed as its own
        /// read-only property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003003e)]
        void Approve();
        
        [DispId(0x68030031)]
        bool IsApproved
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(0x68030031)]
            get;
        }
    }
    
    /// <summary>
    /// ActionsClass is a coclass wrapper. Creating it with new asks COM to instantiate the class
    /// with this CLSID. DefaultMember("Item") makes Item the default member for callers that use
    /// default-member syntax. ClassInterfaceType.None exposes only the interfaces listed, and
    /// IEnumerable allows foreach over the collection.
    /// </summary>
    [Guid("37B17E9D-D759-4B6F-83AB-A6F9C0142913")]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ActionsClass : _Actions, Actions, IEnumerable
    {
        
        /// <summary>
        /// NewAction returns an interface pointer wrapped as an Action.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030007)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Action NewAction();
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler converts the IEnumVARIANT
        /// returned by the server into a managed IEnumerator. The marshaler is named by
        /// assembly-qualified type name, so the string must stay exact or the marshaler will not
        /// load.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes Item the default property for late-bound access.
        /// Which index values are valid is decided by the COM server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Action Item([In()] int Index);
        
        [DispId(0x60030009)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        
        /// <summary>
        /// QueryByFilter takes no arguments and returns an int produced by the server.
        /// </summary>
        [DispId(0x6003000a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int QueryByFilter();
        
        /// <summary>
        /// LoadAction takes the same int type as Action___v1.Key and returns the result as an
        /// Action interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030008)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Action LoadAction([In()] int ActionKey);
    }
    
    /// <summary>
    /// The values start at 1, so default(ActivePassiveStates), which is 0, is not one of the named
    /// states.
    /// </summary>
    [Guid("1ADC3FD4-8C8F-4A52-BB01-DBD4AED70842")]
    public enum ActivePassiveStates
    {
        apsActive = 1,
        apsPassive = 2,
    }
    
    [Guid("55BF4A83-8F4E-4F80-9C68-FE8477C7EB19")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ActionsFilterClass : _ActionsFilter, ActionsFilter
    {
        
        /// <summary>
        /// ActionsFilterClass exposes Clear as its only extern method in this declaration.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60030015)]
        public virtual extern void Clear();
    }
    
    /// <summary>
    /// Sequential layout with Pack=4 makes field order and size part of the native contract. The
    /// three shorts sit at offsets 0, 2 and 4, and two bytes of padding place the AddressType BSTR
    /// pointer at offset 8. Reordering fields or changing their types would break the layout the
    /// COM side expects.
    /// </summary>
    [Guid("B6C004C4-1699-45F1-BCCF-22E28FE9E51C")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct AddressProps
    {
        /// <summary>
        /// flgNew and flgDeleted are declared as 16-bit shorts, not bool, so they pass through with
        /// no bool conversion.
        /// </summary>
        public short flgNew;
        public short flgDeleted;
        public short AddressID;
        /// <summary>
        /// Each string field is marshaled as a BSTR pointer inside the structure.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string AddressType;
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        [MarshalAs(UnmanagedType.BStr)]
        public string Person;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street1;
        [MarshalAs(UnmanagedType.BStr)]
        public string Street2;
        [MarshalAs(UnmanagedType.BStr)]
        public string Zipcode;
        [MarshalAs(UnmanagedType.BStr)]
        public string City;
        [MarshalAs(UnmanagedType.BStr)]
        public string Telephone;
        [MarshalAs(UnmanagedType.BStr)]
        public string Fax;
        [MarshalAs(UnmanagedType.BStr)]
        public string E_Mail;
        [MarshalAs(UnmanagedType.BStr)]
        public string LanguageID;
        [MarshalAs(UnmanagedType.BStr)]
        public string CountryID;
    }
    
    /// <summary>
    /// As with ActivePassiveStates, numbering starts at 1, so a zero value matches no named address
    /// type.
    /// </summary>
    [Guid("E104320D-01EA-4579-AB66-EF6109749CBC")]
    public enum AddressTypes
    {
        atDelivery = 1,
        atInvoice = 2,
    }
    
    /// <summary>
    /// ComSourceInterfaces names __Address as the event source interface, with the list terminated
    /// by a double null character as the attribute format requires. Implementing __Address_Event
    /// lets managed code subscribe to those events through the runtime's connection-point support.
    /// </summary>
    [Guid("2349BB37-57D1-11D4-83FF-00A0C9CA15AD")]
    [ComSourceInterfaces("WELRANO.__Address\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class AddressClass : _Address, Address, __Address_Event
    {
        
        /// <summary>
        /// Delete and Undo take no arguments and act on the COM object's own state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x6003001b)]
        public virtual extern void Delete();
        
        [DispId(0x6003001c)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Undo();
    }
}
