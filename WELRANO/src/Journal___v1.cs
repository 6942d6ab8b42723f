/*
 * Declares the managed view of a COM journal object, so .NET code can call into it through a
 * runtime-callable wrapper. Every member is implemented by the COM object; the attributes only
 * describe how arguments and results are marshaled. Strings cross as BSTRs, object results as
 * interface pointers, and money amounts as COM CURRENCY. The interface has two kinds of member: a
 * journal record with load, save, delete and undo operations and editable fields, and factory
 * methods that create transaction objects for the journal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO {
    /// <summary>
    /// The GUID must equal the interface ID the COM server registers, or the cast from the COM
    /// object to this interface fails. No ComInterfaceType is given, so the interface is treated as
    /// dual and its vtable slots follow declaration order. Reordering, inserting or removing
    /// members here shifts every later slot and makes calls land on the wrong native method.
    /// </summary>
    [Guid("47E73685-3EEA-11D5-8400-00A0C9CA15AD")]
    [TypeLibType((short)16)]
    [ComImport]
    public interface Journal___v1 {
        [DispId(1745027102)]
        TextList AccountIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Accepts an Administration object from the caller, who supplies it as a COM interface
        /// pointer; the Administration property below only reads one back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [DispId(1745027096)]
        Administration Administration {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        void Clear();

        /// <summary>
        /// JournalID is passed by reference ([In][Out]), so the COM side can write a value back
        /// into the caller's variable. C# only allows a local or field here, not a literal or
        /// property; Load_ByVal is the by-value variant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809402)]
        void Load([In][Out][MarshalAs(UnmanagedType.BStr)] ref string JournalID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809403)]
        void Save();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809404)]
        void Delete();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809405)]
        void Undo();

        [DispId(1745027095)]
        string Database {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Only getters are declared for this and the following state flags, so callers cannot set
        /// them through this interface.
        /// </summary>
        [DispId(1745027094)]
        short FiscalYear {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
        }

        [DispId(1745027093)]
        bool IsNew {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
        }

        [DispId(1745027092)]
        bool IsDeleted {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
        }

        [DispId(1745027091)]
        bool IsChanged {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
        }

        [DispId(1745027090)]
        bool IsValid {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
        }

        /// <summary>
        /// Returned as a single BSTR rather than a list.
        /// </summary>
        [DispId(1745027089)]
        string BrokenRules {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027088)]
        TextList CurrencyIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027087)]
        TextList SequenceIDs {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Getter and setter share one DispId, which is how COM pairs them into a single property
        /// for late-bound callers.
        /// </summary>
        [DispId(1745027086)]
        string JournalID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027086)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027085)]
        string Description {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027085)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027084)]
        JournalTypes JournalType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            set;
        }

        /// <summary>
        /// Typed as TriState rather than bool, so it can hold more states than a plain flag.
        /// </summary>
        [DispId(1745027083)]
        TriState OpeningBalanceJournal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            set;
        }

        [DispId(1745027082)]
        string AccountID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027082)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027081)]
        string CurrencyID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027081)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Both counters are read-write, so a caller can overwrite them directly;
        /// TransactionIDInUse and GetHighestTransactionID below give a way to check a value against
        /// existing transactions first.
        /// </summary>
        [DispId(1745027080)]
        int NextTransactionID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }

        [DispId(1745027079)]
        int NextTransactionLineID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            set;
        }

        [DispId(1745027078)]
        short OpeningBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }

        [DispId(1745027077)]
        short YearBalance {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        [DispId(1745027076)]
        string SequenceID {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027076)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        [DispId(1745027075)]
        SalesInvoiceTypes SalesInvoiceType {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            set;
        }

        [DispId(1745027074)]
        TriState ExportToClient {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }

        /// <summary>
        /// Declared as explicit get_/set_ methods with SpecialName because the setter takes its
        /// argument by reference. A C# property setter cannot take a ref parameter, so callers must
        /// call these methods directly and pass a variable.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        int get_PageNumberDay();

        /// <summary>
        /// The int is passed [In][Out] by ref, so the COM side may change the caller's variable
        /// after the call. PageNumberDay_ByVal offers a by-value setter under its own DispId.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        void set_PageNumberDay([In][Out] ref int p0);

        /// <summary>
        /// Uses the same by-ref accessor pattern as the PageNumberDay pair above.
        /// </summary>
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        int get_PageNumberPeriod();

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        void set_PageNumberPeriod([In][Out] ref int p0);

        /// <summary>
        /// Read-write as one BSTR.
        /// </summary>
        [DispId(1745027136)]
        string XML {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027136)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027136)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Marshaled as COM CURRENCY, a 64-bit integer scaled by 10,000. A value of 12.3456 crosses
        /// as 123456, and digits beyond four decimal places cannot be represented. The short-typed
        /// OpeningBalance above uses a different type and DispId.
        /// </summary>
        [DispId(1745027140)]
        decimal OpeningBalance2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027140)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// Uses the same CURRENCY marshaling as OpeningBalance2, four fixed decimal places.
        /// </summary>
        [DispId(1745027139)]
        decimal YearBalance2 {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027139)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// Returns a new COM object as an interface pointer. The wrapper holds a reference to it
        /// until the garbage collector or Marshal.ReleaseComObject releases it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809448)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinTrans NewFinTrans();

        /// <summary>
        /// Same operation name as Load, but JournalID is a plain [In] string, so literals and
        /// property values can be passed and nothing is written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809489)]
        void Load_ByVal([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

        /// <summary>
        /// Write-only: only a setter is declared, taking the value by value under a DispId distinct
        /// from set_PageNumberDay.
        /// </summary>
        [DispId(1745027178)]
        int PageNumberDay_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027178)]
            [param: In]
            set;
        }

        /// <summary>
        /// Write-only by-value counterpart beside the by-ref set_PageNumberPeriod.
        /// </summary>
        [DispId(1745027177)]
        int PageNumberPeriod_ByVal {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027177)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes the ID by value and reports a yes/no answer; it does not change NextTransactionID.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809528)]
        bool TransactionIDInUse([In] int FindTransactionID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809529)]
        int GetHighestTransactionID();

        [DispId(1745027260)]
        string SequenceKey {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027260)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Each of these factory methods returns its new object as a COM interface pointer; the two
        /// project variants also require a BSTR ProjectKey.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809567)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedTrans NewProductsReceivedTrans();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809602)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);

        /// <summary>
        /// Takes JournalID by value, unlike Load, so nothing is written back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809603)]
        bool Exists([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809638)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutTrans NewProjectMutTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }
}
