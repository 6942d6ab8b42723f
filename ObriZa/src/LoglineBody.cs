/*
 * Wraps a list of Logline items together with count, next, previous and current_date strings, with
 * no logic.
 */
using System;
using System.Collections.Generic;

namespace ObriZa
{
    public class LoglineBody
    {
        public String count { get; set; }
        public String next { get; set; }
        public String previous { get; set; }
        public String current_date { get; set; }
        public List<Logline> results { get; set; }
    }
}
