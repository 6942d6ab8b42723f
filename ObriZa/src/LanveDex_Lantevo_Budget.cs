using System.Linq;

namespace ObriZa
{
    /// <summary>
    /// Lantevo budget connector with its own name and package ID.
    /// </summary>
    class LanveDex_Lantevo_Budget : ObriZa.Lantevo_OAuth_Budget
    {
        public override string FinancieelPakket => "Lantevo LanveDex";

        public override string PakketID => "LanveDex_Lantevo";

        /// <summary>
        /// Unlike the other connectors, the all-connectors licence does not enable this one. Only
        /// its own licence type does.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t=> t== SettingsDBKoppeling.LicentieType.ELITEGRPTW);

        public override BelvaRix.BronSoort BronSoort
        {
            get { return BelvaRix.BronSoort.Balans; }
        }
    }
}
