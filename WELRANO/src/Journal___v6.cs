/*
 * Declares the managed view of a COM journal object so .NET code can call it through
 * runtime-callable interop. Each member forwards to the COM object, with strings passed as BSTR,
 * object references as interface pointers and the two money values as OLE CURRENCY. The New…Trans
 * methods return further COM interfaces. Several members come in pairs that differ only in how a
 * value is passed, such as Load with a ref string and Load_ByVal with a plain string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// The GUID must equal the COM interface ID. With ComImport and no InterfaceType attribute, the
    /// runtime treats the interface as dual and binds vtable slots in declaration order, so members
    /// must not be reordered, inserted or removed. FHidden marks the type as hidden in type-library
    /// browsers.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("9198242B-390B-42FE-AAF8-651034DEF457")]
    public interface Journal___v6
    {
        /// <summary>
        /// Read-only here, since only a getter is declared; the TextList arrives as a COM interface
        /// pointer.
        /// </summary>
        [DispId(1745027102)]
        TextList AccountIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027102)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Passes an Administration interface pointer into the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809400)]
        void Connect([In][MarshalAs(UnmanagedType.Interface)] Administration Administration);

        [DispId(1745027096)]
        Administration Administration
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027096)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809401)]
        void Clear();

        /// <summary>
        /// JournalID is marshaled In and Out by reference, so the COM side may replace the caller's
        /// string variable during the call. Callers holding a literal, or needing the value left
        /// untouched, can use Load_ByVal instead.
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

        /// <summary>
        /// Read-only BSTR string.
        /// </summary>
        [DispId(1745027095)]
        string Database
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027095)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// As a short, the value is limited to -32768 through 32767.
        /// </summary>
        [DispId(1745027094)]
        short FiscalYear
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027094)]
            get;
        }

        /// <summary>
        /// Interop marshals bool on COM interfaces as VARIANT_BOOL, where true is -1 and false is
        /// 0. The same applies to the other bool members.
        /// </summary>
        [DispId(1745027093)]
        bool IsNew
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027093)]
            get;
        }

        [DispId(1745027092)]
        bool IsDeleted
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027092)]
            get;
        }

        [DispId(1745027091)]
        bool IsChanged
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027091)]
            get;
        }

        [DispId(1745027090)]
        bool IsValid
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027090)]
            get;
        }

        /// <summary>
        /// Read-only string returned as a BSTR.
        /// </summary>
        [DispId(1745027089)]
        string BrokenRules
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027089)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1745027088)]
        TextList CurrencyIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027088)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1745027087)]
        TextList SequenceIDs
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027087)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Readable and writable; the setter marshals the string In as a BSTR.
        /// </summary>
        [DispId(1745027086)]
        string JournalID
        {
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
        string Description
        {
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

        /// <summary>
        /// The enum crosses the COM boundary as its underlying integer, so both sides must agree on
        /// the member values.
        /// </summary>
        [DispId(1745027084)]
        JournalTypes JournalType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027084)]
            [param: In]
            set;
        }

        /// <summary>
        /// TriState is exchanged as an integer enum value in both directions.
        /// </summary>
        [DispId(1745027083)]
        TriState OpeningBalanceJournal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027083)]
            [param: In]
            set;
        }

        [DispId(1745027082)]
        string AccountID
        {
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
        string CurrencyID
        {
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
        /// A plain 32-bit int property that can be read and set, like NextTransactionLineID below.
        /// </summary>
        [DispId(1745027080)]
        int NextTransactionID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027080)]
            [param: In]
            set;
        }

        [DispId(1745027079)]
        int NextTransactionLineID
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027079)]
            [param: In]
            set;
        }

        /// <summary>
        /// This getter returns a short, limited to -32768 through 32767. OpeningBalance2 returns a
        /// CURRENCY-marshaled decimal instead.
        /// </summary>
        [DispId(1745027078)]
        short OpeningBalance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027078)]
            get;
        }

        [DispId(1745027077)]
        short YearBalance
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027077)]
            get;
        }

        [DispId(1745027076)]
        string SequenceID
        {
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
        SalesInvoiceTypes SalesInvoiceType
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027075)]
            [param: In]
            set;
        }

        [DispId(1745027074)]
        TriState ExportToClient
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027074)]
            [param: In]
            set;
        }

        /// <summary>
        /// PageNumberDay is exposed as explicit get_/set_ methods rather than a C# property because
        /// its setter takes the value by reference. SpecialName marks these as accessor methods,
        /// and both share one DispId as the get and put of the same COM property.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        [SpecialName]
        int get_PageNumberDay();

        /// <summary>
        /// Pass a local variable: the ref parameter is marshaled In and Out, so the COM side can
        /// write back into it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027073)]
        [SpecialName]
        void set_PageNumberDay([In][Out] ref int p0);

        /// <summary>
        /// Same get_/set_ pattern as PageNumberDay, needed because the setter again takes its int
        /// by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [SpecialName]
        int get_PageNumberPeriod();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1745027072)]
        [SpecialName]
        void set_PageNumberPeriod([In][Out] ref int p0);

        /// <summary>
        /// Readable and writable string property, marshaled as a BSTR in both directions.
        /// </summary>
        [DispId(1745027136)]
        string XML
        {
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
        /// CURRENCY is a 64-bit integer scaled by 10,000, so a decimal keeps at most four
        /// fractional digits. For example, 1234.5678 travels as 12345678. Magnitudes beyond about
        /// 922 trillion cannot be represented.
        /// </summary>
        [DispId(1745027140)]
        decimal OpeningBalance2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027140)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        [DispId(1745027139)]
        decimal YearBalance2
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027139)]
            [return: MarshalAs(UnmanagedType.Currency)]
            get;
        }

        /// <summary>
        /// Returns a FinTrans object as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809448)]
        [return: MarshalAs(UnmanagedType.Interface)]
        FinTrans NewFinTrans();

        /// <summary>
        /// By-value counterpart of Load: the string goes In only, so a literal or read-only value
        /// can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809489)]
        void Load_ByVal([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

        /// <summary>
        /// A setter-only property with its own DispId, separate from the get_/set_PageNumberDay
        /// pair. It takes the int by value, so a constant can be passed directly.
        /// </summary>
        [DispId(1745027178)]
        int PageNumberDay_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027178)]
            [param: In]
            set;
        }

        /// <summary>
        /// Setter-only, by-value counterpart to set_PageNumberPeriod, under its own DispId.
        /// </summary>
        [DispId(1745027177)]
        int PageNumberPeriod_ByVal
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027177)]
            [param: In]
            set;
        }

        /// <summary>
        /// Takes the transaction ID as a plain int and returns the COM boolean result mapped to
        /// bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809528)]
        bool TransactionIDInUse([In] int FindTransactionID);

        /// <summary>
        /// Takes no arguments and returns a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809529)]
        int GetHighestTransactionID();

        /// <summary>
        /// Read-only BSTR string.
        /// </summary>
        [DispId(1745027260)]
        string SequenceKey
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1745027260)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Returns a ProductsReceivedTrans object as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809567)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProductsReceivedTrans NewProductsReceivedTrans();

        /// <summary>
        /// ProjectKey is passed In as a BSTR, and the result comes back as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809602)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMaterialsTrans NewProjectMaterialsTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);

        /// <summary>
        /// Takes JournalID by value, unlike Load, so the caller's string cannot be changed by this
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809603)]
        bool Exists([In][MarshalAs(UnmanagedType.BStr)] string JournalID);

        /// <summary>
        /// Like NewProjectMaterialsTrans, this takes a ProjectKey BSTR and returns an interface
        /// pointer, here typed as ProjectMutTrans.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809638)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ProjectMutTrans NewProjectMutTrans([In][MarshalAs(UnmanagedType.BStr)] string ProjectKey);
    }
}
