/*
 * Plain data types shaped like Xero API replies: reports with rows and cells, tenant connections,
 * organisations with addresses, token replies, tracking categories and accounts. No member
 * validates, converts or computes anything, so callers must check for nulls and parse strings
 * themselves. The root types (RootobjectReports, RootOrganisations, RootobjectTrackingCategories,
 * RootobjectAccounts, XeroState) sit at the top of a reply, and most other types hang below them
 * as arrays. Connection stands on its own. Earlier types keep an explicit private backing field
 * per property while later ones use auto-properties, which behaves the same to callers; with no
 * attributes anywhere, any mapping onto these types has to go by property name.
 */
namespace ObriZa.Xero_Model {
    using System;
    
    /// <summary>
    /// One report. Its table lives in the Rows tree. With no constructor, every array and string is
    /// null until something sets it, so code that loops over Rows or ReportTitles must handle null
    /// as well as an empty array.
    /// </summary>
    public class Report {
        private string reportIDField;
        private string reportNameField;
        private string reportTypeField;
        private string[] reportTitlesField;
        /// <summary>
        /// Held as text, not as a date. Unlike UpdatedDateUTC it is never parsed here, so any date
        /// arithmetic needs a parse by the caller in the report's own format.
        /// </summary>
        private string reportDateField;
        /// <summary>
        /// DateTime is a struct, so an unset value is DateTime.MinValue rather than null; compare
        /// against MinValue to tell a missing stamp from a real one.
        /// </summary>
        private DateTime updatedDateUTCField;
        /// <summary>
        /// Typed as object[], so its elements carry no shape here; code reading them has to cast or
        /// inspect them at run time.
        /// </summary>
        private object[] fieldsField;
        private Row[] rowsField;
        public string ReportID {
            get {
                return this.reportIDField;
            }
            set {
                this.reportIDField = value;
            }
        }
        public string ReportName {
            get {
                return this.reportNameField;
            }
            set {
                this.reportNameField = value;
            }
        }
        public string ReportType {
            get {
                return this.reportTypeField;
            }
            set {
                this.reportTypeField = value;
            }
        }
        public string[] ReportTitles {
            get {
                return this.reportTitlesField;
            }
            set {
                this.reportTitlesField = value;
            }
        }
        public string ReportDate {
            get {
                return this.reportDateField;
            }
            set {
                this.reportDateField = value;
            }
        }
        public DateTime UpdatedDateUTC {
            get {
                return this.updatedDateUTCField;
            }
            set {
                this.updatedDateUTCField = value;
            }
        }
        public object[] Fields {
            get {
                return this.fieldsField;
            }
            set {
                this.fieldsField = value;
            }
        }
        /// <summary>
        /// The getter hands back the stored array itself, not a copy, so a caller that sorts or
        /// edits it also changes this report's rows.
        /// </summary>
        public Row[] Rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <summary>
    /// A top-level row that can carry its own Cells, a Title and a child array of Row1. Cells and
    /// Rows may each be null independently, so a walker has to check both rather than assume one of
    /// them is filled.
    /// </summary>
    public class Row {
        private string rowTypeField;
        private Cell[] cellsField;
        private string titleField;
        /// <summary>
        /// The children are Row1, which has no Rows of its own, so the tree stops at two levels:
        /// Report.Rows, then Row.Rows. A deeper level in a reply has no member to land in.
        /// </summary>
        private Row1[] rowsField;
        /// <summary>
        /// A free string, not an enum, and nothing here normalises case, so comparisons must use
        /// the exact text the reply carries.
        /// </summary>
        public string RowType {
            get {
                return this.rowTypeField;
            }
            set {
                this.rowTypeField = value;
            }
        }
        public Cell[] Cells {
            get {
                return this.cellsField;
            }
            set {
                this.cellsField = value;
            }
        }
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }
        public Row1[] Rows {
            get {
                return this.rowsField;
            }
            set {
                this.rowsField = value;
            }
        }
    }
    
