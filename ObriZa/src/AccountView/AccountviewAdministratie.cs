/*
 * Holds one AccountView administration as four independent string properties: code, name,
 * directory and key. Nothing here validates them or links them, so each value is exactly what the
 * caller last assigned, and null until then.
 */
namespace ObriZa.AccountView
{
    public class AccountviewAdministratie
    {
        private string administratieCode;

        public string AdministratieCode
        {
            get { return administratieCode; }
            set { administratieCode = value; }
        }

        private string administratieNaam;

        public string AdministratieNaam
        {
            get { return administratieNaam; }
            set { administratieNaam = value; }
        }

        private string administratieDirectory;

        public string AdministratieDirectory
        {
            get { return administratieDirectory; }
            set { administratieDirectory = value; }
        }

        private string administratieKey;

        public string AdministratieKey
        {
            get { return administratieKey; }
            set { administratieKey = value; }
        }
    }
}
