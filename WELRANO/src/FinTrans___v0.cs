/*
 * Declares a COM interface through which managed code reaches a transaction object implemented
 * outside the runtime. Every accessor and method is a runtime stub that forwards the call through
 * COM interop, so no managed logic runs here. Strings cross as BSTRs, amounts as COM currency,
 * dates as COM dates and child objects as wrapped interface pointers.
 */
namespace WELRANO
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// The Guid is the interface identifier requested from the COM object when casting to this type.
  /// If the object does not support it, the cast fails with InvalidCastException. FHidden only
  /// hides the interface from type-library browsers.
  /// </summary>
  [Guid("D346EEDF-89DE-44CC-A2C6-A76E8C05CFD1")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComImport]
  public interface FinTrans___v0
  {
    /// <summary>
    /// The getter and setter carry the property's DispId, so late-bound callers reach both through
    /// one identifier. [param: In] marshals the new value in one direction only.
    /// </summary>
    [DispId(1745027092)]
    bool AutoBalance { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027092)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027092)] [param: In] set; }

    [DispId(1745027091)]
    bool AutoRefreshJournalEntry { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027091)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027091)] [param: In] set; }

    [DispId(1745027090)]
    bool AutoRefreshFteVatDeclaration { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027090)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027090)] [param: In] set; }

    [DispId(1745027089)]
    bool EventsEnabled { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027089)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027089)] [param: In] set; }

    /// <summary>
    /// Get-only properties have no setter stub, so assigning them is a compile error rather than a
    /// COM failure.
    /// </summary>
    [DispId(1745027088)]
    bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027088)] get; }

    [DispId(1745027087)]
    int FiscalYear { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] get; }

    /// <summary>
    /// The marshaller copies the returned BSTR into a managed string and frees it, leaving the
    /// caller nothing to release.
    /// </summary>
    [DispId(1745027086)]
    string Journal { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027086)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1745027085)]
    string JournalKey { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027085)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1745027084)]
    int JournalTransaction { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027084)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027084)] [param: In] set; }

    [DispId(1745027083)]
    string BrokenRules { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027083)] [return: MarshalAs(UnmanagedType.BStr)] get; }

    [DispId(1745027082)]
    int PeriodNumber { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027082)] [param: In] set; }

    /// <summary>
    /// With no MarshalAs, the DateTime crosses as an OLE Automation date, which is a fractional-day
    /// double, so very fine tick values may be rounded.
    /// </summary>
    [DispId(1745027081)]
    DateTime TransactionDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [param: In] set; }

    [DispId(1745027080)]
    string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Currency marshalling scales the value into a 64-bit integer by 10,000, so the returned
    /// decimal never has more than four decimal places.
    /// </summary>
    [DispId(1745027079)]
    Decimal TotalDebetAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027078)]
    Decimal TotalCreditAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027077)]
    Decimal TotalBalanceAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027076)]
    FinTransEntries FinTransEntries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027076)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027075)]
    FteBasicEntries FteBasicEntries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027075)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027074)]
    FteCustomerEntries FteCustomerEntries { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027073)]
    JournalEntry JournalEntry { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027072)]
    FteVatDeclaration FteVatDeclaration { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// PreserveSig is not set, so a failing HRESULT from the COM object is thrown as an exception,
    /// usually a COMException, instead of being returned.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809372)]
    void SyncPeriod();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809373)]
    void RefreshJournalEntry();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809374)]
    void RefreshFteVatDeclaration();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809375)]
    void Save();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809386)]
    void PrepareForSubAdminUse();

    /// <summary>
    /// On a dual interface, vtable slots follow declaration order. These two members must stay
    /// after the methods even though their DispIds break the sequence above.
    /// </summary>
    [DispId(1745027115)]
    bool PreventEdits { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027115)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027115)] [param: In] set; }

    /// <summary>
    /// The setter converts to COM currency, so 1234.56789 is sent as 1234.5679. A value beyond
    /// roughly ±922 trillion cannot be converted and raises an overflow error before reaching the
    /// object.
    /// </summary>
    [DispId(1745027116)]
    Decimal PreviousBalance { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027116)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027116)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
  }
}
