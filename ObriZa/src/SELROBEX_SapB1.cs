namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Windows.Forms;

    using Microsoft.Practices.EnterpriseLibrary.Logging;

    using ObriZa.Forms;

    using BelvaRix;

    using LicentieType = SettingsDBKoppeling.LicentieType;

    public class SELROBEX_SapB1 : SQLServerPakketkoppeling
    {
        /// <summary>
        ///     Dit wordt het formulier dat gebruikt wordt om de Sql server (DB instance) en administratie te kunnen opgeven
        /// </summary>
        private FrmSapB1_SELROBEX formulier = null;

        /// <inheritdoc />
        public override Form Formulier
        {
            get
            {
                if (this.formulier == null)
                {
                    this.formulier = new FrmSapB1_SELROBEX();

                    // Als het formulier verdwijnt moet de verwijzing ook weg
                    this.formulier.Disposed += this.formulier_Disposed;

                    // Als iets verandert aan  bijvoorbeeld de gebruikersnaam moet PakketKoppeling dit weten
                    this.formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;

                    // Zet in de formulierelementen de waarden die er eerder zijn opgeslagen
                    this.formulier.Gebruikersnaam = this.Username;
                    // The stored credentials are shown again in the form.
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        /// <summary>
        ///     Als iets verandert aan de gebruikersnaam/het wachtwoord zorgt dit er voor dat die
        ///     settings worden bewaard en vervolgens de beschikbare Administraties pas worden ingelezen (met de nieuwe
        ///     gebruikersnaan/het wachtwoord)
        /// </summary>
        /// <param name="sender">Het object dat de aanroep heeft veroordzaakt (altijd FrmSapB1_SELROBEX)</param>
        /// <param name="e">De parameters van de verandering (altijd een Eventargs)</param>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Ik sla de nieuwe gebruikersnaam en wachtwoord op

            this.Username = this.formulier.Gebruikersnaam;
            // The credentials are stored before GetAdministraties runs, because the connection
            // builders there read Username and Password.
            this.Password = this.formulier.Wachtwoord;

            // Lees nu de beschikbare administraties in
            this.GetAdministraties();

            // Kondig aan dat er iets aan de administraties is gewijzigd
            this.AdministratiesChanged();
        }

        /// <summary>
        ///     Als het formulier wordt gedisposed (weg is) moet deze klasse de verwijzing weghalen (i.v.m. de
        ///     geheugenhuishouding)
        ///     Het formulier moet recht evredig met deze klasse wegvallen. Maar als het formulier iets langer duurt dan deze
        ///     klasse moet de verwijzing hier ook weg
        /// </summary>
        /// <param name="sender">Het object dat de aanroep heeft veroordzaakt (altijd FrmSapB1_SELROBEX)</param>
        /// <param name="e">De parameters van het object dat is weggevallen (altijd Event)</param>
        private void formulier_Disposed(object sender, EventArgs e)
        {
            this.formulier = null;
        }

        /// <summary>De connectiestring aan de hand waarvan voor iedere sessie verbinding wordt gemaakt met Sap</summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(this.Administratie))
                {
                    // ConnectionString throws until both an administration and a server are set.
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(this.DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                var b = new SqlConnectionStringBuilder();

                // Geef (de instantie van) de server in
                b.DataSource = this.DBServer;

                // Selecteer de eerste database die overeenkomt met de gekozen administratie
                b.InitialCatalog = administraties.First(a => a.Value.Equals(this.Administratie)).Key;

                // Onthoud de wachtwoorden
                b.PersistSecurityInfo = true;

                // SQL login is used only when both the user and the password are filled in;
                // otherwise Windows authentication is used.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    // Maak verbinding met gebruikmaking van de Sql-gebruikernaam en -wachtwoord
                    b.UserID = this.Username;
                    b.Password = this.Password;
                }
                else
                {
                    // Maak verbinding met gebruikmaking van de windows authentication van degene die is ingelogd op de huidige windows werkstation
                    b.IntegratedSecurity = true;
                }
                
                b.ConnectTimeout = this.SQLTimeout;

                return b.ConnectionString;
            }
        }
        
        /// <summary>
        ///     De Sql Server (instantie) waarop de Sap-databases staan
        /// </summary>
        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        // Houd hier de administraties bij die gevonden zijn op de SQL Server (als Administratie)
        private readonly Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.ADAMASAP);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Geef de waarden als een lijst zodat deze te onderscheiden zijn op naam en op de gekoppelde waarde
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Sap B1 SELROBEX";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "SELROBEX_SapB1_sql";
            }
        }
        
        /// <inheritdoc />
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Maak eerst een tabel aan waarin alles moet komen te staan
            var result = new DataTable();

            result.Columns.AddRange(
                new[]
                {
                    new DataColumn("GrootboekNr"),
                    new DataColumn("Omschrijving"),
                    new DataColumn("Debet"),
                    new DataColumn("Credit")
                });

            var iPeriode = periode;
            // The last period of the year is widened to 16 so that the closing periods are
            // included.
            if (KlantRelatie.AantalPeriodes.Key == periode) iPeriode = 16;

            // Eerste periode in het boekjaar
            var datVan = jaar.ToString() + "-01";

            // De laatste periode die moet worden meegenomen
            var datTot = jaar.ToString() + '-' + iPeriode.ToString().PadLeft(2, '0');

            // Accounts starting with 1, 2 or 3 are summed over all periods up to datTot, including
            // earlier years, which gives balance positions. Other accounts are summed only within
            // the year and only when transtype > 0. Valuta 0 selects the local debit and credit
            // columns; any other value selects the system currency columns.
            var sqlBal = string.Format(
                "SELECT t2.actid, t2.acctName, " +
                (((FrmSapB1_SELROBEX)this.Formulier).Valuta == 0 ? "SUM(ISNULL(t1.debit, 0) - ISNULL(t1.credit, 0)) " : "SUM(ISNULL(t1.sysdeb, 0) - ISNULL(t1.syscred, 0)) ") +
                "FROM jdt1 t1 JOIN oact t2 ON t2.acctcode = t1.Account JOIN ofpr t3 ON t3.absentry = t1.finncpriod WHERE (LEFT(t2.actid, 1) IN ('1', '2', '3') AND t3.code <= '{1}') OR (NOT LEFT(t2.actid, 1) IN ('1', '2', '3') AND t3.code >= '{0}' AND t3.code <= '{1}' AND t1.transtype > 0) GROUP BY t2.actid, t2.acctname ORDER BY t2.actid", 
                datVan, datTot);

            using (SqlConnection cn = new SqlConnection(this.ConnectionString))
            {
                cn.Open();

                var cmd2 = new SqlCommand(sqlBal, cn) { CommandTimeout = SQLTimeout };
                var dr2 = cmd2.ExecuteReader();

                while (dr2.Read())
                {
                    // De grootboekrekeningen in Sap B1 hebben lange nummers maar alleen de eerste 9 bevatten de nummers
                    // die in de Jaarrekening samenstelling worden gebruikt
                    var grootboeknr = dr2[0].ToString().Trim();
                    // Numbers longer than nine characters are cut to nine. Accounts sharing those
                    // nine characters still give separate rows.
                    grootboeknr = grootboeknr.Length > 9 ? grootboeknr.Substring(0, 9) : grootboeknr;

                    var omschrijving = dr2[1].ToString().Trim();

                    var bedrag = 0.0M;
                    var saldo = dr2[2].ToString().Trim();
                    decimal.TryParse(saldo, out bedrag);

                    // Rounding to cents happens before the zero test, so sub-cent balances are
                    // dropped.
                    bedrag = Math.Round(bedrag, 2);

                    // Het saldo (positieve bedragen zijn debet-boekingen en negatieve credit-boekingen)
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag != 0)
                    {
                        result.Rows.Add(grootboeknr, omschrijving, debet, credit);
                    }
                }
            }

            return result;
        }

        
        /// <summary>
        ///     Een methode om te kijken of alle parameters bij het laden van het formulier goed zijn ingevuld
        /// </summary>
        /// <returns>Een code als er een fout is gevonden en anders een lege string</returns>
        public override string Validate()
        {
            string foutCode = null;

            // Only the server is checked here. No connection is attempted, and success returns
            // null.
            if (string.IsNullOrEmpty(foutCode) && string.IsNullOrEmpty(this.DBServer))
            {
                foutCode = "GeenSapServerOpgegeven";
            }

            return foutCode;
        }

        /// <summary>Een methode die opgeeft wat er aan administraties voor deze koppeling beschikbaar is</summary>
        private void GetAdministraties()
        {
            // Maak de lijst leeg
            this.administraties.Clear();

            try
            {
                if (!string.IsNullOrEmpty(this.DBServer))
                {
                    // Bouw een connection string op met alleen een database-instantie
                    var connectionStringBuilderMaster = new SqlConnectionStringBuilder();
                    var connectionStringBuilderWerk = new SqlConnectionStringBuilder();

                    // Geef (de instantie van) de server in
                    connectionStringBuilderMaster.DataSource = this.DBServer;
                    // The database list is requested through master, because sp_databases runs
                    // from any database.
                    connectionStringBuilderMaster.InitialCatalog = "master";
                    connectionStringBuilderMaster.PersistSecurityInfo = true;
                    connectionStringBuilderWerk.DataSource = this.DBServer;
                    connectionStringBuilderWerk.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                    {
                        // Maak verbinding met gebruikmaking van de Sql-gebruikernaam en -wachtwoord
                        connectionStringBuilderMaster.UserID = this.Username;
                        connectionStringBuilderMaster.Password = this.Password;
                        connectionStringBuilderWerk.UserID = this.Username;
                        connectionStringBuilderWerk.Password = this.Password;
                    }
                    else
                    {
                        // Maak verbinding met gebruikmaking van de windows authentication van degene die is ingelogd op de huidige windows werkstation
                        connectionStringBuilderMaster.IntegratedSecurity = true;
                        connectionStringBuilderWerk.IntegratedSecurity = true;
                    }

                    connectionStringBuilderMaster.ConnectTimeout = this.SQLTimeout;
                    connectionStringBuilderWerk.ConnectTimeout = this.SQLTimeout;
                    // Maak een connectie met de Sql Server met zoekparameters die de gebruiker heeft opgegeven in het
                    // Inloggenformulier.
                    using (var conn = new SqlConnection(connectionStringBuilderMaster.ConnectionString))
                    {
                        conn.Open();

                        // Maak een query aan die de gebruiker, met behulp de opgegeven informatie, naar alle databases vraagt
                        // op de Sql-server.
                        var cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = this.SQLTimeout };
                        cmd.CommandType = CommandType.StoredProcedure;

                        var dr = cmd.ExecuteReader();

                        // i and s only collect counts and names. Nothing below reads them.
                        var i = 0;
                        var s = "gevonden databases: ";

                        // Zolang de leesopdracht data meeneemt, resulteert het in de namen van de databases op de Sql-server
                        while (dr.Read())
                        {
                            i++;

                            // Sla de databasenaam op
                            var databasenaam = dr[0].ToString();

                            // Voeg deze aan de gevonden databasenaam toe
                            s += databasenaam + ", ";

                            // Sla de werkelijke databases op in de lijst met administraties; voer geen administraties op in de
                            // beschermde systeemdatabases
                            // van Sql Server
                            if (!databasenaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                && !databasenaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                            {
                                // Lees de bedrijfsnaam uit de tabel oadm van deze database; lukt dat niet dan is het
                                // geen Sap-administratie en wordt de fout gelogd
                                try
                                {
                                    var administratienaam = string.Empty;

                                    // Maak een connectie met de Sql Server met zoekparameters die de gebruiker heeft opgegeven in het
                                    // Inloggenformulier.

                                    connectionStringBuilderWerk.InitialCatalog = databasenaam;

                                    using (var conn2 = new SqlConnection(connectionStringBuilderWerk.ConnectionString))
                                    {
                                        // A new connection is always closed here, so it is always opened.
                                        if (conn2.State == ConnectionState.Closed)
                                        {
                                            conn2.Open();
                                        }

                                        // Maak een query aan die de bedrijfsnaam van de administratie opvraagt
                                        var cmd2 = new SqlCommand("SELECT compnyname FROM oadm", conn2) { CommandTimeout = this.SQLTimeout };
                                        using (var dr2 = cmd2.ExecuteReader())
                                        {
                                            // Zolang de leesopdracht data meeneemt, resulteert het in de bedrijfsnaam
                                            while (dr2.Read())
                                            {
                                                administratienaam = dr2[0].ToString().Trim();
                                            }
                                        }
                                    }

                                    // Voeg deze database met administratienaam toe aan de lijst met administraties
                                    this.administraties.Add(databasenaam, string.Format("{0} ({1})", administratienaam, databasenaam));
                                }
                                catch (Exception exception)
                                {
                                    Logger.Write(exception);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Only a failure outside the per-database loop reaches here, such as the master
                // connection failing.
                MessageBox.Show(Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                Logger.Write(exc);
            }

            // Kies de eerste administratie als er nog geen is gekozen
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
