/*
 * Declares managed views of COM types for document links, document management, employees and
 * financial transactions with their entries, plus value enums and sequential structs shared with
 * that COM side. Every extern member is marked InternalCall and carries a DispId, so the runtime
 * forwards each call through a runtime callable wrapper to the COM object, which does the work;
 * the classes hold no managed fields. The coclasses line up with their interfaces by DispId, and
 * the collection classes expose an enumerator so they can be walked with foreach. Factory members
 * hand back further interface types, such as NewDocumentLink returning a DocumentLink and
 * OpenTimesheet returning a Timesheet.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace WELRANO
{
    /// <summary>
    /// ComImport with a Guid makes new DocumentLinkClass() create the COM object with that class
    /// identifier. ClassInterfaceType.None means no class interface is generated, so callers reach
    /// the members through the implemented interfaces.
    /// </summary>
    [Guid("1F979EC7-1C88-436F-AA8B-865FEC4967DF")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class DocumentLinkClass : _DocumentLink, DocumentLink
    {
        /// <summary>
        /// Clear and Save use the same DispIds as Clear and Save on DocumentLink___v0, so a
        /// late-bound call made through either type resolves to the same COM member.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
    }
    /// <summary>
    /// TypeLibType(16) is TypeLibTypeFlags.FHidden, which hides this interface from type-library
    /// browsers without changing how it is called.
    /// </summary>
    [Guid("0F27AA9F-F90B-4A2E-A57A-8AB5AEA77A0F")]
    [TypeLibType(16)]
    [ComImport]
    public interface DocumentLink___v0
    {
        /// <summary>
        /// IsValid and BrokenRules have no setter, so their values come only from the COM object.
        /// </summary>
        [DispId(1745027080)]
        bool IsValid
        {
            [DispId(1745027080)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        [DispId(1745027079)]
        string BrokenRules
        {
            [DispId(1745027079)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        /// <summary>
        /// Each read-write property uses one DispId for both accessors, and COM tells get and put
        /// apart by invoke kind. BStr marshalling converts the .NET string to and from a COM BSTR
        /// in each direction.
        /// </summary>
        [DispId(1745027078)]
        string DocLinkTypeName
        {
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027078)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027077)]
        string LinkCodeKey
        {
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027077)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027076)]
        string DocLinkCategoryName
        {
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027076)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027075)]
        string DocumentPath
        {
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027075)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027074)]
        string Subject
        {
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027074)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027073)]
        string Description
        {
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027073)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        /// <summary>
        /// DocumentDate crosses as an OLE Automation DATE, so its precision and range follow that
        /// format rather than the full .NET DateTime range.
        /// </summary>
        [DispId(1745027072)]
        DateTime DocumentDate
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            set;
        }
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Clear();
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        /// <summary>
        /// This ComImport interface has no InterfaceType attribute, so it defaults to dual and
        /// declaration order sets the vtable slot order. Reordering members here, or inserting one
        /// among them, would shift every later slot.
        /// </summary>
        [DispId(1745027089)]
        string DocumentType
        {
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027089)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
        [DispId(1745027088)]
        string Reference
        {
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(1745027088)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }
    /// <summary>
    /// ComSourceInterfaces names the event source interface in a null-separated list ended by the
    /// double \0. Implementing __DocumentManagement_Event lets .NET code attach handlers to the COM
    /// object's events with +=.
    /// </summary>
    [Guid("D3DC7D91-B138-4463-8642-08F8A0DE06F8")]
    [ComSourceInterfaces("WELRANO.__DocumentManagement\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class DocumentManagementClass : _DocumentManagement, DocumentManagement, __DocumentManagement_Event
    {
        /// <summary>
        /// The argument crosses as a BSTR, and the returned TextList interface pointer is wrapped
        /// as a managed object.
        /// </summary>
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern TextList GetCategoryNameList([In][MarshalAs(UnmanagedType.BStr)] string DocLinkTypeName);
        /// <summary>
        /// The returned DocumentLink exposes Clear and Save along with the link properties declared
        /// on DocumentLink___v0.
        /// </summary>
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DocumentLink NewDocumentLink();
        /// <summary>
        /// In COM interop a bool return with no MarshalAs defaults to VARIANT_BOOL, which the
        /// runtime converts back to true or false.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool DeleteDocumentLink([In][MarshalAs(UnmanagedType.BStr)] string DocLinkReference);
    }
    /// <summary>
    /// DocLinkTypeList and DocTypeList are get-only TextList properties, so both lists come from
    /// the COM object and cannot be replaced by the caller.
    /// </summary>
    [Guid("2225A163-8019-437D-A847-3AFC48ACA9C4")]
    [TypeLibType(16)]
    [ComImport]
    public interface DocumentManagement___v0
    {
        [DispId(1745027072)]
        TextList DocLinkTypeList
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList GetCategoryNameList([In][MarshalAs(UnmanagedType.BStr)] string DocLinkTypeName);
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentLink NewDocumentLink();
        [DispId(1745027081)]
        TextList DocTypeList
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteDocumentLink([In][MarshalAs(UnmanagedType.BStr)] string DocLinkReference);
    }
    /// <summary>
    /// It has the same members and DispIds as DocumentManagement___v0 but a different Guid. A cast
    /// to either type therefore queries the object for a distinct interface identifier, while
    /// member calls resolve the same way.
    /// </summary>
    [Guid("29612D40-E36F-44BE-A403-625AB7521FFF")]
    [TypeLibType(16)]
    [ComImport]
    public interface DocumentManagement___v1
    {
        [DispId(1745027072)]
        TextList DocLinkTypeList
        {
            [DispId(1745027072)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        TextList GetCategoryNameList([In][MarshalAs(UnmanagedType.BStr)] string DocLinkTypeName);
        [DispId(1610809352)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DocumentLink NewDocumentLink();
        [DispId(1745027081)]
        TextList DocTypeList
        {
            [DispId(1745027081)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DeleteDocumentLink([In][MarshalAs(UnmanagedType.BStr)] string DocLinkReference);
    }
    /// <summary>
    /// Numbering starts at 1, so default(EMUTypes), which is 0, matches no named member. A field of
    /// this type that is never set holds that unnamed 0 rather than etUnknown. The same holds for
    /// the other enums below.
    /// </summary>
    [Guid("5DBA96BA-857A-11D4-8400-00A0C9CA15AD")]
    public enum EMUTypes
    {
        etUnknown = 1,
        etMember = 2,
        etOther = 3,
        etEuro = 4
    }
    [Guid("7583B3D8-F388-49DD-A264-81C8E9AE2235")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class EmployeeClass : _Employee, Employee
    {
        [DispId(1610809353)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Timesheet OpenDefaultTimesheet();
        /// <summary>
        /// Year and week cross as 16-bit integers, so a year above 32767 cannot be passed. The COM
        /// object decides which year and week pairs it accepts.
        /// </summary>
        [DispId(1610809354)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Timesheet OpenTimesheet([In] short YearNumber, [In] short WeekNumber);
    }
    /// <summary>
    /// DefaultMember("Item") together with Item's DispId(0) makes Item the default member for
    /// late-bound callers. C# still has to call Item(index) explicitly, because Item is declared as
    /// a method, not an indexer.
    /// </summary>
    [Guid("6325B2C4-1719-4DCA-8514-9C8C65E0007A")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComImport]
    public class EmployeesClass : _Employees, Employees, IEnumerable
    {
        /// <summary>
        /// DispId(-4) is DISPID_NEWENUM, and TypeLibFunc(64) is TypeLibFuncFlags.FHidden. The
        /// custom marshaler wraps the COM IEnumVARIANT as an IEnumerator, which is what lets
        /// foreach walk the collection.
        /// </summary>
        [TypeLibFunc(64)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1610809348)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
        /// <summary>
        /// Index crosses as a short, so only positions up to 32767 can be addressed.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Employee Item([In] short Index);
        /// <summary>
        /// The employee key crosses as a BSTR, and the result is wrapped as an Employee interface.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Employee LoadEmployee([In][MarshalAs(UnmanagedType.BStr)] string EmployeeKey);
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short QueryAll();
        [DispId(1610809351)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern short QueryByFilter();
    }
    [Guid("4EED1EF7-BD33-4664-A577-A93B0DCB65D4")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class EmployeesFilterClass : _EmployeesFilter, EmployeesFilter
    {
        /// <summary>
        /// DispIds are scoped per interface. 1610809350 is Clear here and QueryAll on
        /// EmployeesClass, and the two do not clash.
        /// </summary>
        [DispId(1610809350)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Clear();
    }
    [Guid("5DBA96BD-857A-11D4-8400-00A0C9CA15AD")]
    public enum ExpirationPeriodTypes
    {
        esUnknown = 1,
        esStartEndOfMonth = 2,
        esStartCurrentDate = 3
    }
    [Guid("47E73630-3EEA-11D5-8400-00A0C9CA15AD")]
    public enum ExtChargeVatTypes
    {
        ecvUnknown = 1,
        ecvVatExcluded = 2,
        ecvNoVat = 3,
        ecvSubContractor = 4,
        ecvVatIncluded = 5
    }
    /// <summary>
    /// It implements __FinTrans_Event in the same way DocumentManagementClass does, so handlers can
    /// be attached to this object's events.
    /// </summary>
    [Guid("42DA0FDE-1D63-4C12-9033-378BC4DC28BC")]
    [ComSourceInterfaces("WELRANO.__FinTrans\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FinTransClass : _FinTrans, FinTrans, __FinTrans_Event
    {
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SyncPeriod();
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshJournalEntry();
        [DispId(1610809374)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshFteVatDeclaration();
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrepareForSubAdminUse();
    }
    [Guid("A6D4B6DF-BDC3-429F-802D-CF2416A9910B")]
    [ComSourceInterfaces("WELRANO.__FinTransEntries\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Item")]
    [ComImport]
    public class FinTransEntriesClass : _FinTransEntries, FinTransEntries, __FinTransEntries_Event, IEnumerable
    {
        [TypeLibFunc(64)]
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        /// <summary>
        /// UnmanagedType.Struct on an object parameter sends it as a VARIANT. A boxed int or a
        /// string passes with its own VARIANT type, and the COM object chooses how to look the
        /// entry up. The result is typed as _FinTransEntry rather than FinTransEntry.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern _FinTransEntry Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
        /// <summary>
        /// Count is declared as a method, not a property, so callers must write Count() with
        /// parentheses.
        /// </summary>
        [DispId(1610809349)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
    }
    [Guid("0007F9A2-850D-47CB-B8E7-5C7703745A00")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class FinTransEntryClass : _FinTransEntry, FinTransEntry
    {
        /// <summary>
        /// Each cast method asks the COM object for another interface on this entry. Whether a
        /// given entry can supply FteBasicEntry or FteCustomerEntry is decided by that object.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteBasicEntry CastToFteBasicEntry();
        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern FteCustomerEntry CastToFteCustomerEntry();
        [DispId(1610809364)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Delete();
    }
    /// <summary>
    /// Sequential layout with Pack = 4 keeps the fields in declaration order and caps their
    /// alignment at 4 bytes, so the field order must match the COM record.
    /// </summary>
    [Guid("9B7D7CFD-0AD8-4183-A3D6-68FABD79E4AD")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FinTransProps
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string Journal;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        public int JournalTransaction;
        public int FiscalYear;
        public int PeriodNumber;
        /// <summary>
        /// As a struct field in COM interop, DateTime marshals as an OLE Automation DATE.
        /// </summary>
        public DateTime TransactionDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        [MarshalAs(UnmanagedType.BStr)]
        public string DefaultAccountKey;
    }
    /// <summary>
    /// The fields match FinTransProps in the same order up to DefaultAccountKey, so both structs
    /// share the offsets of that prefix. PreviousBalance is appended after it.
    /// </summary>
    [Guid("E0C2AAEE-CDA0-48A5-8582-67C6EEA0504B")]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct FinTransProps2
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string Journal;
        [MarshalAs(UnmanagedType.BStr)]
        public string JournalKey;
        public int JournalTransaction;
        public int FiscalYear;
        public int PeriodNumber;
        public DateTime TransactionDate;
        [MarshalAs(UnmanagedType.BStr)]
        public string Description;
        [MarshalAs(UnmanagedType.BStr)]
        public string DefaultAccountKey;
        /// <summary>
        /// Currency marshals the decimal as a COM CURRENCY, a 64-bit integer scaled by 10000. For
        /// example, 1.5 is carried as 15000, and digits beyond the fourth decimal place cannot be
        /// represented.
        /// </summary>
        [MarshalAs(UnmanagedType.Currency)]
        public decimal PreviousBalance;
    }
}
