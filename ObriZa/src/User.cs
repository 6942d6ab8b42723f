/*
 * Plain data holder with four string properties and no behaviour.
 */
using System;

namespace ObriZa
{
    public class User
    {
        public String id { get; set; }
        public String username { get; set; }
        public String name { get; set; }
        public String abbreviation { get; set; }
    }
}
