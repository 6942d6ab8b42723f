/*
 * Holds a database, an administration number and a company name, and shows them as the name
 * followed by the number in parentheses.
 */
using System;

namespace ObriZa.Assistance_PSO
{
    public class AssistancePsoAdministratie
    {
        public string Database { get; set; }

        public string AdministratieNummer { get; set; }

        public string Bedrijfsnaam { get; set; }

        public override string ToString()
        {
            // With a null or empty number only Bedrijfsnaam is returned, so the text never ends in
            // empty parentheses.
            if (String.IsNullOrEmpty(AdministratieNummer))
            { 
                return Bedrijfsnaam;
            }
            return String.Format("{0} ({1})", Bedrijfsnaam, AdministratieNummer);
        }
    }
}
