/*
 * Gives managed code a typed handle on an unmanaged COM customer object, with no implementation in
 * .NET: the runtime forwards each call to the object behind the interface. A cast from a COM
 * object to this interface succeeds only if that object answers to the Guid below. After that,
 * early-bound calls use the function-table slot given by member order, while late-bound callers go
 * through IDispatch by the DispId numbers. Data crosses the boundary converted by the runtime:
 * text as BSTR, money as OLE CURRENCY, dates as OLE DATE, flags as VARIANT_BOOL and related
 * objects as interface pointers to other WELRANO interop types.
 */
namespace WELRANO {
    using System.Runtime.InteropServices;
    using System;
    


    /// <summary>
    /// ComImport marks the type as a description of an existing COM interface, and the Guid is the
    /// interface ID the runtime passes to QueryInterface, so changing it makes casts of real
    /// objects fail with InvalidCastException. With no InterfaceType attribute, the interface is
    /// treated as dual. Its vtable layout therefore follows the order of the members below, and
    /// reordering, inserting or removing a member shifts every later slot and sends calls to the
    /// wrong unmanaged function.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.GuidAttribute("5212E4BD-4654-46BB-B385-4329C5ADA51C")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface Customer___v3 {
        
        /// <summary>
        /// UnmanagedType.Interface passes the Administration argument as a COM interface pointer,
        /// so a managed implementation would be wrapped for COM by the runtime before the object
        /// sees it. The same type comes back from the read-only Administration property, though
        /// nothing in these declarations links the two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809388)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] WELRANO.Administration Administration);
        
