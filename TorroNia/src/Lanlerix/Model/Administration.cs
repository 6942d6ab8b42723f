using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
#pragma warning disable 1591

namespace Lanlerix.Model
{
    /// <summary>
    /// A finance administration
    /// </summary>
    public class Administration
    {
        /// <summary>
        /// The unique id (PK)
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// The name is shown in listings etc
        /// </summary>
        public string Name { get; set; }

        // Address fields
        public string StreetName { get; set; }
        public string HouseNumber { get; set; }
        public string NumberSuffix { get; set; }
        /// <summary>
        /// Text, so postal codes with letters or leading zeros keep their form.
        /// </summary>
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// Written and read as the enum member name, so renaming a PeriodType member breaks reading
        /// JSON that holds the old name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public PeriodType PeriodType { get; set; }
        public string Currency { get; set; }
        public bool CostCenterAccounting { get; set; }
        /// <summary>
        /// Don't generate empty tree nodes
        /// </summary>
        public bool SuppressNulRecords { get; set; }
        public bool RoundFinancialData { get; set; }
        /// <summary>
        /// The ID of a connected project (such as a chain of accounting exchange calls)
        /// </summary>
        public string DataLinkId { get; set; }
        /// <summary>
        /// The ID of the accounting administration at a connected party.
        /// </summary>
        public string RemoteAdministrationId { get; set; }
        public bool UseDescriptions { get; set; }
        /// <summary>
        /// Auto update financial data flag
        /// </summary>
        public bool AutoUpdateFinancialData { get; set; }
        /// <summary>
        /// Last time the financial data was checked for updates
        /// </summary>
        public DateTimeOffset? LastFinancialUpdate { get; set; }
        /// <summary>
        /// When this administration was opened last
        /// </summary>
        public DateTimeOffset? LastUsed { get; set; }
        
        /// <summary>
        /// Locations and sizes for widgets on the dashboard
        /// </summary>
        public string WidgetLocations { get; set; }
        /// <summary>
        /// A filter object for the dashboard
        /// </summary>
        public string DashboardFilter { get; set; }
        public virtual ICollection<CustomClass> CustomClasses { get; set; }
        
        /// <summary>
        /// Json.NET finds this method by the name ShouldSerialize plus the property name; renaming
        /// one without the other makes the collection serialized again.
        /// </summary>
        public bool ShouldSerializeCustomClasses()
        {
            // the CustomClasses property is never serialized
            return false;
        }
        
        /// <summary>
        /// In case the setup has a remote dimension:
        /// Where can the account data be found in JSON?
        /// Typically at the URL of the remote (central) administration, with "/accounts" appended.
        /// </summary>
        public string RemoteBaseUrl { get; set; }
        /// <summary>
        /// The type of business. Used to select the correct type of key figures.
        /// </summary>
        public long? BrancheId { get; set; }
        public long? MapAsId { get; set; }
    }
}
