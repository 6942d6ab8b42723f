/*
 * Plain data holder with five string properties and no logic.
 */
using System;

namespace ObriZa
{
    public class Activity
    {
        public String id { get; set; }
        public String number { get; set; }
        public String name { get; set; }
        public String display_name { get; set; }
        public String billable { get; set; }
    }
}
