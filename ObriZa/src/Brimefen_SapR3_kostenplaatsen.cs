/*
 * Reads general-ledger balances, split by cost centre, from SAP tables in SQL Server databases and
 * returns them as a DataTable of formatted rows. A settings form supplies the credentials. When
 * those change, GetAdministraties scans each database on the configured server except master,
 * model, msdb and tempdb for a T001 table. It records the schema prefix per database and one
 * administration entry per T001 client and company-code pair. Inlezen splits the selected entry's
 * key back into database, client and company code, then runs three queries: account totals,
 * cost-centre names and cost-centre totals. Each account total minus its cost-centre totals
 * becomes a remainder row without a cost centre. Inlezen relies on GetAdministraties having filled
 * administraties and sapschemas beforehand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BelvaRix;
using ValbeVel;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ObriZa.Forms;

namespace ObriZa
{
    public class Brimefen_SapR3_kostenplaatsen : SQLServerPakketkoppelingKostenplaatsen
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed, so the next
        /// get builds a fresh form; Inlezen reads the language code from it only while it exists.
        /// </summary>
        private FrmSapR3 formulier = null;

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The new form starts with the stored credentials, and changes flow back
                    // through formulier_OnSettingsChanged.
                    formulier = new FrmSapR3();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier as Form;
            }
        }

        /// <summary>
        /// The credentials are copied back first because GetAdministraties and ConnectionString
        /// read Username and Password; the list is rebuilt before AdministratiesChanged so
        /// listeners see the new entries.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        /// <summary>
        /// Clearing the field makes Formulier create a new form on the next access instead of
        /// returning the disposed one.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        
        /// <summary>
        /// Builds the connection to the database of the selected administration. Administratie
        /// holds a display value, so the entry is found by value; First throws if no entry matches.
        /// For a key such as "PRD/100/1000" the catalog is "PRD". SQL login is used only when both
        /// user name and password are filled; otherwise Windows integrated security is used.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (String.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                KeyValuePair<string, string> configuratiegegevens = administraties.First(a => a.Value.Equals(Administratie));
                string[] onderdelen = configuratiegegevens.Key.Split(new char[] { '/' });
                string db = onderdelen[0];

                SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                sb.DataSource = DBServer;

                sb.InitialCatalog = db;
                sb.PersistSecurityInfo = true;

                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    sb.UserID = Username;
                    sb.Password = Password;
                }
                else
                {
                    sb.IntegratedSecurity = true;
                }
                sb.ConnectTimeout = SQLTimeout;

                return sb.ConnectionString;
            }
        }

        /// <summary>
        /// Prefix such as "dbo." put before every SAP table name, or empty; GetAdministraties
        /// overwrites it while scanning and Inlezen sets it from sapschemas before querying.
        /// </summary>
        private string sapschema = "";
        /// <summary>
        /// Maps database name to its T001 schema prefix, filled during the GetAdministraties scan.
        /// </summary>
        private Dictionary<string, string> sapschemas = new Dictionary<string, string>();

        private string DBServer
        {
            get
            {
                return SettingsDBKoppeling.SapSQLServer;
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // True only when the licence list contains the LANTORSAP licence type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.LANTORSAP);
            }
        }
        
        public override bool? RequieresLogin
        {
            get
            {
                 return null;
            }
        }

        /// <summary>
        /// Key is "database/MANDT/BUKRS" and value is "BUTXT (key)". Because the value repeats the
        /// key, the values are unique and can serve as the selection text in Administratie.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override List<string> Administraties
        {
            get 
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sap R3/SE Brimefen";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SapR3_sql";
            }
        }
        
        /// <summary>
        /// Returns one row per account and cost centre, plus one per account for the part of its
        /// total not booked on a cost centre. Debet and Credit are stored as strings, and rows with
        /// a zero balance are left out.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable grootboekSaldi = new DataTable();
            grootboekSaldi.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                                                             new DataColumn("Omschrijving", typeof(string)),
                                                             new DataColumn("Kostenplaatscode", typeof(string)),
                                                             new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                             new DataColumn("Debet", typeof(string)),
                                                             new DataColumn("Credit", typeof(string))});

            List<Rekening> rekeningen = new List<Rekening>();
            List<Kostenplaats> kostenplaatsen = new List<Kostenplaats>();
            List<Conversierecord> conversies = new List<Conversierecord>();

            // For the key "PRD/100/1000", part 0 is the database, part 1 the client used as @mandt
            // and part 2 the company code used as @bukrs.
            KeyValuePair<string, string> configuratiegegevens = administraties.First(a => a.Value.Equals(Administratie));
            string[] onderdelen = configuratiegegevens.Key.Split(new char[] { '/' });
            string mandt = onderdelen[1];
            string bukrs = onderdelen[2];

            // With no form open the code is null and the queries receive an empty string instead.
            string taalcode = formulier != null ? formulier.Taalcode : null;

            // The schema that owns T001 in the selected database is the prefix for all SAP tables.
            // The latest GetAdministraties scan looked it up in that database.
            sapschema = sapschemas[onderdelen[0]];

            // p is the number of period columns added to the opening column HSLVT; when periode
            // equals the key of KlantRelatie.AantalPeriodes, all columns up to HSL14 are included.
            int p = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                p = 14;
            }

            string commandText = "SELECT t3.SAKAN, t4.TXT50, SUM( t1.HSLVT";
            // For p = 2 the select reads "SUM( t1.HSLVT + t1.HSL01 + t1.HSL02 )", and the " )"
            // from commandText2 closes it.
            for (int i = 1; i <= p; i++)
            {
                commandText += " + t1.HSL" + i.ToString("00");
            }
            string commandText2 = " )";
            // {0} becomes the schema prefix, so "{0}GLT0" turns into "dbo.GLT0" or a bare "GLT0".
            // T001 supplies KTOPL for the company code, which SKA1 and SKAT need in their join.
            // SKAT is a left join, so accounts without text in the language still appear with an
            // empty description. Grouping by SAKAN adds together RACCT rows that share one SAKAN.
            string commandText3 = 
                "FROM {0}GLT0 t1 JOIN {0}T001 t2 " +
                "ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.BUKRS " +
                "JOIN {0}SKA1 t3 " + 
                "ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SAKNR = t1.RACCT " + 
                "LEFT JOIN {0}SKAT t4 " + 
                "ON t4.MANDT = t1.RCLNT AND t4.KTOPL = t2.KTOPL AND t4.SPRAS = @taalcode AND t4.SAKNR = t1.RACCT " + 
                "WHERE t1.RCLNT = @mandt AND t1.BUKRS = @bukrs AND t1.RYEAR = @jaar " +
                "GROUP BY t3.SAKAN, t4.TXT50 " +
                "ORDER BY t3.SAKAN";

            commandText += commandText2 + String.Format(commandText3, sapschema);

            // Each of the three queries opens its own connection; the using block disposes it, and
            // its reader with it, before the next query starts.
            using (SqlConnection koppeling = new SqlConnection(ConnectionString))
            {
                koppeling.Open();

                SqlCommand getRekeningen = new SqlCommand(commandText, koppeling);
                getRekeningen.CommandTimeout = SQLTimeout;
                getRekeningen.Parameters.AddWithValue("@taalcode", taalcode ?? "");
                getRekeningen.Parameters.AddWithValue("@mandt", mandt);
                getRekeningen.Parameters.AddWithValue("@bukrs", bukrs);
                getRekeningen.Parameters.AddWithValue("@jaar", jaar);

                SqlDataReader reader = getRekeningen.ExecuteReader();

                while (reader.Read())
                {
                    Rekening rekening = new Rekening();
                    rekening.GrootboekNr = reader[0].ToString().Trim();
                    rekening.Omschrijving = reader[1].ToString().Trim();

                    // A value that does not parse leaves saldo at 0, so that row is skipped. The
                    // balance is rounded to cents before the zero test.
                    decimal saldo = 0;
                    string val = reader[2].ToString().Trim();
                    decimal.TryParse(val, out saldo);
                    saldo = Math.Round(saldo, 2);
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Only non-zero accounts are kept. The Conversierecord with an empty cost
                    // centre carries the full account total, and rekeningen later supplies the
                    // description, kept once per account number.
                    if (saldo != 0)
                    {
                        if (!rekeningen.Any(x => x.GrootboekNr == rekening.GrootboekNr))
                        {
                            rekeningen.Add(rekening);
                        }

                        Conversierecord conversie = new Conversierecord();
                        conversie.GrootboekNr = rekening.GrootboekNr;
                        conversie.Kostenplaatscode = "";
                        conversie.Saldo = saldo;
                        conversies.Add(conversie);
                    }
                }

            }

            // For every cost centre of the client, the subquery takes the text in the chosen
            // language with the latest DATBI. The same KOSTL under several KOKRS values can
            // produce several rows, and only the first one read per code is kept.
            commandText = "SELECT DISTINCT t1.KOSTL, (SELECT TOP 1 KTEXT FROM {0}CSKT WHERE MANDT = t1.MANDT AND SPRAS = @taalcode AND KOKRS = t1.KOKRS AND KOSTL = t1.KOSTL ORDER BY DATBI DESC) FROM {0}CSKS t1 WHERE t1.MANDT = @mandt";
            commandText = String.Format(commandText, sapschema);
            using (SqlConnection koppeling = new SqlConnection(ConnectionString))
            {
                koppeling.Open();

                SqlCommand getKostenplaatsen = new SqlCommand(commandText, koppeling);
                getKostenplaatsen.CommandTimeout = SQLTimeout;
                getKostenplaatsen.Parameters.AddWithValue("@taalcode", taalcode ?? "");
                getKostenplaatsen.Parameters.AddWithValue("@mandt", mandt);

                SqlDataReader reader = getKostenplaatsen.ExecuteReader();

                while (reader.Read())
                {
                    Kostenplaats kostenplaats = new Kostenplaats();
                    kostenplaats.Code = reader[0].ToString().Trim();
                    kostenplaats.Omschrijving = reader[1].ToString().Trim();
                    if (!kostenplaatsen.Any(x => x.Code == kostenplaats.Code))
                    {
                        kostenplaatsen.Add(kostenplaats);
                    }
                }

            }


            // Sums HSL per account and cost centre over the year's postings with POPER up to the
            // requested period. Postings without a cost centre are excluded, and groups whose
            // account has no SKA1 match are removed by the HAVING clause.
            commandText = "SELECT t3.SAKAN, t1.KOSTL, SUM(t1.HSL) " +
                          "FROM {0}GLPCA t1 JOIN {0}T001 t2 " +
                          "ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS " +
                          "LEFT JOIN {0}SKA1 t3 " +
                          "ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SAKNR = t1.RACCT " +
                          "WHERE t1.RCLNT = @mandt AND t1.RBUKRS = @bukrs AND t1.RYEAR = @jaar AND t1.POPER <= @periode AND t1.KOSTL <> '' " +
                          "GROUP BY t3.SAKAN, t1.KOSTL HAVING NOT t3.SAKAN IS NULL " +
                          "ORDER BY t3.SAKAN, t1.KOSTL ";
            commandText = String.Format(commandText, sapschema);

            using (SqlConnection koppeling = new SqlConnection(ConnectionString))
            {
                koppeling.Open();

                SqlCommand getConversie = new SqlCommand(commandText, koppeling);
                getConversie.CommandTimeout = SQLTimeout;
                getConversie.Parameters.AddWithValue("@mandt", mandt);
                getConversie.Parameters.AddWithValue("@bukrs", bukrs);
                getConversie.Parameters.AddWithValue("@jaar", jaar);
                getConversie.Parameters.AddWithValue("@periode", periode);

                SqlDataReader r = getConversie.ExecuteReader();

                while (r.Read())
                {
                    string grootboek = r[0].ToString().Trim();
                    string kostenplaats = r[1].ToString().Trim();
                    decimal saldo = 0;
                    string val = r[2].ToString().Trim();
                    // Unlike the first query, zero sums are still recorded here; the zero test
                    // when rows are written filters them out.
                    decimal.TryParse(val, out saldo);
                    saldo = Math.Round(saldo, 2);

                    Conversierecord conversie = new Conversierecord();
                    conversie.GrootboekNr = grootboek;
                    conversie.Kostenplaatscode = kostenplaats;
                    conversie.Saldo = saldo;
                    conversies.Add(conversie);
                }
            }

            // For each account, the cost-centre records become their own rows and the empty-code
            // record becomes the remainder. For example, a total of 1000 with cost centres A = 300
            // and B = 500 gives rows A 300, B 500 and 200 without a cost centre. A cost-centre
            // record whose account total was zero has no remainder partner and no description from
            // rekeningen.
            foreach (Conversierecord conversie in conversies)
            {
                Rekening rekening = rekeningen.Where(x => x.GrootboekNr == conversie.GrootboekNr).FirstOrDefault();
                string grootboek = conversie.GrootboekNr;
                string kostenplaatscode = conversie.Kostenplaatscode;
                Kostenplaats kostenplaats = kostenplaatsen.Where(x => x.Code == conversie.Kostenplaatscode).FirstOrDefault();
                decimal saldo = conversie.Saldo;

                if (String.IsNullOrEmpty(kostenplaatscode))
                {
                    // Adds every cost-centre balance of the same account; subtracting it leaves
                    // only the part not assigned to a cost centre.
                    decimal goedgekeurd = conversies.Where(x => x.GrootboekNr == grootboek && !String.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Saldo);
                    saldo = saldo - goedgekeurd;
                }

                // Codes a to d offer account number, account description, cost-centre code and
                // cost-centre description to the four output formats configured in KlantRelatie,
                // so each output column is built from these values.
                List<Opmaakgegeven> gegevens = new List<Opmaakgegeven>();
                gegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = conversie.GrootboekNr });
                gegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = (rekening != null) ? rekening.Omschrijving : "" });
                gegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = conversie.Kostenplaatscode });
                gegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = (kostenplaats != null) ? kostenplaats.Omschrijving : "" });

                string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, gegevens);
                string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, gegevens);
                string kostenplaatscodeE = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, gegevens);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, gegevens);

                // A positive balance goes to Debet; a negative one goes to Credit as its absolute
                // value. For example, -250.50 gives Debet "0" and Credit "250.50".
                string debet = saldo > 0 ? saldo.ToString() : "0";
                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                // Zero balances, including a remainder fully covered by cost centres, produce no
                // row.
                if (saldo != 0)
                {
                    grootboekSaldi.Rows.Add(new object[] { rekeningnummer,
                                                           rekeningomschrijving,
                                                           kostenplaatscodeE,
                                                           kostenplaatsomschrijving,
                                                           debet, 
                                                           credit });
                }
            }


            return grootboekSaldi;
        }

        /// <summary>
        /// An account number and its description from the first query, used only to look up
        /// descriptions.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
        }

        /// <summary>
        /// A cost-centre code and its text from the second query, used only to look up
        /// descriptions.
        /// </summary>
        private class Kostenplaats
        {
            public string Code;
            public string Omschrijving;
        }

        /// <summary>
        /// One balance to output; an empty Kostenplaatscode marks the account total from the first
        /// query.
        /// </summary>
        private class Conversierecord
        {
            public string GrootboekNr;
            public string Kostenplaatscode;
            public decimal Saldo;
        }

        /// <summary>
        /// Returns null when a server is configured, otherwise the message key for a missing SAP
        /// server.
        /// </summary>
        public override string Validate()
        {
            string result = null;

            if (String.IsNullOrEmpty(DBServer))
            {
                result = "GeenSapServerOpgegeven";
            }

            return result;
        }

        /// <summary>
        /// Rebuilds administraties and sapschemas from scratch. Both are cleared first, so a failed
        /// scan leaves them empty. sb connects to master to list the databases, and sbs is reused
        /// with its catalog switched for each database scanned.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            sapschemas.Clear();
            try
            {
                if (!String.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder sbs = new SqlConnectionStringBuilder();
                    sb.DataSource = DBServer;
                    sb.InitialCatalog = "master";
                    sb.PersistSecurityInfo = true;
                    sbs.DataSource = DBServer;
                    sbs.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        sb.UserID = Username;
                        sb.Password = Password;
                        sbs.UserID = Username;
                        sbs.Password = Password;
                    }
                    else
                    {
                        sb.IntegratedSecurity = true;
                        sbs.IntegratedSecurity = true;
                    }
                    sb.ConnectTimeout = SQLTimeout;
                    sbs.ConnectTimeout = SQLTimeout;

                    using (SqlConnection conn = new SqlConnection(sb.ConnectionString))
                    {
                    conn.Open();
                    // sp_databases returns the database name in the first column of each row.
                    var cmd = new SqlCommand("sp_databases", conn) { CommandTimeout = SQLTimeout };
                    cmd.CommandType = System.Data.CommandType.StoredProcedure;
                    var r = cmd.ExecuteReader();
                    int iteration = 0;
                    string allDBs = "gevonden databases: ";
                    while (r.Read())
                    {
                        iteration++;
                        string db = r[0].ToString();
                        allDBs += db + ", ";
                        // The system databases are skipped; every other database is tried, whether
                        // or not it holds SAP tables.
                        if (!db.Equals("master", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("model", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) &&
                            !db.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            // Errors in one database are logged and the scan moves on, so a
                            // database without T001 or without access only drops out of the list.
                            try
                            {
                                string key = String.Empty;
                                string value = String.Empty;

                                sbs.InitialCatalog = db;
                                using (SqlConnection sapConn = new SqlConnection(sbs.ConnectionString))
                                {
                                if (sapConn.State == ConnectionState.Closed)
                                {
                                    sapConn.Open();
                                }

                                // Reset so a database without T001 gets an empty prefix instead of
                                // the previous database's value. If T001 exists in several
                                // schemas, the first row returned is used.
                                sapschema = "";
                                var schemaCommand = new SqlCommand("SELECT TABLE_SCHEMA from INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME='T001'", sapConn) { CommandTimeout = SQLTimeout };
                                var schemaReader = schemaCommand.ExecuteReader();
                                if (schemaReader.Read())
                                    sapschema = schemaReader[0].ToString().Trim() + ".";
                                // The reader must be closed before the next command runs on this
                                // connection, because a connection allows only one open reader
                                // unless multiple active result sets are enabled.
                                schemaReader.Close();
                                // Stored before T001 is read, so a database whose T001 query fails
                                // still has a prefix entry.
                                sapschemas[db] = sapschema;


                                var sapCommand = new SqlCommand(String.Format("SELECT MANDT, BUKRS, BUTXT FROM {0}T001", sapschema), sapConn) { CommandTimeout = SQLTimeout };
                                var sapReader = sapCommand.ExecuteReader();
                                while (sapReader.Read())
                                {
                                    string mandt = sapReader[0].ToString().Trim();
                                    string bukrs = sapReader[1].ToString().Trim();

                                    // Builds the key that Inlezen and ConnectionString later split
                                    // on '/'; for example "PRD", "100" and "1000" give
                                    // "PRD/100/1000".
                                    key = String.Format("{0}/{1}/{2}", db, mandt, bukrs);

                                    value = sapReader[2].ToString().Trim();
                                    // Add throws on a repeated key; the per-database catch logs it
                                    // and the remaining rows of that database are not read.
                                    administraties.Add(key, String.Format("{0} ({1})", value, key));
                                }
                                sapReader.Close();
                                }
                            }
                            catch (Exception exc)
                            {
                                Logger.Write(exc);
                            }

                        }
                    }
                    }
                }
            }
            catch (Exception exc)
            {
                // Errors such as a failed connection to master are shown in a warning box owned by
                // the settings form, which Formulier creates if none is open.
                MessageBox.Show(this.Formulier, exc.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(exc);
            }

            // When nothing is selected yet, the alphabetically first entry is chosen; an existing
            // selection is kept as it is.
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.OrderBy(x => x).First();
            }
        }
    }
}
