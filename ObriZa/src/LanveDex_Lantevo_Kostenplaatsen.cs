/*
 * Reuses the Lantevo OAuth cost-centre link unchanged, reporting itself as "Lantevo LanveDex" with
 * ID LanveDex_Lantevo. It is offered only under the ELITEGRPTW licence and reads balance-sheet
 * data.
 */
using System.Linq;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using BelvaRix;
using Lanlerix;
using ObriZa.Forms;
using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Only name, ID, licence and source type differ here; everything else is taken from
    /// Lantevo_OAuth_Kostenplaatsen.
    /// </summary>
    class LanveDex_Lantevo_Kostenplaatsen : Lantevo_OAuth_Kostenplaatsen
    {
        public override string FinancieelPakket
        {
            get { return "Lantevo LanveDex"; }
        }

        public override string PakketID
        {
            get
            {
                return "LanveDex_Lantevo";
            }
        }

        public override bool Beschikbaar
        {
            // Any returns false on an empty licence list, so the package is then unavailable.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.ELITEGRPTW); }
        }

        public override BronSoort BronSoort
        {
            // Balance-sheet source, unlike the profit-and-loss totals a base link may read.
            get { return BronSoort.Balans; }
        }
    }
}
