/*
 * Declares a COM interface with the same members, DispIds and marshalling as FinTrans___v0 but a
 * different interface identifier, so a COM object exposing either one can be driven the same way.
 * All calls are forwarded by runtime stubs to the native object. The declaration order and DispId
 * values must match that object exactly.
 */
namespace WELRANO
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This Guid decides whether a cast to FinTrans___v1 succeeds. It is checked independently of
  /// FinTrans___v0, so an object may support one interface and not the other.
  /// </summary>
  [Guid("7F7A6B04-031B-4BEF-A403-F0E0F7990245")]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ComImport]
  public interface FinTrans___v1
  {
    /// <summary>
    /// Boolean values cross as COM VARIANT_BOOL, where true is all bits set, rather than a one-byte
    /// flag. The marshaller converts in both directions.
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
    /// Read-only here: only a getter stub exists, so any change to this value must come from the
    /// COM object itself.
    /// </summary>
    [DispId(1745027088)]
    bool IsValid { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027088)] get; }

    [DispId(1745027087)]
    int FiscalYear { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027087)] get; }

    /// <summary>
    /// The marshaller frees the returned BSTR after copying it, so the managed string is
    /// independent of native memory.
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
    /// Values cross as OLE Automation dates, so a DateTime with sub-millisecond ticks may come back
    /// slightly different from what was set.
    /// </summary>
    [DispId(1745027081)]
    DateTime TransactionDate { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027081)] [param: In] set; }

    [DispId(1745027080)]
    string Description { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027080)] [param: In] [param: MarshalAs(UnmanagedType.BStr)] set; }

    /// <summary>
    /// Returned as COM currency, so the amounts hold at most four decimal places. For example, 10.5
    /// arrives as 10.5000 in value.
    /// </summary>
    [DispId(1745027079)]
    Decimal TotalDebetAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027079)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027078)]
    Decimal TotalCreditAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027078)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    [DispId(1745027077)]
    Decimal TotalBalanceAmount { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027077)] [return: MarshalAs(UnmanagedType.Currency)] get; }

    /// <summary>
    /// Each call wraps the returned interface pointer in a runtime callable wrapper that keeps the
    /// native child object alive while it is referenced.
    /// </summary>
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
    /// These methods take no arguments and return nothing. Errors surface only as exceptions raised
    /// from the failing HRESULT.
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

    /// <summary>
    /// Like the other methods, this is dispatched through the vtable slot fixed by its position in
    /// this declaration.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809375)]
    void Save();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(1610809386)]
    void PrepareForSubAdminUse();

    /// <summary>
    /// Kept after the methods because inserting members earlier would shift every later vtable slot
    /// and misroute calls.
    /// </summary>
    [DispId(1745027115)]
    bool PreventEdits { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027115)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027115)] [param: In] set; }

    /// <summary>
    /// The setter rounds to four decimal places during currency conversion, so 99.12345 is sent as
    /// 99.1235.
    /// </summary>
    [DispId(1745027116)]
    Decimal PreviousBalance { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027116)] [return: MarshalAs(UnmanagedType.Currency)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027116)] [param: In] [param: MarshalAs(UnmanagedType.Currency)] set; }
  }
}
