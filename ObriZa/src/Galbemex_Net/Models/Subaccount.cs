/*
 * Describes a subaccount by its number, id and description, split into segments that each pair a
 * segment with its value and both descriptions; ErrorInfo carries error text as a string.
 */
#region Using Directives
using Newtonsoft.Json;
using Microsoft.Practices.EnterpriseLibrary.Logging;
#endregion
namespace ObriZa.Galbemex_Net.Models
{
    public class Subaccount
    {
        public string SubaccountNumber { get; set; }

        public string SubaccountId { get; set; }

        public string Description { get; set; }

        public Segment[] Segments { get; set; }

        public string ErrorInfo { get; set; }
    }

    public class Segment
    {
        public string SegmentId { get; set; }

        public string SegmentDescription { get; set; }

        public string SegmentValue { get; set; }

        public string SegmentValueDescription { get; set; }
    }
}
