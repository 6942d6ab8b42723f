/*
 * Plain data holder made of string fields, a submatters list and a nested Language. Values that
 * look boolean, such as is_active, stay as strings.
 */
using System;
using System.Collections.Generic;

namespace ObriZa
{
    public class Matter
    {
        public String id { get; set; }
        public String name { get; set; }
        public String number { get; set; }
        public String client_name { get; set; }
        public String display_name { get; set; }
        public String is_active { get; set; }
        public List<String> submatters { get; set; }
        public String is_recofa { get; set; }
        public String is_billable { get; set; }
        public Language language { get; set; }
        /// <summary>
        /// Private, unlike the other properties, so code outside Matter can't read or set it.
        /// </summary>
        private List<String> activities { get; set; }
        public String can_archive { get; set; }
    }
}