        /// <summary>
        /// Getter-only, so C# callers can read it but not assign it. The property and its getter
        /// carry the same DispId, and an IDispatch caller picks the getter by sending a
        /// property-get request for that id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
        WELRANO.Administration Administration {
            [System.Runtime.InteropServices.DispIdAttribute(1745027100)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// No member here sets PreserveSig, so the runtime does not return a failing HRESULT from
        /// the object. It turns it into an exception instead: a COMException, or a matching .NET
        /// exception for well-known HRESULTs. Callers of Clear and of the calls that follow must be
        /// ready to catch it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809389)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The ID is copied into a new BSTR for the call and freed afterwards, because the
        /// parameter is [In] only, so nothing the object does to it comes back into the caller's
        /// string. The interface leaves any link between this argument and the CustomerID property
        /// to the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809390)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Load([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerID);
        
        /// <summary>
        /// Save returns nothing. SaveAndReturnKey near the end is a separate member with its own
        /// DispId that also hands back a string, so switching between them changes which unmanaged
        /// function runs, not just what comes back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809391)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Save();
        
        /// <summary>
        /// Delete takes no argument, so the object decides which record it acts on; this signature
        /// does not. IsDeleted further down is a separate read-only flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809392)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Delete();
        
        /// <summary>
        /// Like Clear, Save and Delete, Undo passes and returns nothing, so its outcome can be seen
        /// only through later property reads or through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809393)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// The object returns a BSTR that the runtime copies into a managed string and then frees.
        /// A null BSTR arrives as a null string, so comparisons on it should allow for null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
        string Database {
            [System.Runtime.InteropServices.DispIdAttribute(1745027099)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// A bool with no MarshalAs attribute is marshaled as a COM VARIANT_BOOL on this interface:
        /// zero reads as false and any non-zero value as true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
        bool IsNew {
            [System.Runtime.InteropServices.DispIdAttribute(1745027098)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
        bool IsDeleted {
            [System.Runtime.InteropServices.DispIdAttribute(1745027097)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// IsChanged and IsValid are read-only here, so no managed caller can set or clear them
        /// directly; their values come only from the object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
        bool IsChanged {
            [System.Runtime.InteropServices.DispIdAttribute(1745027096)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
        bool IsValid {
            [System.Runtime.InteropServices.DispIdAttribute(1745027095)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The rules come back as one BSTR rather than a collection, so how individual rules are
        /// separated depends on the text the object builds.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
        string BrokenRules {
            [System.Runtime.InteropServices.DispIdAttribute(1745027094)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Each TextList read returns an interface pointer that the runtime wraps in a runtime
        /// callable wrapper, and the wrapper is reused when the same underlying object comes back
        /// again. This list and the PaymentConditionID string property further down are independent
        /// members, and nothing in this declaration checks one against the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
        WELRANO.TextList PaymentConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027093)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Read-only like the other ID lists: the property hands out the list object, and whether
        /// changes made through it affect the customer is up to the COM side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
        WELRANO.TextList DeliveryConditionIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027092)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
        WELRANO.TextList AccountManagerIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027091)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
        WELRANO.TextList CurrencyIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027090)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
        WELRANO.TextList CustomerGroupIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027089)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Six ID lists in this block share one shape: a getter-only property returning TextList
        /// with its own DispId. Their DispIds count down in declaration order, but that is only a
        /// pattern in the numbers; the vtable layout depends on member order alone.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
        WELRANO.TextList PriceListIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027088)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The returned wrapper holds a reference on the unmanaged Organization object until it is
        /// collected or passed to Marshal.ReleaseComObject, so keeping it around keeps that object
        /// alive.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
        WELRANO.Organization Organization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027087)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The setter sends the value as an [In] BSTR, so the object gets a copy and the caller's
        /// string is left as it was. Nothing in this interface promises that the getter returns
        /// exactly the last value set.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
        string CustomerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027086)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
        string Description {
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027085)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// BankAccount and GiroAccount are single strings, separate from the BankAccounts
        /// collection at the end of the interface, and this declaration does not keep them in step.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
        string BankAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027084)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
        string GiroAccount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027083)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
        string CurrencyID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027082)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
        string PaymentConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027081)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
        string DeliveryConditionID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027080)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
        string AccountManagerID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027079)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027078)]
        string CustomerGroupID {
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
        /// UnmanagedType.Currency sends the decimal as an OLE CURRENCY, a 64-bit integer counting
        /// ten-thousandths, so a limit of 1500.25 crosses as 15002500. Only four decimal places
        /// fit, so 1500.12345 cannot arrive unchanged. Values beyond about plus or minus 922
        /// trillion fail conversion with an exception before the object is called.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
        decimal CreditLimit {
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027077)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// Rebate uses the same CURRENCY conversion: a rebate of 2.5 crosses as 25000, and a read
        /// returns a decimal with at most four decimal places.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027076)]
        decimal Rebate {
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
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027075)]
        string PriceListID {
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
        /// The setter's [In] bool goes out as a VARIANT_BOOL, with true as -1 and false as 0, the
        /// same form the getter reads back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
        bool DunForPayment {
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027074)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Enum values cross as their underlying integer, and the runtime does not check them. A
        /// cast integer with no named member in ChargeVatTypes reaches the object unchanged, and
        /// reads can likewise return numbers the enum does not name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
        WELRANO.ChargeVatTypes ChargeVatType {
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027073)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// CreditSqueeze follows the same unchecked integer rule as ChargeVatType, using
        /// CreditSqueezeTypes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
        WELRANO.CreditSqueezeTypes CreditSqueeze {
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027072)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// From here on the DispIds jump above the earlier block and no longer follow declaration
        /// order. Late-bound callers find members only by these numbers, so each number must match
        /// the one the object uses, wherever the member sits in this list.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
        WELRANO.TextList CollectiveInvoiceSystemIDs {
            [System.Runtime.InteropServices.DispIdAttribute(1745027129)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// This property is declared as two explicit methods because its put accessor takes the
        /// string by reference, which a C# property setter cannot do; set_ and get_ share DispId
        /// 1745027128, so IDispatch sees one property. With [In] and [Out] on a ref BSTR, the
        /// caller's variable goes in and is then replaced by whatever string the object leaves in
        /// the parameter. Callers must pass a variable, as in var id = "A";
        /// set_CollectiveInvoiceSystemID(ref id);.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void set_CollectiveInvoiceSystemID([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string p0);

        /// <summary>
        /// The matching getter returns a BSTR like any other string property. C# callers invoke it
        /// as a method because no CollectiveInvoiceSystemID property is declared here.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string get_CollectiveInvoiceSystemID();

        /// <summary>
        /// Write-only: there is no getter, so C# code cannot read this flag back through the
        /// interface, and any effect of setting it can be seen only through other members.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
        bool IncludeUnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027127)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The total returns as CURRENCY, so it is a decimal with at most four decimal places: an
        /// unmanaged value of 1234567 ten-thousandths reads as 123.4567.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
        decimal TotalUnpaidAmount {
            [System.Runtime.InteropServices.DispIdAttribute(1745027126)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Currency)]
            get;
        }
        
        /// <summary>
        /// UnpaidInvoices returns its own interface-pointer object, and nothing in this declaration
        /// ties its contents to TotalUnpaidAmount or to the IncludeUnpaidInvoices setting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
        WELRANO.CustomerInfoInvoices UnpaidInvoices {
            [System.Runtime.InteropServices.DispIdAttribute(1745027125)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// XML is read/write text passed as a BSTR in both directions. The runtime neither parses
        /// nor checks it, so malformed content reaches the object as it is.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
        string XML {
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027124)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Like the other object-valued properties, CustomFields is getter-only: managed code
        /// cannot replace the reference, only use the object it points to.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
        WELRANO.CustomFields CustomFields {
            [System.Runtime.InteropServices.DispIdAttribute(1745027130)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
        bool CombineInvoicesForTelebanking {
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027131)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Set-only, and passed by value: unlike set_CollectiveInvoiceSystemID, the caller's string
        /// is never written back, so a literal works. It has its own DispId, and nothing here
        /// states how its effect relates to the by-reference setter.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
        string CollectiveInvoiceSystemID_ByVal {
            [System.Runtime.InteropServices.DispIdAttribute(1745027132)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Exists takes an [In] BSTR and returns a VARIANT_BOOL mapped to bool, so the caller gets
        /// a plain true or false. A failure inside the object still comes back as an exception, not
        /// as false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809423)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool Exists([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string CustomerKey);
        
        /// <summary>
        /// A DateTime with no MarshalAs crosses as an OLE DATE, a double counting days with the
        /// fraction as the time of day, so a fraction of .75 means 18:00. The runtime converts it
        /// by OLE date rules, which keep about millisecond precision.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
        System.DateTime LastUpdate {
            [System.Runtime.InteropServices.DispIdAttribute(1745027156)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
        bool IsPurchaseOrganization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027155)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027154)]
        bool InvoiceInsteadOfMember {
            [System.Runtime.InteropServices.DispIdAttribute(1745027154)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// CustomerKeyOfPurchaseOrganization and PurchaseOrganizationMemberID are read-only
        /// strings, so managed code can observe them here but never assign them through this
        /// interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
        string CustomerKeyOfPurchaseOrganization {
            [System.Runtime.InteropServices.DispIdAttribute(1745027153)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
        string PurchaseOrganizationMemberID {
            [System.Runtime.InteropServices.DispIdAttribute(1745027152)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The key returns as a BSTR. A failing save surfaces as an exception, so the caller only
        /// sees a returned string when the call succeeded at the HRESULT level.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809447)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string SaveAndReturnKey();
        
        /// <summary>
        /// CustomerState reads and writes OrganizationStates values as integers, with the same
        /// unchecked conversion as ChargeVatType.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
        WELRANO.OrganizationStates CustomerState {
            [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027176)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
        bool ApplyOrderSurcharge {
            [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745027177)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// DateCreated has no setter, so managed code cannot assign it through this interface; it
        /// arrives as an OLE DATE, like LastUpdate.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027178)]
        System.DateTime DateCreated {
            [System.Runtime.InteropServices.DispIdAttribute(1745027178)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// BankAccounts is the last member and so fills the last vtable slot. A member added to the
        /// COM interface must be appended after it here, in the same order as the unmanaged
        /// declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
        WELRANO.BankAccounts BankAccounts {
            [System.Runtime.InteropServices.DispIdAttribute(1745027179)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
