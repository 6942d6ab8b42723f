/*
 * Declares the managed view of a COM account interface so .NET code can call an object implemented
 * outside the runtime. Each member forwards its call to that native object: strings travel as
 * BSTRs, money values as OLE currency, and related objects as interface pointers. Because no
 * InterfaceType attribute is given, the interface is treated as dual and calls go through its
 * vtable. The declaration order of the members, not their names, therefore decides which native
 * slot each call reaches. An Administration is passed in through Connect and can be read back; the
 * other members are parameterless methods plus properties, several of them read-only.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    /// The GUID is the interface ID requested by QueryInterface when a COM wrapper is cast to this
    /// type, so the cast throws InvalidCastException if the native object does not expose it.
    /// FHidden only hides the interface from type-library browsers and does not affect calls. Do
    /// not insert, remove or reorder members: a shifted vtable slot makes a call silently run a
    /// different native method.
    /// </summary>
    [Guid("47E73700-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComImport()]
    public interface Account___v1 {
        
        /// <summary>
        /// The Administration argument is passed as an interface pointer. A managed object given
        /// here must be COM-visible or a COM wrapper, so that it can be marshalled as an interface.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Connect([In()] [MarshalAs(UnmanagedType.Interface)] Administration Administration);
        
        /// <summary>
        /// Read-only from .NET. The returned interface pointer is wrapped for managed use, and a
        /// null native pointer comes back as null.
        /// </summary>
        [DispId(1745027101)]
        Administration Administration {
            [DispId(1745027101)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1610809387)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        
        /// <summary>
        /// The ID is marshalled in both directions as a BSTR. The native side can replace it, so
        /// the caller's variable may hold a different string after the call. The argument must be
        /// an assignable variable; use Load_ByVal when only a one-way value is available.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string AccountID);
        
        [DispId(1610809389)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Delete();
        
        [DispId(1610809391)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Undo();
        
        /// <summary>
        /// Get-only, so this string can be read but not assigned from managed code.
        /// </summary>
        [DispId(1745027100)]
        string Database {
            [DispId(1745027100)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A 16-bit value, so it can only hold years between -32768 and 32767.
        /// </summary>
        [DispId(1745027099)]
        short FiscalYear {
            [DispId(1745027099)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This and the next three flags are get-only. A bool in a COM interface is marshalled as
        /// VARIANT_BOOL, so any non-zero native value reads as true.
        /// </summary>
        [DispId(1745027098)]
        bool IsNew {
            [DispId(1745027098)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027097)]
        bool IsDeleted {
            [DispId(1745027097)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027096)]
        bool IsChanged {
            [DispId(1745027096)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027095)]
        bool IsValid {
            [DispId(1745027095)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Returned as a single BSTR and exposed only as a string. Any splitting into individual
        /// entries is left to the caller.
        /// </summary>
        [DispId(1745027094)]
        string BrokenRules {
            [DispId(1745027094)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Read-only reference to a TextList interface object. The setter-less declaration means
        /// the list object itself cannot be swapped from managed code through this property.
        /// </summary>
        [DispId(1745027093)]
        TextList VatCodeIDs {
            [DispId(1745027093)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The getter and setter share one DispId because COM models a property as a get/put pair
        /// under the same dispatch ID. Assigning null passes a null BSTR to the native setter.
        /// </summary>
        [DispId(1745027092)]
        string AccountID {
            [DispId(1745027092)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027092)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027091)]
        string ShortName {
            [DispId(1745027091)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027091)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027090)]
        string Description {
            [DispId(1745027090)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027090)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The enum is marshalled as its underlying integer. A native value with no matching
        /// AccountTypes member still arrives as a plain numeric cast, without error.
        /// </summary>
        [DispId(1745027089)]
        AccountTypes AccountType {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read/write flag marshalled as VARIANT_BOOL in both directions.
        /// </summary>
        [DispId(1745027088)]
        bool SpecifyCostCentre {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1745027087)]
        bool SpecifyCostUnit {
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027087)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Like AccountType, BudgetType crosses as its underlying integer, so unlisted numeric
        /// values pass through unchanged either way.
        /// </summary>
        [DispId(1745027086)]
        BudgetTypes BudgetType {
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027086)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        [DispId(1745027085)]
        bool Blocked {
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027085)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Read/write 16-bit value. Managed values outside the short range cannot be assigned
        /// without an explicit cast that truncates.
        /// </summary>
        [DispId(1745027084)]
        short SubTotalLevel {
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027084)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Currency is a 64-bit integer scaled by 10,000. For example, 12.5 travels as 125000, and
        /// 12.34567 loses digits past the fourth decimal. A decimal beyond roughly ±922 trillion
        /// cannot be converted and raises OverflowException during marshalling.
        /// </summary>
        [DispId(1745027083)]
        decimal PercNotDeductable {
            [DispId(1745027083)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027083)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        /// <summary>
        /// This code and VatCodeKey at 439 are separate string properties with separate dispatch
        /// IDs. The interface declares no link between them.
        /// </summary>
        [DispId(1745027082)]
        string VatCodeID {
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027082)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// VatType is marshalled as its underlying enum integer in both directions, like the other
        /// enum properties.
        /// </summary>
        [DispId(1745027081)]
        VatTypes VatType {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Same currency marshalling as PercNotDeductable: four decimal places, with overflow on
        /// very large magnitudes.
        /// </summary>
        [DispId(1745027080)]
        decimal PercVatNotDeductable {
            [DispId(1745027080)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Currency)]
            set;
        }
        
        [DispId(1745027079)]
        string Hints {
            [DispId(1745027079)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// This and LineNumber are get-only 32-bit integers.
        /// </summary>
        [DispId(1745027078)]
        int PageNumber {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027077)]
        int LineNumber {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// This balance and the three totals below are get-only currency values. On the way back
        /// they convert exactly to decimal, because any Currency value fits in a decimal.
        /// </summary>
        [DispId(1745027076)]
        decimal StartBalance {
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027075)]
        decimal CurrentBalance {
            [DispId(1745027075)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027074)]
        decimal CurrentTotalDebit {
            [DispId(1745027074)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027073)]
        decimal CurrentTotalCredit {
            [DispId(1745027073)]
            [return: MarshalAs(UnmanagedType.Currency)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// A free-form string property. The interface places no restriction on its contents.
        /// </summary>
        [DispId(1745027072)]
        string DebitOrCreditPreference {
            [DispId(1745027072)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// A read/write BSTR property. Its dispatch ID sits apart from the preceding ones, but the
        /// vtable position still follows its place in this declaration.
        /// </summary>
        [DispId(1745027122)]
        string XML {
            [DispId(1745027122)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027122)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only reference to a CustomFields interface object, wrapped for managed use when
        /// returned.
        /// </summary>
        [DispId(1745027123)]
        CustomFields CustomFields {
            [DispId(1745027123)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Sends the ID in one direction only, so the caller's string is never replaced, unlike
        /// Load above.
        /// </summary>
        [DispId(1610809411)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load_ByVal([In()] [MarshalAs(UnmanagedType.BStr)] string AccountID);
        
        /// <summary>
        /// A read/write flag, marshalled as VARIANT_BOOL.
        /// </summary>
        [DispId(1745027140)]
        bool IsProjectAccount {
            [DispId(1745027140)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027140)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Takes the ID by value and returns a VARIANT_BOOL converted to bool. It can be called
        /// with a literal, since nothing is written back.
        /// </summary>
        [DispId(1610809431)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Exists([In()] [MarshalAs(UnmanagedType.BStr)] string AccountID);
        
        /// <summary>
        /// This key and the ID at 392 are two independent read/write strings, each with its own
        /// DispId.
        /// </summary>
        [DispId(1745027165)]
        string DefaultCostCentreKey {
            [DispId(1745027165)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027165)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList reference, declared the same way as VatCodeIDs and CostUnitIDs.
        /// </summary>
        [DispId(1745027164)]
        TextList CostCentreIDs {
            [DispId(1745027164)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027163)]
        string DefaultCostCentreID {
            [DispId(1745027163)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027163)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// As with the cost-centre members, the key and the ID at 426 are separate string
        /// properties.
        /// </summary>
        [DispId(1745027162)]
        string DefaultCostUnitKey {
            [DispId(1745027162)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027162)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Get-only TextList reference that is wrapped on return and is null if the native side
        /// returns no object.
        /// </summary>
        [DispId(1745027161)]
        TextList CostUnitIDs {
            [DispId(1745027161)]
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(1745027160)]
        string DefaultCostUnitID {
            [DispId(1745027160)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027160)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        [DispId(1745027168)]
        string VatCodeKey {
            [DispId(1745027168)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027168)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// The last vtable slot. A new member added to the native interface belongs after this one,
        /// so that earlier slots keep their positions.
        /// </summary>
        [DispId(1745027171)]
        bool Condensed {
            [DispId(1745027171)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027171)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }
}