    /// <summary>
    /// A nested row with the same RowType and Cells as Row but without Title or Rows, which is what
    /// ends the nesting.
    /// </summary>
    public class Row1 {
        private string rowTypeField;
        private Cell[] cellsField;
        public string RowType {
            get {
                return this.rowTypeField;
            }
            set {
                this.rowTypeField = value;
            }
        }
        public Cell[] Cells {
            get {
                return this.cellsField;
            }
            set {
                this.cellsField = value;
            }
        }
    }
    
    /// <summary>
    /// Value is always a string, even for amounts, so totals need a parse. For example, "1250.50"
    /// parsed with the invariant culture gives 1250.5, while a culture that uses the comma as
    /// decimal mark reads the dot as a group separator and gets a different number.
    /// </summary>
    public class Cell {
        private string valueField;
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <summary>
    /// One tenant link. Id is the link's own id, AuthEventId ties it to a sign-in event, and
    /// TenantId, TenantType and TenantName describe the tenant. The two timestamps default to
    /// DateTime.MinValue when unset.
    /// </summary>
    public class Connection {
        private string idField;
        private string authEventIdField;
        private string tenantIdField;
        private string tenantTypeField;
        private string tenantNameField;
        private DateTime createdDateUtcField;
        private DateTime updatedDateUtcField;
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string AuthEventId {
            get {
                return this.authEventIdField;
            }
            set {
                this.authEventIdField = value;
            }
        }
        public string TenantId {
            get {
                return this.tenantIdField;
            }
            set {
                this.tenantIdField = value;
            }
        }
        public string TenantType {
            get {
                return this.tenantTypeField;
            }
            set {
                this.tenantTypeField = value;
            }
        }
        public string TenantName {
            get {
                return this.tenantNameField;
            }
            set {
                this.tenantNameField = value;
            }
        }
        public DateTime CreatedDateUtc {
            get {
                return this.createdDateUtcField;
            }
            set {
                this.createdDateUtcField = value;
            }
        }
        public DateTime UpdatedDateUtc {
            get {
                return this.updatedDateUtcField;
            }
            set {
                this.updatedDateUtcField = value;
            }
        }
    }
    
