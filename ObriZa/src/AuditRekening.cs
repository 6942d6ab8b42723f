/*
 * Describes one account by GrootboekNr, Omschrijving and a separately stored LengteGrootboekNr.
 */
using System;

namespace ObriZa
{
    public class AuditRekening
    {
        public string GrootboekNr { get; set; }
        public string Omschrijving { get; set; }
        public Int32 LengteGrootboekNr { get; set; }

        /// <summary>
        /// Only GrootboekNr starts as an empty string; Omschrijving stays null until set.
        /// </summary>
        public AuditRekening()
        {
            GrootboekNr = "";
        }
    }
}
