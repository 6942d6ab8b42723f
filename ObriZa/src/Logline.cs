/*
 * Plain data holder for one item of LoglineBody.results. Scalar values, including date, minutes,
 * amounts and the is_ flags, are kept as strings, while matter, activity and user are nested
 * Matter, Activity and User objects.
 */
using System;

namespace ObriZa
{
    public class Logline
    {
        public String id { get; set; }
        public String date { get; set; }
        /// <summary>
        /// Kept as text, so callers must parse it before doing arithmetic.
        /// </summary>
        public String minutes { get; set; }
        public Matter matter { get; set; }
        public String submatter { get; set; }
        public String recofa_category { get; set; }
        public Activity activity { get; set; }
        public String description { get; set; }
        public String type { get; set; }
        public String is_billable { get; set; }
        public String is_billed_anywhere { get; set; }
        public String is_zero_rate { get; set; }
        public User user { get; set; }
        public String amount { get; set; }
        public String expected_amount { get; set; }
        public String expected_hourly_rate_amount { get; set; }
        public String draft_amount { get; set; }
        public String billed_amount { get; set; }
    }
}
