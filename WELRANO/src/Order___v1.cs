/*
 * Declares a managed view of a COM order object, so that .NET code can call it through the
 * runtime's COM interop. Every member is marked InternalCall and has no managed body. The runtime
 * forwards each call to the COM object, marshaling strings as BSTR, interface results as COM
 * interface pointers and decimals as COM CURRENCY. A caller holding an object that implements this
 * interface can pass an Administration through Connect, read and write order fields, reach the
 * OrderLines collection, and persist through Load, Save, SaveAndReturnKey, Delete or Undo. No
 * managed code enforces any call order or validates any value; a failing HRESULT from the COM side
 * surfaces as a .NET exception.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
   /// <summary>
   /// ComImport marks the interface as implemented outside .NET, and the Guid is the interface ID
   /// the runtime requests from the COM object. FHidden hides it from type library browsers. With
   /// no InterfaceType attribute the interface defaults to dual, so managed calls go through vtable
   /// slots in declaration order. Inserting, removing or reordering members shifts every later slot
   /// and sends calls to the wrong COM method. DispIds serve only late-bound IDispatch callers.
   /// </summary>
   [Guid("81B4BCE1-EB65-40FA-8016-4FD2CFB07C16"), ComImport()]
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   public interface Order___v1
   {
      /// <summary>
      /// The Administration argument is marshaled in only, as the underlying COM interface pointer;
      /// a null reference goes across as a null pointer.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809402)]
      void Connect([In, MarshalAs(UnmanagedType.Interface)] Administration Administration);

      /// <summary>
      /// The property and its accessor carry the same DispId. Because only a getter is declared, no
      /// put slot exists for this member in the vtable layout.
      /// </summary>
      [DispId(1745027109)]
      Administration Administration
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027109)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// With no MarshalAs, bool in COM interop defaults to VARIANT_BOOL, where true is -1 and
      /// false is 0; any nonzero result reads as true.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809403)]
      bool CanClear();

      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809404)]
      void Clear();

      /// <summary>
      /// The managed string is copied into a temporary BSTR for the call and freed afterwards; a
      /// null string is sent as a null BSTR.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809405)]
      void Load([In, MarshalAs(UnmanagedType.BStr)] string OrderID);

      /// <summary>
      /// No PreserveSig is set, so a failing HRESULT from this call is thrown as an exception
      /// instead of being returned.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809406)]
      void Save();

      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809407)]
      void Delete();

      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809408)]
      void Undo();

      /// <summary>
      /// IsNew, IsDeleted, IsChanged and IsValid are read-only flags with no setter slot, so
      /// callers cannot assign them from managed code.
      /// </summary>
      [DispId(1745027108)]
      bool IsNew
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027108)]
         get;
      }

      [DispId(1745027107)]
      bool IsDeleted
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027107)]
         get;
      }

      [DispId(1745027106)]
      bool IsChanged
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027106)]
         get;
      }

      [DispId(1745027105)]
      bool IsValid
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027105)]
         get;
      }

      /// <summary>
      /// The returned BSTR is converted to a managed string and freed by the marshaler; a null BSTR
      /// comes back as null.
      /// </summary>
      [DispId(1745027104)]
      string BrokenRules
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027104)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }

      [DispId(1745027103)]
      OrderLines OrderLines
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027103)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// Each TextList property in this interface is get-only, while the singular ID properties of
      /// the same stem, such as CurrencyID, have both get and put.
      /// </summary>
      [DispId(1745027102)]
      TextList CurrencyIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027102)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027101)]
      string CurrencyID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027101)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027101)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027100)]
      TextList PaymentConditionIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027100)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027099)]
      TextList DeliveryConditionIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027099)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027098)]
      TextList VatScenarioIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027098)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027097)]
      TextList CostUnitIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027097)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027096)]
      TextList CostCentreIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027096)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027095)]
      TextList CollectiveInvoiceSystemIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027095)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027094)]
      Customer Customer
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027094)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027093)]
      string OrderID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// DateTime crosses COM as an OLE Automation DATE, a double counting days with the time as a
      /// fraction, so 0.5 past a day marks noon. DateTimeKind is not carried across.
      /// </summary>
      [DispId(1745027092)]
      DateTime OrderDate
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)]
         [param: In]
         set;
      }

      [DispId(1745027091)]
      string PaymentConditionID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027090)]
      string DeliveryConditionID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// The enum crosses as its underlying integer value, so a value outside the declared members
      /// is passed through unchanged.
      /// </summary>
      [DispId(1745027089)]
      ExtChargeVatTypes ChargeVatType
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)]
         [param: In]
         set;
      }

      [DispId(1745027088)]
      string VatScenarioID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027087)]
      string CostUnitID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027086)]
      string CostCentreID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027085)]
      string Reference
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// Discount is an 8-byte floating-point value passed as is, with no managed range check.
      /// </summary>
      [DispId(1745027084)]
      double Discount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)]
         [param: In]
         set;
      }

      [DispId(1745027083)]
      string InvoiceAddress
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// COM CURRENCY is a 64-bit integer scaled by 10000, so a raw value of 125000 reads as 12.5m;
      /// results are exact to four decimal places.
      /// </summary>
      [DispId(1745027082)]
      decimal CreditSqueeze
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027081)]
      string DeliveryAddress
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027080)]
      bool Blocked
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)]
         [param: In]
         set;
      }

      [DispId(1745027079)]
      decimal TotalGoodsAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      /// <summary>
      /// These are explicit SpecialName methods, not a C# property, so callers invoke them by name.
      /// The setter passes the BSTR by reference in and out, which means the caller's variable may
      /// hold a different string after the call. The getter below shares this DispId.
      /// CollectiveInvoiceSystemID_ByVal further down offers a by-value setter under its own
      /// DispId.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027078)]
      void set_CollectiveInvoiceSystemID([In, Out, MarshalAs(UnmanagedType.BStr)] ref string value);

      [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027078)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string get_CollectiveInvoiceSystemID();

      [DispId(1745027077)]
      decimal TotalDiscountAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027076)]
      decimal TotalCreditSqeezeAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027075)]
      decimal TotalVatAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      [DispId(1745027074)]
      decimal TotalOrderAmount
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
      }

      /// <summary>
      /// Like the CollectiveInvoiceSystemID pair, OrderType is exposed as a ref setter plus a
      /// getter under one DispId. The enum is passed by reference, so the caller's variable can be
      /// overwritten. OrderType_ByVal is the by-value alternative.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027073)]
      void set_OrderType([In, Out] ref OrderTypes value);

      [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(1745027073)]
      OrderTypes get_OrderType();

      /// <summary>
      /// XML is a read-write BSTR property. Both accessors marshal through a temporary BSTR, and
      /// null maps to a null BSTR.
      /// </summary>
      [DispId(1745027072)]
      string XML
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// DispIds from here on do not continue the descending run used above. Only declaration order
      /// fixes vtable slots; DispIds matter only for late binding, so they need not be sequential.
      /// </summary>
      [DispId(1745027137)]
      OrderStates OrderState
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027137)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027137)]
         [param: In]
         set;
      }

      /// <summary>
      /// AccountManagerID is a read-write BSTR, and AccountManagerIDs below is its get-only
      /// TextList counterpart.
      /// </summary>
      [DispId(1745027139)]
      string AccountManagerID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027139)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027139)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027138)]
      TextList AccountManagerIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027138)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// This is a set-only property, so reading it from C# is a compile error. The value is passed
      /// in by value, unlike the ref setter declared earlier.
      /// </summary>
      [DispId(1745027141)]
      string CollectiveInvoiceSystemID_ByVal
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027141)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// OrderType_ByVal is set-only and passes the enum in by value, so the caller's variable is
      /// never overwritten.
      /// </summary>
      [DispId(1745027140)]
      OrderTypes OrderType_ByVal
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027140)]
         [param: In]
         set;
      }

      /// <summary>
      /// The returned BSTR is converted to a managed string and freed by the marshaler. Failure
      /// surfaces as an exception, as with Save.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809432)]
      [return: MarshalAs(UnmanagedType.BStr)]
      string SaveAndReturnKey();

      [DispId(1745027161)]
      string ProjectKey
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027161)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
      }

      /// <summary>
      /// The bool result is marshaled as VARIANT_BOOL, like CanClear.
      /// </summary>
      [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809464)]
      bool CalcOrderSurcharge();

      [DispId(1745027165)]
      string OrderSurchargeVatCodeKey
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027165)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027164)]
      string OrderSurchargeVatCodeID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027164)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027163)]
      TextList VatCodeIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027163)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      /// <summary>
      /// On set, the decimal is converted to CURRENCY and rounded to four places, so 1.23456m
      /// arrives as 1.2346. A value outside the CURRENCY range makes the conversion fail with an
      /// exception before the COM call is made.
      /// </summary>
      [DispId(1745027162)]
      decimal OrderSurcharge
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)]
         [return: MarshalAs(UnmanagedType.Currency)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027162)]
         [param: In, MarshalAs(UnmanagedType.Currency)]
         set;
      }

      /// <summary>
      /// CustomerPersonIDs is a get-only TextList. CustomerPersonID and CustomerPersonKey below are
      /// separate read-write BSTR properties with their own DispIds.
      /// </summary>
      [DispId(1745027198)]
      TextList CustomerPersonIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027198)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027197)]
      string CustomerPersonID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027197)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027197)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027196)]
      string CustomerPersonKey
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027196)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027196)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// SalesEmployeeKey and SalesEmployeeID are independent read-write BSTR members.
      /// SalesEmployeeIDs between them is get-only.
      /// </summary>
      [DispId(1745027195)]
      string SalesEmployeeKey
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027195)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027195)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      [DispId(1745027194)]
      TextList SalesEmployeeIDs
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027194)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027193)]
      string SalesEmployeeID
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027193)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027193)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }

      /// <summary>
      /// IsValidForInvoicing is a get-only VARIANT_BOOL flag, while InvoiceOrder below can be both
      /// read and written.
      /// </summary>
      [DispId(1745027201)]
      bool IsValidForInvoicing
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027201)]
         get;
      }

      [DispId(1745027200)]
      bool InvoiceOrder
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027200)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027200)]
         [param: In]
         set;
      }

      /// <summary>
      /// The returned interface pointer is wrapped in a runtime callable wrapper typed as
      /// OrderProcessData.
      /// </summary>
      [DispId(1745027199)]
      OrderProcessData OrderProcessData
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027199)]
         [return: MarshalAs(UnmanagedType.Interface)]
         get;
      }

      [DispId(1745027205)]
      bool AutoUnmatchToPurchase
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027205)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027205)]
         [param: In]
         set;
      }

      /// <summary>
      /// MatchedToPurchase has no setter, whereas AutoUnmatchToPurchase above is read-write.
      /// </summary>
      [DispId(1745027204)]
      bool MatchedToPurchase
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027204)]
         get;
      }

      [DispId(1745027203)]
      bool AutoCheckFiat
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027203)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027203)]
         [param: In]
         set;
      }

      /// <summary>
      /// ApprovedBy is a read-write BSTR; null maps to a null BSTR in both directions.
      /// </summary>
      [DispId(1745027202)]
      string ApprovedBy
      {
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027202)]
         [return: MarshalAs(UnmanagedType.BStr)]
         get;
         [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027202)]
         [param: In, MarshalAs(UnmanagedType.BStr)]
         set;
      }
   }

}
