/*
 * Declares a COM interop contract through which .NET code drives an order object that lives in an
 * external COM component. Each call goes to native code through this interface's vtable, or
 * through IDispatch by the listed DispIds. Strings cross as BSTRs, decimals as COM CURRENCY, and
 * object-valued members as interface pointers. The interface holds no state of its own: every
 * value read or written lives in the COM object behind it. Its members are commands, read-only
 * flags and totals, read-write header fields, and two getter/setter method pairs whose setters
 * take by-reference arguments.
 */
using System;
using System.Runtime.Versioning;
using System.Security;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WELRANO
{
   /// <summary>
   /// The Guid is the interface ID the runtime passes to QueryInterface when a COM object is cast
   /// to this type; if the component does not expose that ID, the cast throws InvalidCastException.
   /// With no InterfaceType attribute, a ComImport interface is treated as dual, so the order of
   /// the members below fixes their vtable slots. Inserting, removing or reordering any member,
   /// accessor included, shifts every later slot and sends early-bound calls to the wrong native
   /// entry.
   /// </summary>
   [Guid("490344E9-20A1-4A1A-9F05-6AE41B1DD747")]
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   [ComImport]
   public interface Order___v5
   {
      /// <summary>
      /// The argument is passed as an interface pointer. Because PreserveSig is not set, a failing
      /// HRESULT from this or any other member here is raised as a .NET exception, usually
      /// COMException, rather than returned.
      /// </summary>
      [DispId(1610809402)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

      /// <summary>
      /// Read-only. The getter wraps the returned interface pointer in a runtime callable wrapper,
      /// and a null pointer from the component comes back as null.
      /// </summary>
      [DispId(1745027109)]
      Administration Administration
      {
         [DispId(1745027109)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// The bool result is marshalled by default as a COM VARIANT_BOOL, where -1 means true and 0
      /// means false. The runtime converts it, so callers see an ordinary bool.
      /// </summary>
      [DispId(1610809403)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      bool CanClear();

      [DispId(1610809404)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Clear();

      /// <summary>
      /// The OrderID argument is copied into a new BSTR for the call, and a null string arrives as
      /// a null BSTR. This argument is independent of the read-write OrderID property declared
      /// further down.
      /// </summary>
      [DispId(1610809405)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Load([In][MarshalAs(UnmanagedType.BStr)] string OrderID);

      [DispId(1610809406)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Save();

      [DispId(1610809407)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Delete();

      [DispId(1610809408)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void Undo();

      /// <summary>
      /// IsNew, IsDeleted, IsChanged and IsValid declare getters only, so assigning to them from C#
      /// is a compile-time error. Each read is a separate call into the component.
      /// </summary>
      [DispId(1745027108)]
      bool IsNew
      {
         [DispId(1745027108)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      [DispId(1745027107)]
      bool IsDeleted
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027107)]
         get;
      }

      [DispId(1745027106)]
      bool IsChanged
      {
         [DispId(1745027106)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      [DispId(1745027105)]
      bool IsValid
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027105)]
         get;
      }

      /// <summary>
      /// Returns a single BSTR, not a collection, and the interface declares no setter for it.
      /// </summary>
      [DispId(1745027104)]
      string BrokenRules
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027104)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }

      /// <summary>
      /// Returns an interface pointer wrapped for .NET. Repeated reads that yield the same COM
      /// identity normally reuse the same wrapper object.
      /// </summary>
      [DispId(1745027103)]
      OrderLines OrderLines
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027103)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// This and the other TextList members are read-only interface-valued properties. Nothing in
      /// this declaration ties a TextList property to the string property with a similar name; any
      /// such link exists only inside the component.
      /// </summary>
      [DispId(1745027102)]
      TextList CurrencyIDs
      {
         [DispId(1745027102)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Getter and setter share one DispId. Late-bound callers tell them apart by the invoke flag,
      /// property-get versus property-put, while early-bound calls use the two separate vtable
      /// slots in the order declared.
      /// </summary>
      [DispId(1745027101)]
      string CurrencyID
      {
         [DispId(1745027101)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027101)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027100)]
      TextList PaymentConditionIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027100)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027099)]
      TextList DeliveryConditionIDs
      {
         [DispId(1745027099)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027098)]
      TextList VatScenarioIDs
      {
         [DispId(1745027098)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027097)]
      TextList CostUnitIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027097)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027096)]
      TextList CostCentreIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027096)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027095)]
      TextList CollectiveInvoiceSystemIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027095)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027094)]
      Customer Customer
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027094)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027093)]
      string OrderID
      {
         [DispId(1745027093)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027093)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// With no MarshalAs, DateTime crosses as a COM DATE, an OLE Automation double that counts
      /// days, with the fraction giving the time of day. A value ending in .5 therefore means noon,
      /// and DateTime.Kind is not carried across.
      /// </summary>
      [DispId(1745027092)]
      DateTime OrderDate
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027092)]
         get;
         [DispId(1745027092)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         set;
      }

      [DispId(1745027091)]
      string PaymentConditionID
      {
         [DispId(1745027091)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027091)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027090)]
      string DeliveryConditionID
      {
         [DispId(1745027090)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027090)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// The enum crosses as its underlying integer. A value that matches no named member is passed
      /// through unchecked in either direction.
      /// </summary>
      [DispId(1745027089)]
      ExtChargeVatTypes ChargeVatType
      {
         [DispId(1745027089)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
         [DispId(1745027089)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         set;
      }

      [DispId(1745027088)]
      string VatScenarioID
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027088)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027088)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027087)]
      string CostUnitID
      {
         [DispId(1745027087)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027087)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027086)]
      string CostCentreID
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027086)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027086)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027085)]
      string Reference
      {
         [DispId(1745027085)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027085)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// Unlike the amount properties, Discount is a plain double marshalled as VT_R8. It is not
      /// scaled to four decimal places and is subject to binary floating-point rounding.
      /// </summary>
      [DispId(1745027084)]
      double Discount
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027084)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027084)]
         set;
      }

      [DispId(1745027083)]
      string InvoiceAddress
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027083)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027083)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// Decimal values marked Currency are held as a 64-bit integer count of ten-thousandths, so
      /// 19.99 travels as 199900. At most four decimal places survive, and the range is that of a
      /// signed 64-bit integer divided by 10,000.
      /// </summary>
      [DispId(1745027082)]
      decimal CreditSqueeze
      {
         [DispId(1745027082)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027081)]
      string DeliveryAddress
      {
         [DispId(1745027081)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027081)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027080)]
      bool Blocked
      {
         [DispId(1745027080)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027080)]
         set;
      }

      [DispId(1745027079)]
      decimal TotalGoodsAmount
      {
         [DispId(1745027079)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      /// <summary>
      /// These two explicit methods stand in for a property because a C# property setter cannot
      /// take a by-reference argument. With In and Out on a ref string, the BSTR goes both ways, so
      /// after the call the caller's variable holds whatever string the component leaves in it. A
      /// variable is needed, not a literal, and both methods share one DispId as a normal property
      /// pair would.
      /// </summary>
      [DispId(1745027078)]
      [SpecialName]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void set_CollectiveInvoiceSystemID([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

      [DispId(1745027078)]
      [SpecialName]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string get_CollectiveInvoiceSystemID();

      [DispId(1745027077)]
      decimal TotalDiscountAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027077)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027076)]
      decimal TotalCreditSqeezeAmount
      {
         [DispId(1745027076)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027075)]
      decimal TotalVatAmount
      {
         [DispId(1745027075)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027074)]
      decimal TotalOrderAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027074)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      /// <summary>
      /// Same by-reference setter pattern as the collective invoice system ID pair, applied to the
      /// OrderTypes enum. The enum value is marshalled as its underlying integer and copied back
      /// after the call, so the caller's variable may change.
      /// </summary>
      [DispId(1745027073)]
      [SpecialName]
      [MethodImpl(MethodImplOptions.InternalCall)]
      void set_OrderType([In][Out] ref OrderTypes p0);

      [DispId(1745027073)]
      [SpecialName]
      [MethodImpl(MethodImplOptions.InternalCall)]
      OrderTypes get_OrderType();

      /// <summary>
      /// Read-write BSTR. Each get or set moves the whole string across the interop boundary in one
      /// call.
      /// </summary>
      [DispId(1745027072)]
      string XML
      {
         [DispId(1745027072)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027072)]
         [param: In]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027137)]
      OrderStates OrderState
      {
         [DispId(1745027137)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
         [DispId(1745027137)]
         [param: In]
         [MethodImpl(MethodImplOptions.InternalCall)]
         set;
      }

      [DispId(1745027139)]
      string AccountManagerID
      {
         [DispId(1745027139)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027139)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027138)]
      TextList AccountManagerIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027138)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// A write-only property with its own DispId that takes its value by value, so C# code can
      /// assign a literal or expression here. It has no getter, so reading from it does not
      /// compile.
      /// </summary>
      [DispId(1745027141)]
      string CollectiveInvoiceSystemID_ByVal
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027141)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// A write-only, by-value enum setter with its own DispId, the counterpart in form to the
      /// ref-based OrderType setter above. Like the string version, it has no getter.
      /// </summary>
      [DispId(1745027140)]
      OrderTypes OrderType_ByVal
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027140)]
         [param: In]
         set;
      }

      /// <summary>
      /// Returns a BSTR that the runtime converts to a .NET string and frees. If the call fails, an
      /// exception is thrown instead, so no string is returned.
      /// </summary>
      [DispId(1610809432)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string SaveAndReturnKey();

      [DispId(1745027161)]
      string ProjectKey
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027161)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }

      /// <summary>
      /// A separate method from the OrderSurcharge property below. Its bool result crosses as a
      /// VARIANT_BOOL.
      /// </summary>
      [DispId(1610809464)]
      [MethodImpl(MethodImplOptions.InternalCall)]
      bool CalcOrderSurcharge();

      [DispId(1745027165)]
      string OrderSurchargeVatCodeKey
      {
         [DispId(1745027165)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027165)]
         [param: In]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027164)]
      string OrderSurchargeVatCodeID
      {
         [DispId(1745027164)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027164)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027163)]
      TextList VatCodeIDs
      {
         [DispId(1745027163)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Both directions are marshalled as CURRENCY. On set, the decimal is converted to the scaled
      /// 64-bit form described at CreditSqueeze before the call.
      /// </summary>
      [DispId(1745027162)]
      decimal OrderSurcharge
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Currency)]
         [DispId(1745027162)]
         get;
         [DispId(1745027162)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.Currency)]
         set;
      }

      [DispId(1745027198)]
      TextList CustomerPersonIDs
      {
         [DispId(1745027198)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// CustomerPersonID and CustomerPersonKey, like the SalesEmployee ID and key pair below, are
      /// independent read-write BSTR properties with distinct DispIds. The declaration does not
      /// make setting one change the other.
      /// </summary>
      [DispId(1745027197)]
      string CustomerPersonID
      {
         [DispId(1745027197)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027197)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027196)]
      string CustomerPersonKey
      {
         [DispId(1745027196)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [DispId(1745027196)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027195)]
      string SalesEmployeeKey
      {
         [DispId(1745027195)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027195)]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027194)]
      TextList SalesEmployeeIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027194)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027193)]
      string SalesEmployeeID
      {
         [DispId(1745027193)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027193)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// Read-only and separate from IsValid; each has its own DispId and vtable slot.
      /// </summary>
      [DispId(1745027201)]
      bool IsValidForInvoicing
      {
         [DispId(1745027201)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
      }

      /// <summary>
      /// Despite the name, this is a read-write bool property, not a method, so it is assigned
      /// rather than called.
      /// </summary>
      [DispId(1745027200)]
      bool InvoiceOrder
      {
         [DispId(1745027200)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
         [DispId(1745027200)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         set;
      }

      /// <summary>
      /// Read-only property that returns an interface pointer wrapped for .NET, or null if the
      /// component returns none.
      /// </summary>
      [DispId(1745027199)]
      OrderProcessData OrderProcessData
      {
         [DispId(1745027199)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027205)]
      bool AutoUnmatchToPurchase
      {
         [DispId(1745027205)]
         [MethodImpl(MethodImplOptions.InternalCall)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027205)]
         [param: In]
         set;
      }

      /// <summary>
      /// The interface gives MatchedToPurchase only a getter, while AutoUnmatchToPurchase above and
      /// AutoCheckFiat below are read-write.
      /// </summary>
      [DispId(1745027204)]
      bool MatchedToPurchase
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027204)]
         get;
      }

      [DispId(1745027203)]
      bool AutoCheckFiat
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027203)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [param: In]
         [DispId(1745027203)]
         set;
      }

      /// <summary>
      /// Read-write BSTR property. As the last member declared, it occupies the final vtable slot,
      /// so any member added to this interface must go after it to keep earlier slots unchanged.
      /// </summary>
      [DispId(1745027202)]
      string ApprovedBy
      {
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027202)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall)]
         [DispId(1745027202)]
         [param: In]
         [param: MarshalAs(UnmanagedType.BStr)]
         set;
      }
   }
}
