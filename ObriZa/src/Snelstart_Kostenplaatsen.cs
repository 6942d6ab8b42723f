/*
 * Reads debit and credit totals per ledger account and cost center from a SnelStart
 * administration, and returns them as a six-column string DataTable. The administration is either
 * an Access .mdb file in a folder or a database on a SQL Server. The settings form is created on
 * demand and pushes credentials and the chosen administration back through its settings event,
 * which rebuilds the administration list and notifies the base class. Inlezen picks the Access or
 * SQL path from the form's datasource, or from the stored setting when there is no form. Both
 * paths read the fiscal-year start from tblInstelling, move it into the requested year, let
 * BepaalEinddatum derive the period end, and run one grouped query over that date range.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Configuration;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Snelstart_Kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {

        /// <summary>
        /// Created lazily by Formulier and set back to null when disposed; while it exists, several
        /// members read its Datasource in place of the stored setting.
        /// </summary>
        private FrmSnelstart formulier;
        /// <summary>
        /// Cached administration names, rebuilt from scratch by GetAdministraties: .mdb file names
        /// without extension for Access, database names for SQL Server.
        /// </summary>
        private List<string> administraties = new List<string>();

        public override Form Formulier
        {
            get
            {
                // formulier_Disposed clears this field when the form is disposed, so the next
                // access builds a fresh form prefilled with the current credentials.
                if (formulier == null)
                {
                    formulier = new FrmSnelstart();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged); ;
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }


        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Credentials are copied before GetAdministraties runs because the SQL Server listing
            // connects with Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            // An empty selection on the form keeps the current Administratie instead of clearing
            // it.
            if (!String.IsNullOrEmpty(formulier.Administratie))
            {
                Administratie = formulier.Administratie;
            }
            GetAdministraties();
            // Raised only after the list is rebuilt, so listeners see the new names.
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string DBLocatie
        {
            get { return SettingsDBKoppeling.SnelstartAdminstratieMap; }
        }

        private string ConnectionStringAccess
        {
            get
            {
                // Each check throws with a user-facing message, so no connection is attempted with
                // a partial path. For example, folder Map and administration Demo give Data Source
                // Map\Demo.mdb.
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(DBLocatie))
                {
                    throw new Exception("De locatie van de administraties is niet gevonden");
                }
                if (String.IsNullOrEmpty(SysteemDatabase))
                {
                    throw new Exception("Er is geen systeemdatabase (snelstart.mdw) opgegeven");
                }
                // The administration name becomes the .mdb file name, and the file from
                // SysteemDatabase is passed as the Jet system database. The login is fixed to
                // admin with an empty password.
                return String.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}.mdb;User Id=admin;Password=;Jet OLEDB:System Database={1}",
                                            Path.Combine(DBLocatie, Administratie),
                                            SysteemDatabase
                                            );
            }
        }


        private string SysteemDatabase
        {
            // Read from the appSettings key SnelstartSysteemDB; an absent key gives null, which
            // ConnectionStringAccess and Validate both treat as missing.
            get { return ConfigurationManager.AppSettings["SnelstartSysteemDB"]; }
        }

        private string ConnectionStringSQL
        {
            get
            {
                // The selected administration is used as the database name (InitialCatalog) on the
                // configured server.
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                SqlConnectionStringBuilder connectionStringBulder = new SqlConnectionStringBuilder();
                connectionStringBulder.DataSource = SettingsDBKoppeling.SnelstartSQLServer;
                connectionStringBulder.InitialCatalog = Administratie;
                connectionStringBulder.PersistSecurityInfo = true;
                // A SQL login is used only when both username and password are filled; if either
                // is empty, the Windows account of the process connects instead.
                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    connectionStringBulder.UserID = Username;
                    connectionStringBulder.Password = Password;
                }
                else
                {
                    connectionStringBulder.IntegratedSecurity = true;
                }
                // The same SQLTimeout also bounds each command in InlezenSQL.
                connectionStringBulder.ConnectTimeout = SQLTimeout;
                return connectionStringBulder.ConnectionString;
            }
        }
        

        public override bool Beschikbaar
        {
            // True when the license list contains either the SnelStart-specific type or the
            // all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSNELSTRT || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            // Access never needs a login; for any other datasource the answer is null, not true or
            // false.
            get { return SettingsDBKoppeling.SnelstartDatasource == SnelstartDatasource.Access ? false : (bool?)null; }
        }
        
        public override List<string> Administraties
        {
            get
            {
                // Only the Access list is filled lazily here. GetAdministraties lists SQL Server
                // databases only while the form exists and allows connecting, so that list is
                // filled through the settings event.
                if (SettingsDBKoppeling.SnelstartDatasource == SnelstartDatasource.Access
                    && administraties.Count == 0)
                {
                    GetAdministraties();
                }
                return administraties;
            }
        }

        public override string FinancieelPakket
        {
            get { return "SnelStart"; }
        }

        public override string PakketID
        {
            get { return "snelstart_db"; }
        }

        /// <summary>
        /// The form's live choice decides the path; a datasource other than the two known ones
        /// yields null instead of a table.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // Without a form the stored datasource setting is used.
            switch (formulier?.Datasource ?? SettingsDBKoppeling.SnelstartDatasource)
            {
                case SnelstartDatasource.SQLServer:
                    return InlezenSQL(periode, jaar);
                case SnelstartDatasource.Access:
                    return InlezenAcces(periode, jaar);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns a message key, or null when nothing is wrong. The datasource conditions exclude
        /// each other, so at most one key is set: Access needs the configured system database to
        /// exist as a file, and SQL Server needs a server name.
        /// </summary>
        public override string Validate()
        {
            string validatieFout = null;
            if (string.IsNullOrEmpty(SysteemDatabase) && formulier.Datasource == SnelstartDatasource.Access)
            {
                validatieFout = "GeenSysteemDatabaseOpgegeven";
            }
            else if (!File.Exists(SysteemDatabase) && formulier.Datasource == SnelstartDatasource.Access)
            {
                validatieFout = "PadSysteemDatabaseOnjuist";
            }
            if (string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer) && formulier.Datasource == SnelstartDatasource.SQLServer)
            {
                validatieFout = "SQLServer_Verplicht";
            }
            return validatieFout;
        }

        private void GetAdministraties()
        {
            // Cleared first so that switching datasource never mixes .mdb names with database
            // names.
            administraties.Clear();
            // The form's current datasource takes precedence over the stored setting.
            if ((formulier?.Datasource ?? SettingsDBKoppeling.SnelstartDatasource) == SnelstartDatasource.Access)
            {
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartAdminstratieMap))
                {
                    DirectoryInfo dir = new DirectoryInfo(SettingsDBKoppeling.SnelstartAdminstratieMap);
                    if (dir.Exists)
                    {
                        // Every .mdb file in the folder counts as an administration; an unset or
                        // missing folder leaves the list empty.
                        FileInfo[] files = dir.GetFiles("*.mdb");
                        foreach (FileInfo file in files)
                        {
                            administraties.Add(Path.GetFileNameWithoutExtension(file.FullName));
                        }
                    }
                }
            }
            else if( formulier != null && formulier.Datasource == SnelstartDatasource.SQLServer)
            {
                // AllowConnect gates the connection. A failed attempt below sets it to false, so
                // later refreshes skip the server while it stays false.
                if (formulier.AllowConnect)
                {
                    if (!string.IsNullOrEmpty(SettingsDBKoppeling.SnelstartSQLServer))
                    {
                        SqlConnectionStringBuilder connectionStringBulder = new SqlConnectionStringBuilder();
                        connectionStringBulder.DataSource = SettingsDBKoppeling.SnelstartSQLServer;
                        // Connects to master, where sysdatabases lists every database on the
                        // server.
                        connectionStringBulder.InitialCatalog = "master";
                        connectionStringBulder.PersistSecurityInfo = true;
                        if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                        {
                            connectionStringBulder.UserID = Username;
                            connectionStringBulder.Password = Password;
                        }
                        else
                        {
                            connectionStringBulder.IntegratedSecurity = true;
                        }
                        connectionStringBulder.ConnectTimeout = SQLTimeout;

                        using (SqlConnection connection = new SqlConnection(connectionStringBulder.ConnectionString))
                        {
                            try
                            {
                                connection.Open();
                                SqlCommand cmd = new SqlCommand(@"SELECT Name FROM sysdatabases ORDER BY Name", connection) { CommandTimeout = SQLTimeout };
                                var dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    string administratie = dr[0].ToString();
                                    // The four SQL Server system databases are skipped, compared
                                    // case-insensitively; every other database on the server ends
                                    // up in the list.
                                    if (!administratie.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                        && !administratie.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                                        && !administratie.Equals("msdb", StringComparison.InvariantCultureIgnoreCase)
                                        && !administratie.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                                    {
                                        administraties.Add(dr[0].ToString());
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any failure, whether on open or on read, disables further
                                // connects and shows the exception text; names read before the
                                // failure stay in the list.
                                formulier.AllowConnect = false;
                                MessageBox.Show(ex.Message);
                            }
                        }
                        
                    }
                }
            }
            // Picks the first name only when nothing is selected yet. SQL Server names arrive
            // sorted by name, while the Access order is whatever GetFiles returns.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
                Administratie = administraties.First();
        }

        private DataTable InlezenAcces(int periode, int jaar)
        {
            DataTable retval = new DataTable();
            // Both read paths build the same six string columns. Rows are copied by position, so
            // the SELECT column order must match this order even though the query aliases differ
            // from these column names.
            retval.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Kostenplaatscode", typeof(string)),
                                                       new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string))});

            DateTime? begin = null;


            // The stored fiscal-year start; only its month and day are used later.
            string sqlBegindatumQuery = @"SELECT fldBoekDatumVanaf FROM tblInstelling";

            // The LEFT JOINs keep every active ledger account, even one without journal lines in
            // the range, and give one row per ledger and cost center pair. IIF nets the sums onto
            // one side: debit 100 and credit 30 give Debet 70 and Credit 0. Both BETWEEN bounds
            // are inclusive.
            string sqlQuery = @"Select G.fldNummer AS GrootboekNr,
                                    G.fldOmschrijving AS Omschrijving,
                                    K.fldNummer AS Kostenplaatsnr, 
	                                K.fldOmschrijving as KostenplaattOmschrijving,
                                    IIF(SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0, SUM(JPR.fldDebet) - SUM(JPR.fldCredit), 0) AS Debet,
                                    IIF(SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0, SUM(JPR.fldCredit) - SUM(JPR.fldDebet), 0) AS Credit
                                FROM
                                    tblGrootboek G
                                    LEFT JOIN (
                                        SELECT
                                            JR.fldGrootboekID, JR.fldKostenplaatsID, JR.fldDebet, JR.fldCredit
                                        FROM
                                            tblJournaalpostRegel JR
                                            JOIN tblJournaalpost JP ON JR.fldJournaalpostID = JP.fldJournaalpostID
                                                AND JP.fldDatum BETWEEN @Begindatum AND @Einddatum
                                    ) JPR ON G.fldGrootboekID = JPR.fldGrootboekID
	                                LEFT JOIN tblKostenplaats K on JPR.fldKostenplaatsID = K.fldKostenplaatsID
                                WHERE
                                    G.fldNonactief = 0 
                                GROUP BY G.fldNummer, G.fldOmschrijving, K.fldNummer, K.fldOmschrijving ";

            using (OleDbConnection connection = new OleDbConnection(ConnectionStringAccess))
            {
                connection.Open();

                OleDbCommand cmdBe = new OleDbCommand(sqlBegindatumQuery, connection);
                OleDbDataReader readerBe = cmdBe.ExecuteReader();
                // With several rows, the last one read wins; with none, begin stays null and the
                // method throws.
                while (readerBe.Read())
                {
                    begin = Convert.ToDateTime(readerBe[0]);
                }
                readerBe.Close();
                if (begin == null)
                {
                    connection.Close();
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
                }
                // Only month and day are kept and moved into the requested year: a stored start of
                // 1 July with jaar 2024 gives 1 July 2024.
                begin = new DateTime(jaar, begin.Value.Month, begin.Value.Day);
                DateTime eind = BepaalEinddatum(periode, begin);


                OleDbCommand cmd = new OleDbCommand(sqlQuery, connection);
                // The OLE DB provider binds parameters by position, not by name, so these two must
                // be added in the order their placeholders appear in the query.
                cmd.Parameters.AddWithValue("@Begindatum", begin.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@Einddatum", eind.ToString("yyyy-MM-dd"));
                OleDbDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Every value, the sums included, is stored in its string form.
                    retval.Rows.Add(new object[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString() });
                }
                return retval;
            }

        }


        private DataTable InlezenSQL(int periode, int jaar)
        {
            DataTable retval = new DataTable();
            retval.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                       new DataColumn("Omschrijving", typeof(string)),
                                                       new DataColumn("Kostenplaatscode", typeof(string)),
                                                       new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string))});


            string sqlBegindatumQuery = @"SELECT fldBoekDatumVanaf FROM tblInstelling";

            // Same aggregation as the Access query, with CASE instead of IIF and the sums
            // converted to varchar. A ledger account without journal lines gets NULL sums, which
            // fall into ELSE 0. Rows are ordered by ledger and cost center number.
            string sqlQuery = @"Select G.fldNummer AS GrootboekNr,
                                    G.fldOmschrijving AS Omschrijving,
                                    K.fldNummer AS Kostenplaatsnr, 
	                                K.fldOmschrijving as KostenplaattOmschrijving,
                                    CONVERT(varchar, CASE WHEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) > 0 THEN SUM(JPR.fldDebet) - SUM(JPR.fldCredit) ELSE 0 END) AS Debet,
                                    CONVERT(varchar, CASE WHEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) > 0 THEN SUM(JPR.fldCredit) - SUM(JPR.fldDebet) ELSE 0 END) AS Credit
                                FROM
                                    tblGrootboek G
                                    LEFT JOIN (
                                        SELECT
                                            JR.fldGrootboekID, JR.fldKostenplaatsID, JR.fldDebet, JR.fldCredit
                                        FROM
                                            tblJournaalpostRegel JR
                                            JOIN tblJournaalpost JP ON JR.fldJournaalpostID = JP.fldJournaalpostID
                                                AND JP.fldDatum BETWEEN Convert(Datetime, @Begindatum, 121) AND Convert(Datetime, @Einddatum, 121)
                                    ) JPR ON G.fldGrootboekID = JPR.fldGrootboekID
	                                LEFT JOIN tblKostenplaats K on JPR.fldKostenplaatsID = K.fldKostenplaatsID
                                WHERE
                                    G.fldNonactief = 0 
                                GROUP BY G.fldNummer, G.fldOmschrijving, K.fldNummer, K.fldOmschrijving
                                ORDER BY GrootboekNr, Kostenplaatsnr";

            DateTime? begin = null;

            using (SqlConnection connection = new SqlConnection(ConnectionStringSQL))
            {
                //Boekdatum vanaf ophalen
                connection.Open();
                SqlCommand cmdBe = new SqlCommand(sqlBegindatumQuery, connection) { CommandTimeout = SQLTimeout };
                SqlDataReader readerBe = cmdBe.ExecuteReader();
                while (readerBe.Read())
                {
                    begin = Convert.ToDateTime(readerBe[0]);
                }
                readerBe.Close();
                if (begin == null)
                {
                    connection.Close();
                    throw new DBException(new Exception(string.Format("De begindatum van het boekjaar {0} kan niet worden bepaald", jaar)), "FoutBeginBoekjaar");
                }

                begin = new DateTime(jaar, begin.Value.Month, begin.Value.Day);
                DateTime eind = BepaalEinddatum(periode, begin);


                SqlCommand cmd = new SqlCommand(sqlQuery, connection) { CommandTimeout = SQLTimeout };
                // The dates are passed as yyyy-MM-dd strings, which the query converts with style
                // 121 to match that layout.
                cmd.Parameters.AddWithValue("@Begindatum", begin.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@Einddatum", eind.ToString("yyyy-MM-dd"));
                SqlDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    retval.Rows.Add(new object[] { reader[0].ToString(), reader[1].ToString(), reader[2].ToString(), reader[3].ToString(), reader[4].ToString(), reader[5].ToString() });
                }
                reader.Close();
                connection.Close();
                return retval;
            }

        }

        /// <summary>
        /// Derives the last day of period periode counted from begin, using the scheme in
        /// KlantRelatie.AantalPeriodes. It never returns a date past the last day of the 12 months
        /// that start at begin.
        /// </summary>
        private DateTime BepaalEinddatum(int periode, DateTime? begin)
        {
            DateTime eind, maxEinddatum;

            // Upper bound: a begin of 1 January 2024 gives 31 December 2024.
            maxEinddatum = begin.Value.AddMonths(12).AddDays(-1);

            switch (KlantRelatie.AantalPeriodes.Key)
            {
                case (int)AantalPeriodes.Periodes13:
                    // 13 periodes of 4 weken  Boekjaar ongeveer 52 weken
                    eind = begin.Value.AddDays(28 * periode).AddDays(-1);
                    // Shifts the end so that periods line up on Monday starts. A begin of Monday 1
                    // January 2024 with periode 1 gives 28 January 2024 and no shift. A Sunday
                    // start moves the end one day later, and a Friday start adds 8 - 5 = 3 days.
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        //Startdatum boekjaar is Zondag, kan dus geen begin van de Maandag worden
                        eind = eind.AddDays(+1);
                    else if (begin.Value.DayOfWeek < DayOfWeek.Thursday)
                        // Correctie. De begin_datum moet een Maandag worden
                        eind = eind.AddDays(1-(int)begin.Value.DayOfWeek);
                    else
                        // Correctie. De begin_datum moet een Maandag worden. (ISO rekenmethode)
                        eind = eind.AddDays(8-(int)begin.Value.DayOfWeek);
                    break;
                case (int)AantalPeriodes.Kwartalen:
                    // Example: periode 2 from 1 January gives 30 June.
                    eind = begin.Value.AddMonths(3 * periode).AddDays(-1);
                    break;
                case (int)AantalPeriodes.Weken:
                    // Boekjaar ongeveer 52 weken
                    eind = begin.Value.AddDays(7 * periode).AddDays(-1);
                    // Example: a begin of Wednesday 1 January 2025 with periode 1 gives 7 January,
                    // and the 1 - 3 = -2 day shift gives Sunday 5 January. A Sunday start moves
                    // the end six days earlier.
                    if (begin.Value.DayOfWeek == DayOfWeek.Sunday)
                        //Startdatum boekjaar is Zondag, kan dus geen begin van de Maandag worden
                        eind = eind.AddDays(-6);
                    else
                        // Correctie. De begin_datum moet een Maandag worden
                        eind = eind.AddDays(1-(int)begin.Value.DayOfWeek);
                    break;
                default:
                    //Iedere periode 1 maand.
                    eind = begin.Value.AddMonths(periode).AddDays(-1);
                    break;
            }
            // The end is capped at maxEinddatum when periode equals the Key of AantalPeriodes or
            // when the computed end runs past that date.
            if (KlantRelatie.AantalPeriodes.Key == periode || eind > maxEinddatum)
            {
                eind = maxEinddatum;
            }
            return eind;
        }

    }
}
