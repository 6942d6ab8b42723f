/*
 * Reuses the inherited ODBC reading and settings behaviour unchanged; it differs only in display
 * name, package ID and the licence type that makes it available.
 */
namespace ObriZa
{
    using System.Linq;

    public class Unit4MultiversExtended_Kostenplaatsen : Unit4Agresso_Kostenplaatsen
    {
        public override bool Beschikbaar =>
            SettingsDBKoppeling.Licentie.Any(t => (t == SettingsDBKoppeling.LicentieType.DBU4MULTEX) || (t == SettingsDBKoppeling.LicentieType.DBALLES));

        public override string FinancieelPakket =>
            "Unit4 Multivers Extended";

        public override string PakketID =>
            "Unit4_Multivers_Extended";
    }
}
