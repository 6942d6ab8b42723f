/*
 * Declares two COM interfaces through which managed code reads and edits one product line of a
 * timesheet held by a COM object: keys, quantities, prices and status flags. Neither interface has
 * a managed body. A cast to either type makes the runtime query the object for that interface's
 * GUID, and every property access or Delete call then crosses into the object. Both declare the
 * same members with the same dispatch IDs in the same order, and differ only in GUID.
 */
namespace WELRANO {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the interface ID the runtime asks the COM object for on a cast. TypeLibType 16
    /// is the FHidden flag, so type library browsers hide the interface.
    /// </summary>
    [GuidAttribute("30FC4B9B-78C9-43F4-8B07-E45B3E7E8AEE")]
    [TypeLibTypeAttribute(16)]
    [ComImport()]
    public interface TimesheetLineProducts___v2 {

        /// <summary>
        /// This is read-only through this interface, and its string crosses as a BSTR, as do the
        /// other key and text properties.
        /// </summary>
        [DispIdAttribute(1745027109)]
        string BrokenRules { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; }

        [DispIdAttribute(1745027108)]
        string CostCentreKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027107)]
        string CostUnitKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027106)]
        string CustomerKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; }

        /// <summary>
        /// The method is not marked PreserveSig, so a failing HRESULT from the COM object surfaces
        /// as a managed exception.
        /// </summary>
        [DispIdAttribute(1610809382)]
        void Delete();

        [DispIdAttribute(1745027105)]
        string Description { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This is marshalled as an OLE Automation DATE, a double counting whole days with the time
        /// of day as the fraction.
        /// </summary>
        [DispIdAttribute(1745027104)]
        System.DateTime EntryDate { get; set; }

        [DispIdAttribute(1745027103)]
        short LinePosition { get; }

        [DispIdAttribute(1745027102)]
        bool IsChanged { get; }

        [DispIdAttribute(1745027101)]
        bool IsDeclarable { get; set; }

        [DispIdAttribute(1745027100)]
        bool IsDeleted { get; }

        [DispIdAttribute(1745027099)]
        bool IsValid { get; }

        /// <summary>
        /// This is marshalled as a COM CURRENCY, a 64-bit integer scaled by 10,000. For example,
        /// 12.3456 crosses as 123456, and only four decimal places survive.
        /// </summary>
        [DispIdAttribute(1745027098)]
        decimal Price { [return: MarshalAsAttribute(UnmanagedType.Currency)] get; [param: MarshalAsAttribute(UnmanagedType.Currency)] set; }

        [DispIdAttribute(1745027097)]
        double PricePer { get; }

        [DispIdAttribute(1745027096)]
        string ProductKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027095)]
        string ProjectKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027094)]
        bool UseDefaultPrice { get; set; }

        [DispIdAttribute(1745027093)]
        double Quantity { get; set; }

        [DispIdAttribute(1745027092)]
        short WeekDayNumber { get; set; }

        [DispIdAttribute(1745027132)]
        string SubProjectKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        /// <summary>
        /// This follows the same CURRENCY rule as Price, with four decimal places.
        /// </summary>
        [DispIdAttribute(1745027155)]
        decimal CostPrice { [return: MarshalAsAttribute(UnmanagedType.Currency)] get; [param: MarshalAsAttribute(UnmanagedType.Currency)] set; }

        /// <summary>
        /// The enum crosses as its underlying integer.
        /// </summary>
        [DispIdAttribute(1745027179)]
        WELRANO.ProjectProductTypes ProjectProductType { get; set; }

        [DispIdAttribute(1745027204)]
        double QuantityToInvoice { get; set; }
    }

    /// <summary>
    /// This interface repeats the v2 members, dispatch IDs and slot order under its own GUID, so a
    /// DispId call names the same member through either interface.
    /// </summary>
    [GuidAttribute("C619B7B9-D238-420A-925C-7EF28A31FFA4")]
    [TypeLibTypeAttribute(16)]
    [ComImport()]
    public interface TimesheetLineProducts___v3 {

        [DispIdAttribute(1745027109)]
        string BrokenRules { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; }

        [DispIdAttribute(1745027108)]
        string CostCentreKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027107)]
        string CostUnitKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027106)]
        string CustomerKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; }

        [DispIdAttribute(1610809382)]
        void Delete();

        [DispIdAttribute(1745027105)]
        string Description { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027104)]
        System.DateTime EntryDate { get; set; }

        [DispIdAttribute(1745027103)]
        short LinePosition { get; }

        [DispIdAttribute(1745027102)]
        bool IsChanged { get; }

        [DispIdAttribute(1745027101)]
        bool IsDeclarable { get; set; }

        [DispIdAttribute(1745027100)]
        bool IsDeleted { get; }

        [DispIdAttribute(1745027099)]
        bool IsValid { get; }

        [DispIdAttribute(1745027098)]
        decimal Price { [return: MarshalAsAttribute(UnmanagedType.Currency)] get; [param: MarshalAsAttribute(UnmanagedType.Currency)] set; }

        [DispIdAttribute(1745027097)]
        double PricePer { get; }

        [DispIdAttribute(1745027096)]
        string ProductKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027095)]
        string ProjectKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027094)]
        bool UseDefaultPrice { get; set; }

        [DispIdAttribute(1745027093)]
        double Quantity { get; set; }

        [DispIdAttribute(1745027092)]
        short WeekDayNumber { get; set; }

        [DispIdAttribute(1745027132)]
        string SubProjectKey { [return: MarshalAsAttribute(UnmanagedType.BStr)] get; [param: MarshalAsAttribute(UnmanagedType.BStr)] set; }

        [DispIdAttribute(1745027155)]
        decimal CostPrice { [return: MarshalAsAttribute(UnmanagedType.Currency)] get; [param: MarshalAsAttribute(UnmanagedType.Currency)] set; }

        [DispIdAttribute(1745027179)]
        WELRANO.ProjectProductTypes ProjectProductType { get; set; }

        [DispIdAttribute(1745027204)]
        double QuantityToInvoice { get; set; }
    }
}
