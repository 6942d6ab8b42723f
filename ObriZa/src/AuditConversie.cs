/*
 * Carries one Saldo for a Jaar and Periode, identified by GrootboekNr, Kostenplaatscode and
 * Kostendragercode.
 */
using System;

namespace ObriZa
{
    public class AuditConversie
    {
        public Int32 Jaar { get; set; }
        public Int32 Periode { get; set; }
        public string GrootboekNr { get; set; }
        public string Kostenplaatscode { get; set; }
        public string Kostendragercode { get; set; }
        public Decimal Saldo { get; set; }

        /// <summary>
        /// The three codes start as empty strings instead of null; Jaar, Periode and Saldo keep
        /// their zero defaults.
        /// </summary>
        public AuditConversie()
        {
            GrootboekNr = "";                
            Kostenplaatscode = "";
            Kostendragercode = "";            
        }
    }
}
