/*
 * Declares managed views of COM dispatch interfaces whose void members report changes on objects:
 * parameterless state changes, additions, changes and deletions identified by an int position, a
 * changed line number, and LoseEditsOk calls that carry a bool both ways. Each interface has a
 * matching set of delegates, one per member, with the same parameter list. The interfaces hold no
 * implementation and no shared state. Each one is tied to its COM counterpart only by its Guid and
 * by the DispId of each member. Because of this, renaming or reordering members has no effect on
 * binding, but changing either number breaks it.
 */
namespace WELRANO {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType 2 is ComInterfaceType.InterfaceIsIDispatch, so members are reached through
    /// IDispatch::Invoke by DispId, not by vtable slot. TypeLibType 0x1090 combines the
    /// FDispatchable, FNonExtensible and FHidden flags. The Guid is the interface identifier the
    /// COM side looks for, so it must match it exactly.
    /// </summary>
    [ComImport, Guid("47E7371A-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __DeliveryCondition {

        /// <summary>
        /// DispId 1 is the number the COM caller uses to reach this member. Since dispatch goes by
        /// this number and not by position, moving the declaration leaves calls intact, but
        /// renumbering it redirects them.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();

        /// <summary>
        /// [In, Out] with ref marshals the bool to the handler and back again, so the COM caller
        /// sees any value the handler writes. Declared [In] only, that write would be discarded on
        /// return.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoseEditsOk([In, Out] ref bool Cancel);
    }

    /// <summary>
    /// ComVisible(false) keeps this delegate out of what COM sees. Its empty parameter list matches
    /// ChangedState above, so any parameterless void method can be wrapped by it.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DeliveryCondition_ChangedStateEventHandler();

    /// <summary>
    /// This delegate keeps the ref on Cancel, so a handler bound through it can change the value
    /// just as a direct implementation of LoseEditsOk could.
    /// </summary>
    [ComVisible(false)]
    public delegate void __DeliveryCondition_LoseEditsOkEventHandler([In, Out] ref bool Cancel);

    /// <summary>
    /// This interface has a single member that takes no arguments, so the call itself carries no
    /// detail about what changed.
    /// </summary>
    [ComImport, InterfaceType(((short)(2))), Guid("79B9CFF0-1AD9-4B15-A6D4-20DE6669276A"), TypeLibType(((short)(0x1090)))]
    public interface __DocumentManagement {

        /// <summary>
        /// DispIds are only unique within one interface. The 1 here and the 1 in
        /// __DeliveryCondition name different members.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void AdministrationChanged();
    }

    [ComVisible(false)]
    public delegate void __DocumentManagement_AdministrationChangedEventHandler();

    /// <summary>
    /// StateChanged sits at DispId 1 here, but at DispId 4 in __FinTransEntries. The member name
    /// does not set the dispatch number; each interface fixes its own.
    /// </summary>
    [ComImport, Guid("E0D2019E-B3CE-4EE9-9810-77C298D8A16C"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FinTrans {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    /// <summary>
    /// This interface reports changes by position: added, changed and deleted each pass an int
    /// Index, and a separate parameterless StateChanged comes last.
    /// </summary>
    [ComImport, Guid("EDFCCC0B-1867-4CCC-8C8B-A8D791299865"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FinTransEntries {

        /// <summary>
        /// Index is marked [In] and passed by value, so nothing a handler does to it reaches the
        /// caller. The declaration does not settle whether counting starts at 0 or 1.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryAdded([In] int Index);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryChanged([In] int Index);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryDeleted([In] int Index);

        /// <summary>
        /// This member uses DispId 4 after the three indexed members. An implementation has to
        /// answer to 4 here, not to 1 as in __FinTrans.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    /// <summary>
    /// The added, changed and deleted delegates below share the signature (int) but are distinct C#
    /// types. An instance of one cannot be assigned to a variable of another without wrapping it.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FinTransEntries_EntryAddedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FinTransEntries_EntryChangedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FinTransEntries_EntryDeletedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FinTransEntries_StateChangedEventHandler();

    [ComVisible(false)]
    public delegate void __FinTrans_StateChangedEventHandler();

    /// <summary>
    /// This interface repeats ChangedState at 1 and LoseEditsOk at 2, as __FinancialTransactionLine
    /// does, and adds FiscalYearChanged at 3.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), Guid("F8160B76-3AA9-41E0-87D7-16062FCD6557"), InterfaceType(((short)(2)))]
    public interface __FinancialTransaction {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();

        /// <summary>
        /// The bool is named Continue here but Cancel in __DeliveryCondition and __Order. Both are
        /// simply marshaled both ways, so what true and false mean comes from the COM caller and
        /// has to be checked for each interface.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoseEditsOk([In, Out] ref bool Continue);

        /// <summary>
        /// FiscalYearChanged takes no arguments. A receiver gets no old or new year from this call.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void FiscalYearChanged();
    }

    /// <summary>
    /// This declares the same two members with the same DispIds as the first two of
    /// __FinancialTransaction, yet it has its own Guid, so the two are separate COM interfaces.
    /// </summary>
    [ComImport, Guid("09548C22-C228-4974-9197-1EC0E5AE5692"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FinancialTransactionLine {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __FinancialTransactionLine_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __FinancialTransactionLine_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// This interface offers only ChangedState. It does not report individual lines by index,
    /// unlike the entry interfaces that take an int Index.
    /// </summary>
    [ComImport, Guid("47E736DB-3EEA-11D5-8400-00A0C9CA15AD"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FinancialTransactionLines {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __FinancialTransactionLines_ChangedStateEventHandler();

    /// <summary>
    /// The __FinancialTransaction delegates are declared here, after those for the line types.
    /// Where a type sits in the file has no effect on binding.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FinancialTransaction_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __FinancialTransaction_FiscalYearChangedEventHandler();

    /// <summary>
    /// The ref on Continue is kept so a handler can write the value that goes back to the COM
    /// caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void __FinancialTransaction_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// This has the same four-member layout as __FinTransEntries, with DispIds 1 to 4, under a
    /// different Guid. An object implementing one is not thereby seen as implementing the other.
    /// </summary>
    [ComImport, Guid("C09F3154-DDA5-4FAC-8DC4-777C369774BC"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FteBasicEntries {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryAdded([In] int Index);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryChanged([In] int Index);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryDeleted([In] int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteBasicEntries_EntryAddedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteBasicEntries_EntryChangedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteBasicEntries_EntryDeletedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteBasicEntries_StateChangedEventHandler();

    /// <summary>
    /// This single-entry interface exposes only StateChanged; unlike its collection counterpart, it
    /// passes no index.
    /// </summary>
    [ComImport, Guid("93D6816C-144D-4C53-B327-B7C73512FB03"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FteBasicEntry {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteBasicEntry_StateChangedEventHandler();

    /// <summary>
    /// Attribute order in the brackets does not matter. Guid coming last here binds exactly as it
    /// does when listed second.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), InterfaceType(((short)(2))), Guid("09F0C41C-9C11-46CF-BFB8-09FCB23C874D")]
    public interface __FteCustomerEntries {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryAdded([In] int Index);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryChanged([In] int Index);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryDeleted([In] int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteCustomerEntries_EntryAddedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerEntries_EntryChangedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerEntries_EntryDeletedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerEntries_StateChangedEventHandler();

    [ComImport, Guid("E5CD74C4-327A-4641-BCA2-7F98C55F244D"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __FteCustomerEntry {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteCustomerEntry_StateChangedEventHandler();

    /// <summary>
    /// This interface has the same one-member shape as __FteCustomerEntry but its own Guid, so
    /// handlers for the two are not interchangeable at the COM level.
    /// </summary>
    [ComImport, Guid("8EC34BB3-0859-4671-9D60-D955443B8C46"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __FteCustomerPayment {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteCustomerPayment_StateChangedEventHandler();

    /// <summary>
    /// Payments use PaymentAdded, PaymentChanged and PaymentDeleted instead of the Entry names.
    /// Only the DispIds 1 to 3 matter to the caller, so the names are free to differ.
    /// </summary>
    [ComImport, InterfaceType(((short)(2))), TypeLibType(((short)(0x1090))), Guid("E6A3F49A-1091-4F1F-B02F-8F062DE873AD")]
    public interface __FteCustomerPayments {

        /// <summary>
        /// The int names a position in the payment collection. Like the other Index parameters, it
        /// is input-only.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PaymentAdded([In] int Index);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PaymentChanged([In] int Index);

        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PaymentDeleted([In] int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteCustomerPayments_PaymentAddedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerPayments_PaymentChangedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerPayments_PaymentDeletedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteCustomerPayments_StateChangedEventHandler();

    /// <summary>
    /// This one-member dispinterface follows the StateChanged-at-1 pattern shared by the
    /// single-item Fte interfaces.
    /// </summary>
    [ComImport, InterfaceType(((short)(2))), TypeLibType(((short)(0x1090))), Guid("271FB17C-6B4D-4B89-9E62-FD0EFFD2D9E6")]
    public interface __FteVatDeclaration {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteVatDeclaration_StateChangedEventHandler();

    /// <summary>
    /// Entries for this collection are reported with the same add, change, delete and state layout
    /// used by the other Fte collections.
    /// </summary>
    [ComImport, InterfaceType(((short)(2))), Guid("8D63CEC2-FF76-4785-B074-282AB03A3D0D"), TypeLibType(((short)(0x1090)))]
    public interface __FteVatEntries {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryAdded([In] int Index);

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void EntryChanged([In] int Index);

        /// <summary>
        /// DispId is merged into the MethodImpl attribute list here. This is equivalent to the
        /// separate brackets used on the neighbouring members.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void EntryDeleted([In] int Index);

        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteVatEntries_EntryAddedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteVatEntries_EntryChangedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteVatEntries_EntryDeletedEventHandler([In] int Index);

    [ComVisible(false)]
    public delegate void __FteVatEntries_StateChangedEventHandler();

    [ComImport, Guid("DE152315-BDC7-4CF2-A176-20FD7BEACEF9"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __FteVatEntry {

        /// <summary>
        /// DispId 1 is combined with MethodImpl in one attribute list; the dispatch number is
        /// unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void StateChanged();
    }

    [ComVisible(false)]
    public delegate void __FteVatEntry_StateChangedEventHandler();

    /// <summary>
    /// Here ChangedState comes at 1 and LoseEditsOk at 2, the same pairing found in __Language,
    /// __NoteType and __FinancialTransactionLine.
    /// </summary>
    [ComImport, Guid("666FDD7E-918B-4427-8894-2E8AC9966B61"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __Journal {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ChangedState();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    /// <summary>
    /// This exposes a state notification only, at DispId 1, with no index or value passed.
    /// </summary>
    [ComImport, Guid("7BAA8ECE-8FB7-4F8F-8E5F-99AD4496ADBB"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __JournalEntry {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void StateChanged();
    }

    /// <summary>
    /// LineNumberChanged sends only the new number. A receiver that needs the previous number must
    /// keep it itself before the call arrives.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), Guid("53A7153C-7C10-4172-A66B-30361F3A39AE"), InterfaceType(((short)(2)))]
    public interface __JournalEntryLine {

        /// <summary>
        /// NewLineNumber is input-only; changing it inside a handler does not alter the caller's
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void LineNumberChanged([In] int NewLineNumber);
    }

    /// <summary>
    /// This delegate carries the int through so that a handler bound to it receives the new line
    /// number.
    /// </summary>
    [ComVisible(false)]
    public delegate void __JournalEntryLine_LineNumberChangedEventHandler([In] int NewLineNumber);

    [ComVisible(false)]
    public delegate void __JournalEntry_StateChangedEventHandler();

    [ComVisible(false)]
    public delegate void __Journal_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Journal_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// This declares LoseEditsOk with Continue, so the bool naming here matches __Journal and not
    /// __Order.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), Guid("47E73727-3EEA-11D5-8400-00A0C9CA15AD"), InterfaceType(((short)(2)))]
    public interface __Language {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ChangedState();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __Language_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Language_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    /// <summary>
    /// This interface exposes a single ChangedState at DispId 1. The collection interface __Notes
    /// declares the same single member under another Guid.
    /// </summary>
    [ComImport, Guid("66F6046D-6E8C-4332-BF4B-63DF486F5229"), TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    public interface __Note {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();
    }

    /// <summary>
    /// Unlike __Note, this interface adds LoseEditsOk at DispId 2, so a note type can be asked
    /// about unsaved edits through the bool parameter.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), InterfaceType(((short)(2))), Guid("B5BF9351-FC5D-48B2-B352-B6DE676CF943")]
    public interface __NoteType {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoseEditsOk([In, Out] ref bool Continue);
    }

    [ComVisible(false)]
    public delegate void __NoteType_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __NoteType_LoseEditsOkEventHandler([In, Out] ref bool Continue);

    [ComVisible(false)]
    public delegate void __Note_ChangedStateEventHandler();

    /// <summary>
    /// The collection here reports only a parameterless change; no positions are passed.
    /// </summary>
    [ComImport, Guid("67781EA6-2158-482D-90F6-AD0570CA673E"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __Notes {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __Notes_ChangedStateEventHandler();

    /// <summary>
    /// __Order uses Cancel, not Continue, for the bool parameter of LoseEditsOk. Code shared with
    /// the Continue interfaces must not assume the same meaning.
    /// </summary>
    [ComImport, Guid("CDA31D17-8E2C-458B-AE6F-94E5060044C3"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __Order {

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void ChangedState();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoseEditsOk([In, Out] ref bool Cancel);
    }

    /// <summary>
    /// The Guid is given in its own attribute block. This is equivalent to listing it with the
    /// other attributes.
    /// </summary>
    [ComImport, TypeLibType(((short)(0x1090))), InterfaceType(((short)(2)))]
    [Guid("D8A55409-CBD2-4667-9DC5-1E77633D58F3")]
    public interface __OrderLine {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __OrderLine_ChangedStateEventHandler();

    /// <summary>
    /// This interface has the same single ChangedState at DispId 1 as __OrderLine, but it is a
    /// separate interface because of its Guid.
    /// </summary>
    [ComImport, Guid("47E736EF-3EEA-11D5-8400-00A0C9CA15AD"), InterfaceType(((short)(2))), TypeLibType(((short)(0x1090)))]
    public interface __OrderLines {

        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangedState();
    }

    [ComVisible(false)]
    public delegate void __OrderLines_ChangedStateEventHandler();

    [ComVisible(false)]
    public delegate void __Order_ChangedStateEventHandler();

    /// <summary>
    /// This keeps ref on Cancel so the value a handler sets is marshaled back to the COM caller of
    /// __Order.LoseEditsOk.
    /// </summary>
    [ComVisible(false)]
    public delegate void __Order_LoseEditsOkEventHandler([In, Out] ref bool Cancel);
}
