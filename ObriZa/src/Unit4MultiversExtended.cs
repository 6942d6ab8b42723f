/*
 * Reuses the Unit4Agresso ODBC reading unchanged, changing only the license check (DBU4MULTEX or
 * DBALLES) and the package name and ID it reports.
 */
using System.Linq;

namespace ObriZa
{
    public class Unit4MultiversExtended : Unit4Agresso
    {
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4MULTEX || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override string FinancieelPakket
        {
            get { return "Unit4 Multivers Extended"; }
        }
        
        public override string PakketID
        {
            get { return "Unit4_Multivers_Extended"; }
        }
    }
}
