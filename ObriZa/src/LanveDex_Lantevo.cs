using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using static ObriZa.SettingsDBKoppeling;
using BelvaRix;

namespace ObriZa {
    /// <summary>
    /// Online-accounting connector that depends on a licence; behaviour comes from Lantevo_OAuth,
    /// and only its name, ID, licence check and source kind are set here.
    /// </summary>
    class LanveDex_Lantevo : Lantevo_OAuth {


        public override string FinancieelPakket {
            get { return "Lantevo LanveDex"; }
        }

        public override string PakketID {
            get {
                return "LanveDex_Lantevo";
            }
        }

        public override bool Beschikbaar {
            get {
                return Licentie.Any(t => t.Equals(LicentieType.ELITEGRPTW));
            }
        }

        public override BronSoort BronSoort {
            get { return BelvaRix.BronSoort.Balans; }
        }

    }
}
