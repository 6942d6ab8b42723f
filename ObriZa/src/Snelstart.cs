/*
 * Reads ledger-account balances for one period from an accounting package whose administrations
 * are either Access .mdb files in a folder or databases on a SQL Server. The settings form, once
 * created, passes its credentials and chosen administration back through OnSettingsChanged, and
 * that handler rebuilds the administration list. Inlezen takes the datasource from the form if
 * there is one, or else from the stored settings. It reads the fiscal-year start, computes the
 * period end with BepaalEinddatum and runs one aggregate query that returns a debit or credit
 * balance for each account. An Administratie must be set before either connection string can be
 * built.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    /// <summary>
    /// Overrides members of SQLServerPakketkoppeling. Username, Password, Administratie, SQLTimeout
    /// and AdministratiesChanged are inherited from it.
    /// </summary>
    public class Snelstart : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed. Other
        /// methods treat null as "no form", so they fall back to the stored datasource setting.
        /// </summary>
        private FrmSnelstart formulier;
        /// <summary>
        /// One list instance is cleared and refilled in place, so callers holding the reference
        /// returned by Administraties see each later refresh.
        /// </summary>
        private List<string> administraties = new List<string>();

        public override Form Formulier
        {
            get
            {
                // The event handlers are attached only when a new form instance is built, so a
                // form never gets the same handler twice.
                if (formulier == null)
                {
                    formulier = new FrmSnelstart();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the form's credentials back before anything else. GetAdministraties builds its
        /// SQL login from Username and Password, so it must run after that copy. A blank
        /// administration on the form keeps the previous selection.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (!string.IsNullOrEmpty(formulier.Administratie))
            {
                Administratie = formulier.Administratie;
            }

            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string DBLocatie { get { return SettingsDBKoppeling.SnelstartAdminstratieMap; } }

        /// <summary>
        /// Throws on the first missing setting, checked in this order: administration, folder,
        /// system database. For example, folder D and administration A give a data source of
        /// D\A.mdb.
        /// </summary>
        private string ConnectionStringAccess
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(DBLocatie)) throw new Exception("De locatie van de administraties is niet gevonden");
                if (string.IsNullOrEmpty(SysteemDatabase)) throw new Exception("Er is geen systeemdatabase (snelstart.mdw) opgegeven");
                return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}.mdb;User Id=admin;Password=;Jet OLEDB:System Database={1}", Path.Combine(DBLocatie, Administratie), SysteemDatabase);
            }
        }

        /// <summary>
        /// Read from the application settings. It is null when the key is absent, and
        /// ConnectionStringAccess and Validate then report it as missing.
        /// </summary>
        private string SysteemDatabase { get { return ConfigurationManager.AppSettings["SnelstartSysteemDB"]; } }

        /// <summary>
        /// The administration name is used as the database name, so each administration is its own
        /// SQL database.
        /// </summary>
        private string ConnectionStringSQL
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie)) throw new Exception("Selecteer eerst een administratie");
                if (string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer)) throw new Exception("Er is geen Sql-server opgegeven");

                var sb = new SqlConnectionStringBuilder();
                sb.DataSource = SettingsDBKoppeling.SnelstartSQLServer;
                sb.InitialCatalog = Administratie;
                sb.PersistSecurityInfo = true;

                // A SQL login is used only when both fields are filled in. If either one is empty,
                // Windows integrated security is used instead.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    sb.UserID = Username;
                    sb.Password = Password;
                }
                else
                {
                    sb.IntegratedSecurity = true;
                }
                // The same timeout applies to opening the connection and, further down, to each
                // command.
                sb.ConnectTimeout = SQLTimeout;
                return sb.ConnectionString;
            }
        }

        public override bool Beschikbaar
        {
            // True when the license list holds either the package-specific type or the
            // all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNELSTRT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get
            {
                // Access files need no login, so the answer is false. Any other datasource gives
                // null.
                if (SettingsDBKoppeling.SnelstartDatasource == SnelstartDatasource.Access) return false;
                return null;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Only Access is scanned on demand. A SQL list is filled only by the
                // settings-change handler. While the folder holds no .mdb files, every get scans
                // it again.
                if (SettingsDBKoppeling.SnelstartDatasource == SnelstartDatasource.Access && administraties.Count == 0)
                {
                    GetAdministraties();
                }
                return administraties;
            }
        }

        public override string FinancieelPakket => "SnelStart";

        public override string PakketID => "snelstart_db";

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Without a form the stored datasource setting is used. An
            // unknown datasource returns null.
            switch (formulier?.Datasource ?? SettingsDBKoppeling.SnelstartDatasource)
            {
                case (SnelstartDatasource.SQLServer):
                   return InlezenSQL(periode, jaar);
                case (SnelstartDatasource.Access):
                   return InlezenAcces(periode, jaar);
            }

            return null;
        }

        /// <summary>
        /// Returns a message key or null. A later check overwrites an earlier key. Because every
        /// check reads formulier.Datasource, the form must have been created first.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            // The else makes a missing setting report only the first key. File.Exists is reached
            // only when a path is actually configured.
            if (string.IsNullOrEmpty(SysteemDatabase) && formulier.Datasource == SnelstartDatasource.Access) fout = "GeenSysteemDatabaseOpgegeven";
            else if (!File.Exists(SysteemDatabase) && formulier.Datasource == SnelstartDatasource.Access) fout = "PadSysteemDatabaseOnjuist";
            if (string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer) && formulier.Datasource == SnelstartDatasource.SQLServer) fout = "SQLServer_Verplicht";
            return fout;
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            // Uses the same datasource choice as Inlezen. Each .mdb file in the folder becomes one
            // entry, named without its extension. A missing or empty folder simply leaves the list
            // empty.
            if ((formulier?.Datasource ?? SettingsDBKoppeling.SnelstartDatasource) == SnelstartDatasource.Access)
            {
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartAdminstratieMap))
                {
                    DirectoryInfo dir = new DirectoryInfo(SettingsDBKoppeling.SnelstartAdminstratieMap);
                    if (dir.Exists)
                    {
                        FileInfo[] bestanden = dir.GetFiles("*.mdb");
                        foreach (FileInfo fi in bestanden)
                        {
                            administraties.Add(Path.GetFileNameWithoutExtension(fi.FullName));
                        }
                    }
                }
            }
            else if (formulier != null && formulier.Datasource == SnelstartDatasource.SQLServer && formulier.AllowConnect)
            {
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer))
                {
                    var sb = new SqlConnectionStringBuilder();
                    sb.DataSource = SettingsDBKoppeling.SnelstartSQLServer;
                    // Connects to master only to enumerate databases. The selected administration
                    // plays no part here.
                    sb.InitialCatalog = "master";
                    sb.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        sb.UserID = Username;
                        sb.Password = Password;
                    }
                    else
                    {
                        sb.IntegratedSecurity = true;
                    }
                    sb.ConnectTimeout = SQLTimeout;

                    using (var connection = new SqlConnection(sb.ConnectionString))
                    {
                        try
                        {
                            connection.Open();
                            SqlCommand command = new SqlCommand("SELECT Name FROM sysdatabases ORDER BY Name", connection) {CommandTimeout = SQLTimeout};
                            SqlDataReader reader = command.ExecuteReader();

                            while (reader.Read())
                            {
                                var naam = reader[0].ToString();
                                // Leaves out the four SQL Server system databases, compared
                                // case-insensitively, so only user databases are offered as
                                // administrations.
                                if (!(naam.Equals("master", StringComparison.InvariantCultureIgnoreCase) || naam.Equals("model", StringComparison.InvariantCultureIgnoreCase) || naam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) || naam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                                {
                                    administraties.Add(reader[0].ToString());
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Clearing AllowConnect stops later refreshes from retrying the server
                            // until the form sets it again. Any names read before the failure stay
                            // in the list.
                            formulier.AllowConnect = false;
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }
            // Picks a default only when nothing is selected. For SQL this is the alphabetically
            // first user database.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First();
            }
        }

        private DataTable InlezenAcces(int periode, int jaar)
        {
            var resultaat = new DataTable();
            resultaat.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            DateTime? begindatum = null;
            // Reads the fiscal-year start setting. If it returns several rows, the last one wins.
            string queryMethodeByMonths = "SELECT fldBoekDatumVanaf FROM tblInstelling";
            // Groups the journal lines by account and nets debit against credit. A positive net
            // goes to Debet and a negative one to Credit, and accounts that net to zero are
            // dropped. For example, debits of 500 and credits of 200 give Debet 300 and Credit 0.
            string queryPeNumber = "Select * FROM ( Select G.fldNummer AS GrootboekNr, G.fldOmschrijving AS Omschrijving, IIF(SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0, SUM(JPR.fldDebet) - SUM(JPR.fldCredit), 0) AS Debet, IIF(SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0, SUM(JPR.fldCredit) - SUM(JPR.fldDebet), 0) AS Credit FROM ((tblJournaalpostRegel JPR INNER JOIN tblJournaalpost JP ON JP.fldJournaalpostID = JPR.fldJournaalpostID) INNER JOIN tblGrootboek G ON G.fldGrootboekID = JPR.fldGrootboekID) WHERE JP.fldDatum BETWEEN @Begindatum AND @Einddatum GROUP BY G.fldNummer, G.fldOmschrijving ) TBL WHERE Debet > 0 OR Credit > 0";

            using (var connection = new OleDbConnection(ConnectionStringAccess))
            {
                connection.Open();

                var cmd = new OleDbCommand(queryMethodeByMonths, connection);
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    begindatum = Convert.ToDateTime(reader[0]);
                }
                reader.Close();

                // Without a start date no period can be computed, so a DBException with the key
                // FoutBeginBoekjaar is raised.
                if (!begindatum.HasValue)
                {
                    connection.Close();
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
                }

                // Keeps the stored month and day but uses the requested year. A stored 1 April
                // with jaar 2023 gives 2023-04-01. A stored 29 February with a non-leap jaar makes
                // the DateTime constructor throw.
                begindatum = new DateTime(jaar, begindatum.Value.Month, begindatum.Value.Day);
                DateTime einddatum = BepaalEinddatum(periode, begindatum);
                OleDbCommand command = new OleDbCommand(queryPeNumber, connection);
                // OleDb binds parameters by position, so they must be added in the order they
                // appear in the query. The dates are passed as yyyy-MM-dd strings.
                command.Parameters.AddWithValue("@Begindatum", begindatum.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@Einddatum", einddatum.ToString("yyyy-MM-dd"));
                OleDbDataReader oleReader = command.ExecuteReader();
                while (oleReader.Read())
                {
                    // Every value is converted to a string to fit the four string columns.
                    resultaat.Rows.Add(new object[] { oleReader[0].ToString(), oleReader[1].ToString(), oleReader[2].ToString(), oleReader[3].ToString() });
                }
            }
            return resultaat;
        }

        private DataTable InlezenSQL(int periode, int jaar)
        {
            var resultaat = new DataTable();
            resultaat.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            string queryMethodeByMonths = "SELECT fldBoekDatumVanaf FROM tblInstelling";
            // Same logic as the Access query, written in T-SQL. Style 121 in Convert parses the
            // yyyy-MM-dd parameter strings, and the amounts are cast to varchar before they are
            // read.
            string queryPeNumber =
                "Select GrootboekNr, Omschrijving, CAST(Debet as varchar(255)) as Debet, CAST(Credit as varchar(255)) as Credit FROM ( Select G.fldNummer AS GrootboekNr, G.fldOmschrijving AS Omschrijving, CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) ELSE 0\tEND AS Debet, CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) ELSE 0 END AS Credit FROM ((tblJournaalpostRegel JPR INNER JOIN tblJournaalpost JP ON JP.fldJournaalpostID = JPR.fldJournaalpostID) INNER JOIN tblGrootboek G ON G.fldGrootboekID = JPR.fldGrootboekID) WHERE JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121) GROUP BY G.fldNummer, G.fldOmschrijving ) TBL WHERE Debet > 0 OR Credit > 0";

            DateTime? begindatum = null;
            using (var connection = new SqlConnection(ConnectionStringSQL))
            {
                connection.Open();
                var cmd = new SqlCommand(queryMethodeByMonths, connection) {CommandTimeout = SQLTimeout};
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    begindatum = Convert.ToDateTime(reader[0]);
                }
                reader.Close();

                if (!begindatum.HasValue)
                {
                    connection.Close();
                    throw new DBException(new Exception($"De begindatum van het boekjaar {jaar} kan niet worden bepaald"), "FoutBeginBoekjaar");
                }

                begindatum = new DateTime(jaar, begindatum.Value.Month, begindatum.Value.Day);
                DateTime einddatum = BepaalEinddatum(periode, begindatum);

                SqlCommand command = new SqlCommand(queryPeNumber, connection) {CommandTimeout = SQLTimeout};
                command.Parameters.AddWithValue("@Begindatum", begindatum.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@Einddatum", einddatum.ToString("yyyy-MM-dd"));
                SqlDataReader sqlReader = command.ExecuteReader();
                while (sqlReader.Read())
                {
                    resultaat.Rows.Add(
                            new object[]{sqlReader[0].ToString(),
											sqlReader[1].ToString(),
												sqlReader[2].ToString(),
													sqlReader[3].ToString()});
                }
                sqlReader.Close();
                connection.Close();
            }
            return resultaat;
        }

        /// <summary>
        /// First computes the year-end limit, the start plus 12 months minus a day: a start of
        /// 2023-04-01 gives 2024-03-31. It then computes the period end according to the customer's
        /// period scheme, and finally clamps the result to that limit.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime? begin)
        {
            DateTime eind, datum = begin.Value;
            datum = datum.AddMonths(12);
            DateTime grensdatum = datum.AddDays(-1);
            int aantalPeriodes = KlantRelatie.AantalPeriodes.Key;
            switch (aantalPeriodes)
            {
                // A period is 28 days. From a Sunday start of 2023-01-01, period 1 first gives
                // 2023-01-28, and the Sunday rule moves it to 2023-01-29.
                case (int)AantalPeriodes.Periodes13: // 4-wekenperiode
                    datum = begin.Value;
                    datum = datum.AddDays(28 * periode);
                    eind = datum.AddDays(-1);
                    datum = begin.Value;
                    // The end is then shifted by the start's weekday. Sunday adds 1 day, and Friday
                    // or Saturday move it on to the next Sunday. Otherwise it moves by 1 minus the
                    // weekday number: Monday moves 0 days and Wednesday moves 2 days earlier.
                    if (datum.DayOfWeek == DayOfWeek.Sunday)
                    {
                        eind = eind.AddDays(1);
                    }
                    else if (datum.DayOfWeek >= DayOfWeek.Friday)
                    {
                        eind = eind.AddDays(8 - (int)datum.DayOfWeek);
                    }
                    else
                    {
                        int naarVrijdag = 1;
                        datum = begin.Value;
                        eind = eind.AddDays(naarVrijdag - (int)datum.DayOfWeek);
                    }
                    break;
                // From a start of 2023-04-01, period 2 gives 2023-10-01 minus one day, which is
                // 2023-09-30.
                case (int)AantalPeriodes.Kwartalen: // Kwartaal
                    datum = begin.Value;
                    datum = datum.AddMonths(3 * periode);
                    eind = datum.AddDays(-1);
                    break;
                // The end is the start plus 7 times the period, minus a day, then shifted. A
                // Sunday start moves it back 6 days, so a start of 2023-01-01 in period 1 ends on
                // 2023-01-01 itself. Any other start moves it by 1 minus the weekday number, so a
                // Monday start stays put and a Wednesday start moves 2 days earlier.
                case (int)AantalPeriodes.Weken: // Weken
                    datum = begin.Value;
                    datum = datum.AddDays(7 * periode);
                    eind = datum.AddDays(-1);
                    datum = begin.Value;
                    if (datum.DayOfWeek == DayOfWeek.Sunday)
                    {
                        eind = eind.AddDays(-6);
                    }
                    else
                    {
                        int naarZondag = 1;
                        datum = begin.Value;
                        eind = eind.AddDays(naarZondag - (int)datum.DayOfWeek);
                    }
                    break;
                // From a start of 2023-04-01, period 3 gives 2023-07-01 minus one day, which is
                // 2023-06-30.
                default: // Maanden indeling
                    datum = begin.Value;
                    datum = datum.AddMonths(periode);
                    eind = datum.AddDays(-1);
                    break;
            }
            // The last period always ends on the year-end limit. For 13 periods this also covers
            // the day or two that 13 × 28 days leaves over. Any end past the limit is clamped back
            // to it.
            if (aantalPeriodes == periode || eind > grensdatum) eind = grensdatum;
            return eind;
        }
    }
}
