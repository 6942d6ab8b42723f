/*
 * Two package couplings that read per-account ledger balances for a year and period range into a
 * four-column string table (GrootboekNr, Omschrijving, Debet, Credit). The first reads a Firebird
 * database, either directly or through an ODBC DSN, and takes its credentials, database and
 * options from its settings form. The second reads SQL Server, using a server name from
 * SettingsDBKoppeling and building the database name from the selected administration. Each class
 * creates its settings form lazily on first access. When that form reports changed settings, the
 * class reloads its id-to-display-name dictionary of administrations and calls
 * AdministratiesChanged. Administraties exposes the sorted display names, and the selected
 * Administratie string is mapped back to a database id or name when Inlezen runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using FirebirdSql.Data.FirebirdClient;
using BelvaRix;
using System.Security.Cryptography;
using System.Security;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using TorroNia;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using FirebirdSql.Data.Isql;
using ObriZa.Forms;
using ValbeVel;

namespace ObriZa
{
    /// <summary>
    /// Every connection value, the ODBC choice and the Dagboekrelaties switch are read from the
    /// form, so Formulier must have been accessed before ConnectionString, Inlezen, Validate or
    /// GetAdministraties are used.
    /// </summary>
    public class SyntessAtrium : PakketKoppelingBase
    {
        /// <summary>
        /// Maps the database gc_id, as trimmed text, to the display name "naam (id)". For example,
        /// id 7 with name "Hoofd" is stored as "7" → "Hoofd (7)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Stays null until Formulier is read, and is reset to null when the form is disposed.
        /// </summary>
        private FrmSyntessAtrium formulier = null;
        private string ConnectionString
        {
            get
            {
                // Builds a direct Firebird connection by concatenating the form's user, password
                // and database. The server is fixed to localhost on port 3050 with dialect 3, and
                // connection pooling is enabled.
                string connectionString = "User=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";Database=" + formulier.Database + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
                return connectionString;
            }
        }
        private string ConnectionStringDSN
        {
            get
            {
                // Used instead of the direct Firebird connection whenever the form's ODBCDSN is
                // non-empty, both for reading and for testing.
                string connectionString = "DSN=" + formulier.ODBCDSN + ";UID=" + formulier.Gebruikersnaam + ";PWD=" + formulier.Wachtwoord + ";DBNAME=" + formulier.Database;
                return connectionString;
            }
        }

        public override bool Beschikbaar
        {
            // The coupling is offered when the license list contains either its own license type
            // or the all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSYNTATR || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Sorted display names. Inlezen finds the database id by matching the selected
                // Administratie against these values, so the display format must stay unique per
                // id.
                return administraties.Values.OrderBy(naam => naam).ToList<string>();
            }
        }

        #region Implementatie basisclass
        public override Form Formulier
        {
            get
            {
                // The event handlers are subscribed only when a new form is created, so each form
                // instance is subscribed once.
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        void formulier_settingsChanged(object sender, EventArgs e)
        {
            // Validate returns null on success or an error code. Here that code is translated
            // through Taalmodule, scoped by PakketID, before it is shown.
            string fout = Validate();
            if (!string.IsNullOrEmpty(fout))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, fout), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                // The list is reloaded first so that listeners notified by AdministratiesChanged
                // see the new entries.
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the reference makes the next Formulier access build a new form and
            // subscribe to it again.
            formulier = null;
        }

        public override string FinancieelPakket
        {
            get { return "Syntess Atrium"; }
        }

        public override string PakketID
        {
            get { return "SyntessAtrium_fdb"; }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable datatable = new DataTable();
            datatable.Columns.AddRange(new DataColumn[]
            { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });
            // First throws InvalidOperationException when no display name equals Administratie,
            // for example before GetAdministraties has filled the dictionary.
            string admID = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // The range bounds are year code followed by a two-digit period code. For jaar 2021
            // and periode 3, begin is "202100" and einde is "202103".
            string begin = jaar.ToString() + "00";
            string einde = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            // For the last period of the client's year, the upper bound becomes "…99", so every
            // period code of that year is included. The query compares these strings lexically, so
            // the match relies on the year and period codes having the same widths as these
            // bounds.
            if (KlantRelatie.AantalPeriodes.Key == periode) einde = jaar.ToString() + "99";

            string queryTekst = "";
            // With Dagboekrelaties set, admID came from at_dagbrel, so journal lines are filtered
            // by their dagboek's relation. Otherwise admID came from at_adminis, and lines are
            // filtered by their session's administration.
            if (formulier.Dagboekrelaties)
            {
                // Each account's saldo is the sum of its lines, with 'D' amounts added and all
                // other amounts subtracted, over every session whose year and period code falls
                // inside the range.
                queryTekst = String.Format("SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo FROM at_journaal tab1 JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id WHERE tab7.dagbrel_gc_id = {0} AND tab6.gc_code || tab5.code >= '{1}' AND tab6.gc_code || tab5.code <= '{2}' GROUP BY tab2.gc_code, tab2.gc_omschrijving ORDER BY tab2.gc_code, tab2.gc_omschrijving", admID, begin, einde);
            }
            else
            {
                queryTekst = String.Format("SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo FROM at_journaal tab1 JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id WHERE tab4.adminis_gc_id = {0} AND tab6.gc_code || tab5.code >= '{1}' AND tab6.gc_code || tab5.code <= '{2}' GROUP BY tab2.gc_code, tab2.gc_omschrijving ORDER BY tab2.gc_code, tab2.gc_omschrijving", admID, begin, einde);
            }

            // Without a DSN the Firebird provider is used; with one, the ODBC branch below runs
            // the same query and row handling.
            if (String.IsNullOrEmpty(formulier.ODBCDSN))
            {
                FbConnection con = new FbConnection(ConnectionString);
                con.Open();
                FbCommand fbc = new FbCommand(queryTekst, con);
                FbDataReader fbdr = fbc.ExecuteReader();
                while (fbdr.Read())
                {
                    // Strips a leading non-digit and, when present, the dashes and dots from the
                    // account code before it is stored.
                    string nr = ControleerGrootboekNummer(fbdr["GrootboekNr"].ToString());
                    string omschrijving = fbdr["Omschrijving"].ToString();
                    string saldo = fbdr["Saldo"].ToString();
                    int nrInt = 0;
                    Int32.TryParse(nr, out nrInt);

                    Decimal saldoDec = 0;
                    // If parsing fails, saldoDec becomes 0, so the row is dropped by the zero
                    // check below instead of raising an error.
                    Decimal.TryParse(saldo, out saldoDec);
                    saldoDec = Math.Round(saldoDec, 2);

                    // A positive balance goes to Debet, and a zero or negative balance goes to
                    // Credit as its absolute value. For example, 250.456 rounds to 250.46 debet,
                    // and -80 gives credit 80.
                    Decimal debet = saldoDec > 0 ? saldoDec : 0;
                    Decimal credit = saldoDec > 0 ? 0 : Math.Abs(saldoDec);
                    // Accounts whose rounded balance is exactly zero are left out of the table.
                    if (debet + credit != 0) datatable.Rows.Add(nr, omschrijving, debet.ToString(), credit.ToString());
                }
                con.Close();
            }
            else
            {
                // Same processing as the Firebird branch, run over the DSN connection.
                System.Data.Odbc.OdbcConnection con = new System.Data.Odbc.OdbcConnection(ConnectionStringDSN);
                con.Open();
                System.Data.Odbc.OdbcCommand fbc = new System.Data.Odbc.OdbcCommand(queryTekst, con);
                System.Data.Odbc.OdbcDataReader fbdr = fbc.ExecuteReader();
                while (fbdr.Read())
                {
                    string nr = ControleerGrootboekNummer(fbdr["GrootboekNr"].ToString());
                    string omschrijving = fbdr["Omschrijving"].ToString();
                    string saldo = fbdr["Saldo"].ToString();
                    int nrInt = 0;
                    Int32.TryParse(nr, out nrInt);

                    Decimal saldoDec = 0;
                    Decimal.TryParse(saldo, out saldoDec);
                    saldoDec = Math.Round(saldoDec, 2);

                    Decimal debet = saldoDec > 0 ? saldoDec : 0;
                    Decimal credit = saldoDec > 0 ? 0 : Math.Abs(saldoDec);
                    if (debet + credit != 0) datatable.Rows.Add(nr, omschrijving, debet.ToString(), credit.ToString());
                }
                con.Close();
            }
 
            return datatable;
        }

        public override string Validate()
        {
            string foutCode = null;

            // The checks run in order and the first failing one sets the code. Either a database
            // path or a DSN is enough to pass the first check.
            if (String.IsNullOrEmpty(foutCode) && String.IsNullOrEmpty(formulier.Database) && String.IsNullOrEmpty(formulier.ODBCDSN))
            {
                foutCode = "GeenSyntessDatabase";
            }
            if (String.IsNullOrEmpty(foutCode) && String.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                foutCode = "GeenSyntessGebruiker";
            }
            if (String.IsNullOrEmpty(foutCode) && String.IsNullOrEmpty(formulier.Wachtwoord))
            {
                foutCode = "GeenSyntessWachtwoord";
            }
            if (String.IsNullOrEmpty(foutCode))
            {
                // The connection check opens and closes a connection of the same kind Inlezen will
                // use. Any exception is logged and reported as GeenSyntessVerbinding.
                try
                {
                    if (String.IsNullOrEmpty(formulier.ODBCDSN))
                    {
                        using (FbConnection con = new FbConnection(ConnectionString))
                        {
                            con.Open();
                            con.Close();
                        }
                    }
                    else
                    {
                        System.Data.Odbc.OdbcConnection con = new System.Data.Odbc.OdbcConnection(ConnectionStringDSN);
                        con.Open();
                        con.Close();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);
                    foutCode = "GeenSyntessVerbinding";
                }
            }
            return foutCode;
        }
        #endregion

        #region Hulpfuncties
        private void GetAdministraties()
        {
            // Clearing first means that a failed load leaves an empty list rather than stale
            // entries.
            administraties.Clear();
            try
            {                
                string queryTekst = "";
                // The source of ids must match the filter column Inlezen uses: at_dagbrel ids for
                // dagbrel_gc_id, and at_adminis ids for adminis_gc_id.
                if (formulier.Dagboekrelaties)
                {
                    queryTekst = "select gc_id, gc_omschrijving from at_dagbrel";
                }
                else
                {
                    queryTekst = "SELECT tab1.gc_id, tab2.gc_omschrijving FROM at_adminis tab1 JOIN at_relatie tab2 ON tab2.gc_id = tab1.relatie_gc_id";
                }

                if (String.IsNullOrEmpty(formulier.ODBCDSN))
                {
                    FbConnection con = new FbConnection(ConnectionString);
                    con.Open();
                    FbCommand fbc = new FbCommand(queryTekst, con);
                    FbDataReader fbdr = fbc.ExecuteReader();
                    while (fbdr.Read())
                    {
                        String id = fbdr[0].ToString().Trim();
                        String naam = fbdr[1].ToString().Trim();

                        // Dictionary.Add throws on a repeated id. That exception is caught below
                        // and turned into the login error like any other failure.
                        administraties.Add(id, String.Format("{0} ({1})", naam, id));
                    }
                    con.Close();
                }
                else
                {
                    System.Data.Odbc.OdbcConnection con = new System.Data.Odbc.OdbcConnection(ConnectionStringDSN);
                    con.Open();
                    System.Data.Odbc.OdbcCommand fbc = new System.Data.Odbc.OdbcCommand(queryTekst, con);
                    System.Data.Odbc.OdbcDataReader fbdr = fbc.ExecuteReader();
                    while (fbdr.Read())
                    {
                        String id = fbdr[0].ToString().Trim();
                        String naam = fbdr[1].ToString().Trim();

                        administraties.Add(id, String.Format("{0} ({1})", naam, id));
                    }
                    con.Close();
                }
            }
            catch (Exception ee)
            {
                Logger.Write(ee);
                // The original exception is logged, then rethrown as a DBException that carries
                // only its message and the error code FoutSyntessInloggen.
                throw new DBException(new Exception(ee.Message), "FoutSyntessInloggen");
            }
        }

        /// <summary>
        /// Expects a non-empty code. A leading non-digit is removed, and dashes and dots are
        /// stripped; "P" becomes "15" only when a dash or dot was present. For example, "A12-34.5"
        /// becomes "12345", "8000P-1" becomes "8000151", and "4000P" stays as it is.
        /// </summary>
        private string ControleerGrootboekNummer(string Grootboeknummer)
        {
            string met_cijfers = Grootboeknummer;
            if (!Char.IsDigit(met_cijfers[0]))
            {
                met_cijfers = met_cijfers.Substring(1);
            }

            if (met_cijfers.Contains('-') || met_cijfers.Contains('.'))                     //Verwijderd alle streepjes en punten 
            {
                met_cijfers = met_cijfers.Replace("-", "");
                met_cijfers = met_cijfers.Replace(".", "");
                met_cijfers = met_cijfers.Replace("P", 15.ToString());
            }
            return met_cijfers;
        }
        #endregion


    }

    /// <summary>
    /// Credentials come from the base Username and Password properties, which the form edits, and
    /// the server name comes from SettingsDBKoppeling.IMuisSQLServer.
    /// </summary>
    public class IMuis : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Maps the administration number ADM.NR to the display name "NM - NR".
        /// GenerateDatabaseName later recovers the number from the text after the last dash.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private FrmIMuis formulier = null;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmIMuis();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // A new form is preloaded with the stored credentials, so reopening it shows
                    // the current values.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The edited credentials are copied back before reloading, because GetAdministraties
            // connects with Username and Password.
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Both checks throw a plain Exception before any connection is attempted, so
                // callers get a message rather than a connection error.
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                string databaseName = GenerateDatabaseName();

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                builder.DataSource = this.DBServer;
                builder.InitialCatalog = databaseName;
                builder.PersistSecurityInfo = true;

                // A SQL login is used only when both user and password are set. Otherwise the
                // connection uses Windows integrated security.
                if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                {
                    builder.UserID = this.Username;
                    builder.Password = this.Password;
                }
                else
                {
                    builder.IntegratedSecurity = true;
                }
                builder.ConnectTimeout = SQLTimeout;

                return builder.ConnectionString;
            }
        }

        private string DBServer
        {
            get { return SettingsDBKoppeling.IMuisSQLServer; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBIMUIS || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "IMuis"; }
        }

        public override string PakketID
        {
            get { return "IMuis_sql"; }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable datatable = new DataTable();
            datatable.Columns.AddRange(new DataColumn[]
            { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // An empty name means the text after the last dash in Administratie is not a number.
            string admintatieID = GenerateDatabaseName();
            if (string.IsNullOrEmpty(admintatieID))
            {
                throw new Exception("Geen Administratie geselecteerd!");
            }
            

            int periode2 = periode;
            // For the last period of the client's year the period bound becomes 14, so every
            // period number from 0 up to 14 is summed.
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                periode2 = 14;
            }

            // The currency filter applies only while the form exists and has a value. Without it,
            // balances in all currencies are summed together.
            string valuta = formulier != null ? formulier.Valuta : null;
            bool metValuta = !string.IsNullOrEmpty(valuta);
            // Amounts are divided by the currency rate to convert them before summing. The group
            // is per account, so each account yields one summed balance over the chosen periods.
            string queryTekst = String.Format(
           "use {0} " +
            "SELECT GRB.NR NR, GRBXU.OMSCHR GRBOMSCHR, SUM(GRB.SALDO / VALXU.KOERS) SALDO " +
            "FROM GRBXP GRB WITH (NOLOCK) " +
            "INNER JOIN GRBXU ON GRB.NR = GRBXU.NR " +
            "INNER JOIN VALXU ON GRB.VAL = VALXU.ZKSL " +
            "WHERE (GRB.JR = {1}) " + 
            "AND (GRB.PN BETWEEN 0 AND {2}) " +
            (metValuta ? "AND GRB.VAL = @valuta " : String.Empty) + 
            "GROUP BY GRB.NR, GRBXU.OMSCHR " +
            "ORDER BY GRB.NR"
            , admintatieID, jaar, periode2);

            // Every failure, including the conversion error below, reaches the caller wrapped in a
            // DBException.
            try
            {
                using (SqlConnection con = new SqlConnection(this.ConnectionString))
                {
                    con.Open();
                    SqlCommand fbc = new SqlCommand(queryTekst, con);
                    // Uses the same timeout as the connection, so long aggregations are bounded by
                    // SQLTimeout.
                    fbc.CommandTimeout = SQLTimeout;
                    if (metValuta)
                    {
                        fbc.Parameters.AddWithValue("@valuta", valuta);
                    }
                    SqlDataReader fbdr= fbc.ExecuteReader();
                    Decimal debet = 0;
                    Decimal credit = 0;
                    while (fbdr.Read())
                    {
                        String saldo = fbdr[2].ToString().Trim();
                        decimal saldoDecimal = 0;
                        decimal saldoDec = 0;
                        // Parsing uses NumberStyles.Any in the current culture. Unlike the
                        // Firebird coupling, an unparsable amount stops the whole read instead of
                        // becoming zero.
                        if (!System.Decimal.TryParse(saldo, System.Globalization.NumberStyles.Any,
                          System.Globalization.CultureInfo.CurrentCulture, out saldoDec))
                        {
                            throw new Exception(String.Format("ongeldige conversie van bedrag: {0}", saldo));
                        }

                        saldoDecimal = Math.Round(saldoDec, 2);

                        // A negative balance is stored as a positive Credit and anything else as
                        // Debet. For example, -12.40 gives credit 12.40 and debet 0. Zero-balance
                        // rows are kept here.
                        if (saldoDecimal < 0)
                        {
                            debet = 0;
                            credit = saldoDecimal * -1;
                        }
                        else
                        {
                            debet = saldoDecimal;
                            credit = 0;
                        }

                        // Column 0 is the account number and column 1 its description, both
                        // trimmed.
                        datatable.Rows.Add(fbdr[0].ToString().Trim(), fbdr[1].ToString().Trim(), debet.ToString(), credit.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                throw new DBException(ex, "Inlezen IMuis dbkoppeling");
            }

            return datatable;
        }

        public override string Validate()
        {
            string foutcode = null;

            // Only the server name is checked here. Credentials and connectivity are not tested.
            if (string.IsNullOrEmpty(DBServer))
            {
                foutcode = "GeenIMuisServerOpgegeven";
            }

            return foutcode;
        }

        /// <summary>
        /// Takes the part after the last dash of Administratie and requires it to parse as a long.
        /// The result is "MW" followed by the number left-padded with zeros to six digits. For
        /// example, "Bedrijf - 12" gives "MW000012", and "Bedrijf" gives an empty string.
        /// </summary>
        private string GenerateDatabaseName()
        {
            string[] split = Administratie.Split(new char[] { '-' });
            string administratienr = split.Count() == 0 ? String.Empty : split[split.Count() - 1].Trim();
            
            long testLong = -1;
            if (!long.TryParse(administratienr, out testLong))
            {
                return string.Empty;
            }

            administratienr = administratienr.PadLeft(6, '0');
            return String.Format("MW{0}", administratienr);
        }

        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                // Without a server name nothing is loaded, and the list stays empty.
                if (!String.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder builder2 = new SqlConnectionStringBuilder();
                    builder.DataSource = this.DBServer;
                    builder.InitialCatalog = "MWSYS";
                    builder.PersistSecurityInfo = true;
                    builder2.DataSource = this.DBServer;
                    builder2.PersistSecurityInfo = true;
                    
                    if (!string.IsNullOrEmpty(this.Username) && !string.IsNullOrEmpty(this.Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;
                        builder2.UserID = Username;
                        builder2.Password = Password;
                    }
                    else
                    {
                        // With no SQL credentials, the Windows user name becomes Username, so the
                        // GEBRXU lookup and the access filter use that name.
                        Username = Environment.UserName;
                        builder.IntegratedSecurity = true;
                        builder2.IntegratedSecurity = true;
                    }
                    builder.ConnectTimeout = SQLTimeout;
                    builder2.ConnectTimeout = SQLTimeout;

                    using (SqlConnection con = new SqlConnection(builder.ConnectionString))
                    {
                        try
                        {
                            //bijlezen administraties
                            con.Open();
                            // When the user's GEBRXU row holds an ADMVAN value, that value
                            // replaces the user name in the filter below. When there is no row or
                            // the value is empty, the user name itself is used.
                            string admvan = ""; //Wanneer deze null is, kan de standaard selectie worden gebruikt
                            string sql = "SELECT ADMVAN FROM GEBRXU WHERE ZKSL = @gebr";
                            SqlCommand cm = new SqlCommand(sql, con);
                            cm.CommandTimeout = SQLTimeout;
                            cm.Parameters.AddWithValue("@gebr", (object)Username ?? DBNull.Value);
                            SqlDataReader dr = cm.ExecuteReader();
                            if (dr.Read())
                                admvan = dr[0].ToString().Trim();                            
                            dr.Close();

                            //:aanmaken van filter gebruiker
                            string gebr = Username;
                            if (!String.IsNullOrEmpty(admvan))
                                gebr = admvan;

                            // Only administrations with NR above zero, TOEGANKELIJK set to 'J' and
                            // a GBRADMXU row for the filter user are returned. Because the WHERE
                            // clause tests GEBRADM.GEBR, the outer join behaves like an inner
                            // join.
                            String sqlQuery =
                            "SELECT ADM.NM NM, ADM.NR NR " +
                            "FROM ADMXU ADM WITH (NOLOCK) " +
                            "LEFT OUTER JOIN GBRADMXU GEBRADM ON GEBRADM.ADM = ADM.NR AND GEBRADM.GEBR = @gebr " +
                            "WHERE (ADM.NR > 0 AND ADM.TOEGANKELIJK = 'J' AND GEBRADM.GEBR = @gebr) " +
                            "ORDER BY ADM.NR";

                            cm = new SqlCommand(sqlQuery, con);
                            cm.CommandTimeout = SQLTimeout;
                            cm.Parameters.AddWithValue("@gebr", (object)gebr ?? DBNull.Value);
                            dr = cm.ExecuteReader();
                            while (dr.Read())
                            {
                                String naam = string.Format(
                                    "{0} - {1}"
                                     , dr[0].ToString().Trim()
                                     , dr[1].ToString().Trim());
                                // A repeated NR would make Add throw. That error is caught by the
                                // inner handler below, which keeps the entries already read.
                                administraties.Add(dr[1].ToString().Trim(), naam);
                            }
                            dr.Close();
                        }
                        catch (Exception e2)
                        {
                            Logger.Write(e2);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors outside the query block, such as building the connection settings, are
                // shown over the settings form and then logged.
                MessageBox.Show(Formulier, e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(e);
            }
            //zet de standaardselectie op de eerste administratie
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.Values.First();
            }
        }
    }
}
