namespace ObriZa.SnelStart
{
    /// <summary>
    /// Waar de database van een SnelStart-administratie staat.
    /// </summary>
    public enum DatabaseType { Online, Lokaal, Netwerk }

    /// <summary>
    /// De verbindingsgegevens van een SnelStart-administratie, zoals de GateWay ze na het inloggen
    /// teruggeeft. De tekst in de lijst met administraties is de naam.
    /// </summary>
    public class SnelStartAdministratie
    {
        public string Server { get; set; }
        public string Database { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool UseWindowsCredentials { get; set; }
        public string MDFFileLocation { get; set; }
        public string AdministratieNaam { get; set; }
        public DatabaseType DBType { get; set; }

        public override string ToString()
        {
            return AdministratieNaam;
        }
    }
}
