/*
 * Holds one SMPWIN administration's name, year and database file; ToString shows it as the name
 * with the year, for example "Demo (2023)".
 */
namespace ObriZa.MelviriaSMPWIN
{
    public class SMPWINAdministratie
    {
        public string Administratienaam { get; set; }

        public int Jaar { get; set; }

        public string DatabaseBestand { get; set; }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Administratienaam, Jaar);
        }
    }
}