    /// <summary>
    /// The top of the organisations reply. Status and ProviderName are plain strings, and
    /// Organisations may be null or empty, so taking its first entry needs a length check first.
    /// </summary>
    public class RootOrganisations {
        private string idField;
        private string statusField;
        private string providerNameField;
        private DateTime dateTimeUTCField;
        private Organisation[] organisationsField;
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
            }
        }
        public DateTime DateTimeUTC {
            get {
                return this.dateTimeUTCField;
            }
            set {
                this.dateTimeUTCField = value;
            }
        }
        public Organisation[] Organisations {
            get {
                return this.organisationsField;
            }
            set {
                this.organisationsField = value;
            }
        }
    }
    
    /// <summary>
    /// Settings of one organisation. Its value-type members (PaysTax, IsDemoCompany, the two
    /// year-end ints, PeriodLockDate and CreatedDateUTC) can never be null, so false, 0 or
    /// DateTime.MinValue cover both a missing value and a real one.
    /// </summary>
    public class Organisation {
        private string nameField;
        private string legalNameField;
        private bool paysTaxField;
        private string versionField;
        private string organisationTypeField;
        private string baseCurrencyField;
        private string countryCodeField;
        private bool isDemoCompanyField;
        private string organisationStatusField;
        private string taxNumberField;
        /// <summary>
        /// Day and month of the financial year end, as plain ints with no range check. A year
        /// ending on 31 March holds 31 and 3. Unset, both are 0, which is no valid date, so
        /// building a DateTime from them only works after checking.
        /// </summary>
        private int financialYearEndDayField;
        private int financialYearEndMonthField;
        private string salesTaxBasisField;
        private string salesTaxPeriodField;
        private string defaultSalesTaxField;
        private string defaultPurchasesTaxField;
        /// <summary>
        /// No nullable type, so an organisation without a lock date shows DateTime.MinValue here.
        /// </summary>
        private DateTime periodLockDateField;
        private DateTime createdDateUTCField;
        private string organisationEntityTypeField;
        private string timezoneField;
        private string shortCodeField;
        private string organisationIDField;
        private string editionField;
        /// <summary>
        /// The property can be named Class because only the lowercase keyword is reserved in C#.
        /// </summary>
        private string classField;
        /// <summary>
        /// Addresses and Phones are separate arrays that may each be null or empty; nothing links
        /// an address to a phone.
        /// </summary>
        private Address[] addressesField;
        private Phone[] phonesField;
        private object[] externalLinksField;
        /// <summary>
        /// Typed as Paymentterms, which has no members, so all a caller can learn from it is
        /// whether it is null.
        /// </summary>
        private Paymentterms paymentTermsField;
        private string taxNumberNameField;
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        public string LegalName {
            get {
                return this.legalNameField;
            }
            set {
                this.legalNameField = value;
            }
        }
        public bool PaysTax {
            get {
                return this.paysTaxField;
            }
            set {
                this.paysTaxField = value;
            }
        }
        public string Version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        public string OrganisationType {
            get {
                return this.organisationTypeField;
            }
            set {
                this.organisationTypeField = value;
            }
        }
        public string BaseCurrency {
            get {
                return this.baseCurrencyField;
            }
            set {
                this.baseCurrencyField = value;
            }
        }
        public string CountryCode {
            get {
                return this.countryCodeField;
            }
            set {
                this.countryCodeField = value;
            }
        }
        public bool IsDemoCompany {
            get {
                return this.isDemoCompanyField;
            }
            set {
                this.isDemoCompanyField = value;
            }
        }
        public string OrganisationStatus {
            get {
                return this.organisationStatusField;
            }
            set {
                this.organisationStatusField = value;
            }
        }
        public string TaxNumber {
            get {
                return this.taxNumberField;
            }
            set {
                this.taxNumberField = value;
            }
        }
        public int FinancialYearEndDay {
            get {
                return this.financialYearEndDayField;
            }
            set {
                this.financialYearEndDayField = value;
            }
        }
        public int FinancialYearEndMonth {
            get {
                return this.financialYearEndMonthField;
            }
            set {
                this.financialYearEndMonthField = value;
            }
        }
        public string SalesTaxBasis {
            get {
                return this.salesTaxBasisField;
            }
            set {
                this.salesTaxBasisField = value;
            }
        }
        public string SalesTaxPeriod {
            get {
                return this.salesTaxPeriodField;
            }
            set {
                this.salesTaxPeriodField = value;
            }
        }
        public string DefaultSalesTax {
            get {
                return this.defaultSalesTaxField;
            }
            set {
                this.defaultSalesTaxField = value;
            }
        }
        public string DefaultPurchasesTax {
            get {
                return this.defaultPurchasesTaxField;
            }
            set {
                this.defaultPurchasesTaxField = value;
            }
        }
        public DateTime PeriodLockDate {
            get {
                return this.periodLockDateField;
            }
            set {
                this.periodLockDateField = value;
            }
        }
        public DateTime CreatedDateUTC {
            get {
                return this.createdDateUTCField;
            }
            set {
                this.createdDateUTCField = value;
            }
        }
        public string OrganisationEntityType {
            get {
                return this.organisationEntityTypeField;
            }
            set {
                this.organisationEntityTypeField = value;
            }
        }
        public string Timezone {
            get {
                return this.timezoneField;
            }
            set {
                this.timezoneField = value;
            }
        }
        public string ShortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        public string OrganisationID {
            get {
                return this.organisationIDField;
            }
            set {
                this.organisationIDField = value;
            }
        }
        public string Edition {
            get {
                return this.editionField;
            }
            set {
                this.editionField = value;
            }
        }
        public string Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        public Address[] Addresses {
            get {
                return this.addressesField;
            }
            set {
                this.addressesField = value;
            }
        }
        public Phone[] Phones {
            get {
                return this.phonesField;
            }
            set {
                this.phonesField = value;
            }
        }
        public object[] ExternalLinks {
            get {
                return this.externalLinksField;
            }
            set {
                this.externalLinksField = value;
            }
        }
        public Paymentterms PaymentTerms {
            get {
                return this.paymentTermsField;
            }
            set {
                this.paymentTermsField = value;
            }
        }
        public string TaxNumberName {
            get {
                return this.taxNumberNameField;
            }
            set {
                this.taxNumberNameField = value;
            }
        }
    }
    
    /// <summary>
    /// With no members it keeps none of the payment term values; only the presence of the object
    /// can be seen.
    /// </summary>
    public class Paymentterms {
    }
    
    /// <summary>
    /// One postal address. AddressType names its kind, and all eight parts are strings that may be
    /// null. When the lines are joined, string.Join turns a null element into an empty string, so a
    /// null AddressLine2 still leaves a blank part unless nulls are skipped first.
    /// </summary>
    public class Address {
        private string addressTypeField;
        private string addressLine1Field;
        private string addressLine2Field;
        private string cityField;
        private string regionField;
        private string postalCodeField;
        private string countryField;
        private string attentionToField;
        public string AddressType {
            get {
                return this.addressTypeField;
            }
            set {
                this.addressTypeField = value;
            }
        }
        public string AddressLine1 {
            get {
                return this.addressLine1Field;
            }
            set {
                this.addressLine1Field = value;
            }
        }
        public string AddressLine2 {
            get {
                return this.addressLine2Field;
            }
            set {
                this.addressLine2Field = value;
            }
        }
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        public string PostalCode {
            get {
                return this.postalCodeField;
            }
            set {
                this.postalCodeField = value;
            }
        }
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        public string AttentionTo {
            get {
                return this.attentionToField;
            }
            set {
                this.attentionToField = value;
            }
        }
    }

    /// <summary>
    /// The token answer of the Xero identity server, read by the sign-in screen.
    /// </summary>
    public class XeroState {
        /// <summary>
        /// The four names match the access_token, refresh_token, expires_in and token_type fields
        /// of an OAuth 2.0 token reply apart from letter case, so a reader that ignores case can
        /// fill them.
        /// </summary>
        public string Access_Token { get; set; }
        public string Refresh_Token { get; set; }
        /// <summary>
        /// Under OAuth 2.0 this is a lifetime in seconds counted from when the token was issued,
        /// not a time of day. For example, 1800 means the token lapses 30 minutes after receipt, so
        /// the receipt time has to be kept alongside it to know when it lapses.
        /// </summary>
        public int Expires_In { get; set; }
        public string Token_Type { get; set; }
    }

    /// <summary>
    /// The answer of the Reports endpoint, read by Xero_OAuth.Inlezen.
    /// </summary>
    public class RootobjectReports {
        /// <summary>
        /// Null when the reply has no reports member, so callers must check it before indexing.
        /// </summary>
        public Report[] Reports { get; set; }
    }

    /// <summary>
    /// A phone entry of an organisation; none of its members are read.
    /// </summary>
    public class Phone {
    }

    /// <summary>
    /// The answer of the TrackingCategories endpoint, read by Xero_OAuth_Kostenplaatsen.
    /// </summary>
    public class RootobjectTrackingCategories {
        /// <summary>
        /// May be null or empty when no categories come back; each entry is one TrackingCategory.
        /// </summary>
        public TrackingCategory[] TrackingCategories { get; set; }
    }

    /// <summary>
    /// A tracking category with no name of its own, so categories can only be told apart by
    /// TrackingCategoryID or by their options.
    /// </summary>
    public class TrackingCategory {
        public string TrackingCategoryID { get; set; }
        /// <summary>
        /// May be null for a category without options, so looping over it needs a null check.
        /// </summary>
        public Option[] Options { get; set; }
    }

    /// <summary>
    /// An option of a tracking category; its name is used as the cost centre.
    /// </summary>
    public class Option {
        public string TrackingOptionID { get; set; }
        /// <summary>
        /// Nothing here trims names or removes duplicates; two options with the same Name stay
        /// separate and are told apart only by TrackingOptionID.
        /// </summary>
        public string Name { get; set; }
    }

    /// <summary>
    /// The answer of the Accounts endpoint, read by Xero_OAuth_Kostenplaatsen.
    /// </summary>
    public class RootobjectAccounts {
        /// <summary>
        /// One entry per account; the array may be null or empty.
        /// </summary>
        public Account[] Accounts { get; set; }
    }

    /// <summary>
    /// One account. Code, Name and Class are all strings. Because Code is text, a code like "0200"
    /// keeps its leading zero, and codes sort as text, so "090" comes before "200" but "1000" comes
    /// before "200" too.
    /// </summary>
    public class Account {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Class { get; set; }
    }
}
