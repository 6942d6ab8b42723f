/*
 * Plain data holder pairing a code string with a display name.
 */
using System;

namespace ObriZa
{
    public class Language
    {
        public String code { get; set; }
        public String display_name { get; set; }
    }
}
