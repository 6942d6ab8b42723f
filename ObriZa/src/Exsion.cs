/*
 * Connects to a financial package's SQL Server databases, lets the user choose a database,
 * consolidation and organisation, and reads the period balances of that organisation, with its
 * subsidiaries rolled in, into a DataTable of Debet/Credit rows. Formulier creates the settings
 * form and wires its events. A settings change stores the credentials and runs GetAdministraties,
 * which lists the server's databases, reads each one's consolidation structure and binds it to the
 * first combo box. The combo boxes cascade until an organisation choice puts a single
 * 'omschrijving (|database/consolidatie/organisatie|)' entry in administraties. Inlezen parses
 * that selection back, builds an organisation tree from one query and sums it per account and flow
 * code with TotaalOrganisatie. The form, the administraties dictionary and the Rekeningen,
 * Verlopen and plattelijstorganisatiesaldi lists are instance state shared across these calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Every SQL connection this class opens takes its server from SettingsDBKoppeling and its
    /// credentials and timeout from the current Username, Password and SQLTimeout.
    /// </summary>
    public class Exsion : SQLServerPakketkoppeling
    {
        #region Private Members

        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds and wires a fresh form instead of returning a disposed one.
        /// </summary>
        private FrmExsion formulier;
        /// <summary>
        /// Holds a display string of the form 'omschrijving (|database/consolidatie/organisatie|)'.
        /// ConnectionString and GetAdministraties parse the part between the markers.
        /// </summary>
        private string administratie;
        
        #endregion

        #region Public properties

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The handlers are attached only when the form is created, so each form instance
                // gets them once. The credentials are copied in so the form shows the current
                // settings.
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmExsion();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                    // The three combo boxes form a cascade. A database choice fills the
                    // consolidations, a consolidation choice fills the organisations, and an
                    // organisation choice fills administraties.
                    formulier.cmbExsionDatabase.SelectedIndexChanged += new EventHandler(cmbExsionDatabase_SelectedIndexChanged);
                    formulier.cmbExsionConsolidatie.SelectedIndexChanged += new EventHandler(cmbExsionConsolidatie_SelectedIndexChanged);
                    formulier.cmbExsionOrganisatie.SelectedIndexChanged += new EventHandler(cmbExsionOrganisatie_SelectedIndexChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are copied back before GetAdministraties because that method builds
            // its connection strings from Username and Password.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Without this reset, Formulier would keep handing out a disposed form.
            formulier = null;
        }

        /// <summary>
        /// Builds the connection for Inlezen from the database part of Administratie. For example,
        /// 'Holding (|ExDb/10/20|)' gives the configured server as Data Source and 'ExDb' as
        /// Initial Catalog. It throws when no administration is selected, no server is set or the
        /// '(|' marker is missing.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }
                if (string.IsNullOrEmpty(DBServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();

                builder.DataSource = DBServer;

                if (!Administratie.Contains("(|"))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }
                // Takes the text after the last '(|' and then the text before the first '|)'. For
                // example, 'A (|db/c/o|)' yields 'db/c/o'.
                string administratie = Administratie.Split(new string[] { "(|" }, StringSplitOptions.None).Last().Split(new string[] { "|)" }, StringSplitOptions.None).First();
                // A selection with fewer than three slash-separated parts makes the index access
                // below throw IndexOutOfRangeException.
                string[] administratiedetails = administratie.Split(new char[] { '/' });
                string database = administratiedetails[0];
                string consolidatie = administratiedetails[1];
                string organisatie = administratiedetails[2];

                builder.InitialCatalog = database;

                builder.PersistSecurityInfo = true;

                // SQL login is used only when both username and password are non-empty. Otherwise
                // Windows integrated security is used.
                if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                {
                    builder.UserID = Username;
                    builder.Password = Password;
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
            get
            {
                return SettingsDBKoppeling.ExsionSQLServer;
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        public override string Administratie
        {
            get
            {
                return administratie;
            }
            set
            {
                administratie = value;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Returns the dictionary values, which are the display strings, sorted
                // alphabetically. The keys themselves are the 'database/consolidatie/organisatie'
                // paths.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Exsion (ExQL)";
            }
        }
        public override string PakketID
        {
            get
            {
                return "Exsion_sql";
            }
        }
        public override bool Beschikbaar
        {
            get
            {
                // Available when the licence list contains either the package-specific licence or
                // the all-packages licence.
                return (SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXSION || t == SettingsDBKoppeling.LicentieType.DBALLES));
            }
        }

        #endregion

        /// <summary>
        /// Builds one Debet/Credit row per account and flow code for the selected organisation,
        /// with subsidiaries rolled in. Any exception is logged and passed on to the caller.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dataTable = new DataTable();
            // All four columns are strings. Amounts are written with decimal.ToString, so the
            // current culture decides the decimal separator.
            dataTable.Columns.AddRange(new[]
                            { 
                                new DataColumn("GrootboekNr", typeof (string)),
                                new DataColumn("Omschrijving", typeof (string)),
                                new DataColumn("Debet", typeof (string)),
                                new DataColumn("Credit", typeof (string))
                            });

            // Reset on every call so that accounts, flow codes and organisations from an earlier
            // run cannot end up in this one.
            Rekeningen = new List<RekeningItem>();
            Verlopen = new List<VerloopItem>();

            plattelijstorganisatiesaldi = new List<OrganisatieSaldo>();
           
            // Path of node keys indexed by volgnummer. A non-level-1 row finds its parent in the
            // slot one below its own and then registers itself in its own slot. The array has 100
            // slots, so an index of 100 or more throws.
            string[] organisaties = new string[100];

            // Two-digit year followed by two-digit period. For example, jaar 2023 and periode 4
            // give '2304', which is passed as @pernr.
            string speriode = (jaar % 100).ToString("00") + periode.ToString("00");

            try
            {
            //  Verkrijg volledige administratienaam                    
            // First throws if Administratie is not in the dictionary, and that exception ends up
            // in the catch below.
            string administratiefulldetails = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // The dictionary key is 'database/consolidatie/organisatie'. Part 1 is the
            // consolidation number passed as @orsnr. Part 2 is the organisation key whose total is
            // exported.
            string administratie = administratiefulldetails.Split(new char[] { '/' }).ToArray()[1];
            string selsuborganisatie = administratiefulldetails.Split(new char[] { '/' }).ToArray()[2];

            //  haal de saldibalans der organisaties op in opgegeven periode
            string saldiperorganisatiesql = @"SELECT orsr.orsvlg, orsr.orsins, orsr.orgnr, orsr.orseig, jnlm.reknr, rekb.rekoms, jnlm.di1nr, di1b.di1oms, jnlm.jnlbdg, orsr.orstpe, (CASE WHEN rekb.rekalt <> '' THEN 'N' ELSE 'J' END), jnlm.orgnr_cor, orgb.orgoms FROM orsr LEFT JOIN jnlm ON jnlm.orgnr = orsr.orgnr AND jnlm.pernr = @pernr LEFT JOIN rekb ON rekb.reknr = jnlm.reknr LEFT JOIN di1b ON di1b.di1nr = jnlm.di1nr LEFT JOIN orgb ON orgb.orgnr = jnlm.orgnr_cor WHERE orsnr = @orsnr ORDER BY orsr.orsvlg";
            OrganisatieSaldo organisatiesaldo = null;
            RekeningSaldo rekeningsaldo = null;
                //  maak connection; throw error bij geen databasenaam
                using (var con = new SqlConnection(ConnectionString))
                {
                    con.Open();

                    //  haal het verloop der organisaties op
                    using (var cmd = new SqlCommand(saldiperorganisatiesql, con) { CommandTimeout = SQLTimeout })
                    {
                        cmd.Parameters.AddWithValue("@orsnr", administratie);
                        cmd.Parameters.AddWithValue("@pernr", speriode);

                        var reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            // Nullable columns default to 0. GetInt32 and GetDouble throw
                            // InvalidCastException if the column types are not int and float.
                            int niveau = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                            int volgnummer = reader.IsDBNull(1) ? 0 : reader.GetInt32(1);
                            string orgnr = reader[2].ToString().Trim();
                            double eigendraagkracht = reader.IsDBNull(3) ? 0 : reader.GetDouble(3);
                            string reknr = reader[4].ToString().Trim();
                            string rekoms = reader[5].ToString().Trim();
                            string verlcode = reader[6].ToString().Trim();
                            string verloms = reader[7].ToString().Trim();
                            double jnlbdg = reader.IsDBNull(8) ? 0 : reader.GetDouble(8);
                            int consolidatiemethode = reader.IsDBNull(9) ? 0 : reader.GetInt32(9);
                            string saldibalansselectie = reader[10].ToString().Trim();
                            string suborgnr = reader[11].ToString().Trim();
                            string suborgoms = reader[12].ToString().Trim();

                            // The raw account number, account text and counterparty are kept
                            // before the counterparty is appended, because RekeningItem needs both
                            // forms.
                            string tempreknr = reknr;
                            string temprekoms = rekoms;
                            string tempsuborgoms = suborgoms;
                            string tempsuborgnr = suborgnr;
                            // With a counter organisation the account is split per counterparty.
                            // For example, account '8000' with orgnr_cor '12' becomes key '800012'
                            // and text '12 Name'.
                            if (!string.IsNullOrEmpty(suborgnr))
                            {
                                // Toevoegen eventuele sub-organisatienummer
                                reknr += suborgnr;
                                rekoms = suborgnr + " " + suborgoms;
                            }

                            // The share is kept on a 0–100 scale; TotaalOrganisatie divides it by
                            // 100.
                            decimal percentage = Convert.ToDecimal(eigendraagkracht);

                            decimal waarde = Convert.ToDecimal(jnlbdg);

                            // Every method other than 2, including a NULL column read as 0, is
                            // treated as integral.
                            ConsType contype = ConsType.Integral;
                            if (consolidatiemethode == 2)
                                contype = ConsType.Proportional;

                            // A level-1 row starts a new top organisation, or reuses it for further
                            // journal rows, and becomes the parent for index 1. Its own journal
                            // amounts are stored below like those of any other node.
                            OrganisatieSaldo os = null;
                            if (niveau == 1)
                            {
                                // Dit is een organisatienummer
                                organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == orgnr);
                                if (organisatiesaldo == null)
                                {
                                    organisatiesaldo = new OrganisatieSaldo();
                                    organisatiesaldo.Orgnr = orgnr;
                                    organisatiesaldo.Percentage = percentage;
                                    organisatiesaldo.ConsType = contype;
                                    plattelijstorganisatiesaldi.Add(organisatiesaldo);
                                }
                                organisaties[1] = orgnr;
                                os = organisatiesaldo;
                            }
                            else
                            {
                                // Dit is een rekeningnummer
                                organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == organisaties[volgnummer - 1]);
                                if (organisatiesaldo == null)
                                    continue;

                                // Unieke key opbouwen om verlopen te kunnen vergelijken met verlopen per rekening en organisatie
                                orgnr = orgnr + "_" + organisaties[volgnummer - 1];

                                // Voor iedere organisatie dienen alle rekeningen te worden opgenomen
                                os = organisatiesaldo.Organisatiesaldi.FirstOrDefault(x => x.Orgnr == orgnr);
                                if (os == null)
                                {
                                    os = new OrganisatieSaldo();
                                    os.Orgnr = orgnr;
                                    os.Percentage = percentage;
                                    os.ConsType = contype;
                                    // The node goes both into its parent's children and into the
                                    // flat list, so deeper rows and the final root lookup can find
                                    // it by key.
                                    organisatiesaldo.Organisatiesaldi.Add(os);
                                    plattelijstorganisatiesaldi.Add(os);
                                }

                                organisaties[volgnummer] = orgnr;
                            }
                                // check reeds bestaan rekening in Rekeningen
                                RekeningItem rekitem = Rekeningen.FirstOrDefault(x => x.Nummer == reknr);
                                if (rekitem == null)
                                {
                                    // Rekeningen and Verlopen are de-duplicated by key and
                                    // together define the grid of exported rows. The first row
                                    // seen for a key fixes its texts and balance flag.
                                    Rekeningen.Add(new RekeningItem() { Nummer = reknr, Omschrijving = rekoms, Reknr = tempreknr, Rekoms = temprekoms, Orgnr = tempsuborgnr, Orgoms = tempsuborgoms, Saldibalans = saldibalansselectie });
                                }

                                // check reeds bestaan verloop in Verlopen
                                VerloopItem verlopitem = Verlopen.FirstOrDefault(x => x.Code == verlcode);
                                if (verlopitem == null)
                                {
                                    Verlopen.Add(new VerloopItem() { Code = verlcode, Omschrijving = verloms });
                                }

                                //  Zoeken eerstvolgende rekening
                                rekeningsaldo = os.Rekeningsaldi.FirstOrDefault(x => x.Reknr == reknr);
                                if (rekeningsaldo == null)
                                {
                                    rekeningsaldo = new RekeningSaldo();
                                    os.Rekeningsaldi.Add(rekeningsaldo);
                                }

                                // This sets the same value the lookup above matched on, so it only
                                // matters for a newly created entry.
                                rekeningsaldo.Reknr = reknr;

                                //  Zoeken bestaande verloop op rekening
                                VerloopSaldo verloopsaldo = rekeningsaldo.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verlcode);

                                //  eventueel aanmaken verloop
                                if (verloopsaldo == null)
                                {
                                    verloopsaldo = new VerloopSaldo();
                                    rekeningsaldo.Verloopsaldi.Add(verloopsaldo);
                                }

                                verloopsaldo.Verlcode = verlcode;
                                // Amounts accumulate, so several journal lines with the same
                                // account and flow code on the same node add up.
                                verloopsaldo.Bedrag += waarde;
                        }
                    }

                    //  hoofdorganisatie opzoeken in de lijst
                    organisatiesaldo = plattelijstorganisatiesaldi.FirstOrDefault(x => x.Orgnr == selsuborganisatie);
                    // Returns an empty table if the selected organisation does not occur in this
                    // consolidation.
                    if (organisatiesaldo == null)
                        return dataTable;

                    // Only accounts with a non-empty key and balance flag 'J' are exported. Each
                    // one is crossed with every flow code, giving at most accounts × flow codes
                    // rows.
                    foreach (RekeningItem rek in Rekeningen.Where(x => !string.IsNullOrEmpty(x.Nummer) && x.Saldibalans == "J"))
                    {
                        foreach (VerloopItem verl in Verlopen)
                        {
                            List<ValbeVel.Opmaakgegeven> opmaakgegevens = new List<ValbeVel.Opmaakgegeven>();
                            // Token 'a' is the raw account number followed by only the digits of
                            // the flow code; for example, '8000' and 'V12' give '800012'. Token
                            // 'b' is the flow code, a space and the raw account text.
                            opmaakgegevens.Add(new ValbeVel.Opmaakgegeven { Code = "a", Waarde = rek.Reknr + FilterNietCijfers(verl.Code) });
                            opmaakgegevens.Add(new ValbeVel.Opmaakgegeven { Code = "b", Waarde = verl.Code + " " + rek.Rekoms });

                            // The customer's format settings decide how the tokens are combined
                            // into the exported number and description.
                            string rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                            string omschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);

                            // Totals by the composed key rek.Nummer, which includes any
                            // counterparty number, so each counterparty split is summed
                            // separately.
                            decimal saldo = TotaalOrganisatie(organisatiesaldo, rek.Nummer, verl.Code);
                            //  is er wat te exporteren?

                            if (saldo != 0)
                            {
                                dataTable.Rows.Add(new object[]
                                                    { 
                                                        rekeningnummer,
                                                        omschrijving,
                                                        saldo > 0 ? saldo.ToString() : "0",
                                                        saldo > 0 ? "0" : Math.Abs(saldo).ToString()
                                                    });
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                // The bare throw rethrows the same exception object with its original stack trace
                // after logging.
                throw;
            }

            return dataTable;
        }

        /// <summary>
        /// Keeps only characters that Char.IsNumber accepts, which also covers digits of other
        /// scripts and numeric symbols. For example, 'V-12a' gives '12' and an empty code gives ''.
        /// A null code throws NullReferenceException in the loop.
        /// </summary>
        private string FilterNietCijfers(string code)
        {
            string responscode = "";
            foreach (var t in code)
            {
                if (Char.IsNumber(t))
                    responscode += t;
            }

            return responscode;
        }

        /// <summary>
        /// Recursive roll-up. Each child contributes its amount, or with children of its own its
        /// recursive total, times its percentage, or in full when the method is integral. For
        /// example a proportional child with 40 and 1000 adds 400. The node's own amount is then
        /// added unscaled.
        /// </summary>
        private decimal TotaalOrganisatie(OrganisatieSaldo organisatiesaldo, string rekeningnummer, string verloopcode)
        {
            decimal uitkomst = 0;

            RekeningSaldo rs = null;
            VerloopSaldo vs = null;
            decimal percentage;

            foreach (OrganisatieSaldo os in organisatiesaldo.Organisatiesaldi)
            {
                percentage = os.Percentage;
                // Integral replaces the stored share with 100, so the factor below becomes 1.
                if (os.ConsType == ConsType.Integral)
                    percentage = 100;


                // A child with children of its own is summed by the recursive call, which adds
                // that child's own amount before returning. That amount is therefore scaled
                // together with its children's amounts and is not looked up again here.
                if (os.Organisatiesaldi.Count > 0)
                {
                    uitkomst += TotaalOrganisatie(os, rekeningnummer, verloopcode) * (percentage / 100);
                }
                else
                {
                    // A leaf without the account or flow code contributes nothing instead of
                    // failing.
                    rs = os.Rekeningsaldi.FirstOrDefault(x => x.Reknr == rekeningnummer);
                    if (rs == null)
                        continue;

                    vs = rs.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verloopcode);
                    if (vs == null)
                        continue;

                    uitkomst += vs.Bedrag * (percentage / 100);
                }
            }

            // The root's own amount is looked up last and is never scaled by its own percentage.
            rs = organisatiesaldo.Rekeningsaldi.FirstOrDefault(x => x.Reknr == rekeningnummer);
            if (rs == null)
                return uitkomst;

            vs = rs.Verloopsaldi.FirstOrDefault(x => x.Verlcode == verloopcode);
            if (vs == null)
                return uitkomst;

            uitkomst += vs.Bedrag;

            return uitkomst;
        }

        public override string Validate()
        {
            // Returns null when a server is configured and an error key otherwise. Only the server
            // setting is checked, not the selection or whether a connection succeeds.
            string foutmelding = null;

            if (string.IsNullOrEmpty(DBServer))
            {
                foutmelding = "GeenExsionServerOpgegeven";
            }

            return foutmelding;
        }

        #region Private members & structs

        /// <summary>
        /// Rebuilt by each GetAdministraties call and bound to the database combo. Its items carry
        /// the consolidations and organisations that the cascade handlers read.
        /// </summary>
        public List<ExsionDatabase> exsiondatabases;

        /// <summary>
        /// Every organisation node at every level, used to find parents and the root by key. The
        /// tree links themselves live in each node's Organisatiesaldi.
        /// </summary>
        private List<OrganisatieSaldo> plattelijstorganisatiesaldi = null;
        private List<RekeningItem> Rekeningen = null;
        private List<VerloopItem> Verlopen = null;

        /// <summary>
        /// Maps the 'database/consolidatie/organisatie' key to its display string with the key
        /// wrapped in '(|' and '|)'. The organisation handler leaves at most one entry.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Lists the server's databases with sp_databases, reads each database's consolidation
        /// structure, binds the result to the database combo and restores the selection from
        /// Administratie. Errors within one database are logged and that database keeps whatever
        /// was read before the failure. Any other error is logged and not rethrown.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            ExsionDatabase exdb = null;
            ExsionConsolidatie excs = null;
            ExsionOrganisatie exos = null;
            exsiondatabases = new List<ExsionDatabase>();
            string[] organisaties = new string[100];
            try
            {
                if (!string.IsNullOrEmpty(DBServer))
                {
                    SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
                    // The second builder shares the server and credentials but gets its
                    // InitialCatalog switched per database.
                    SqlConnectionStringBuilder buildersub = new SqlConnectionStringBuilder();

                    //  opzoeken databasenamen
                    builder.DataSource = DBServer;
                    // sp_databases is run in the context of master.
                    builder.InitialCatalog = "master";
                    builder.PersistSecurityInfo = true;

                    buildersub.DataSource = DBServer;
                    buildersub.PersistSecurityInfo = true;

                    if (!string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password))
                    {
                        builder.UserID = Username;
                        builder.Password = Password;

                        buildersub.UserID = Username;
                        buildersub.Password = Password;
                    }
                    else
                    {
                        builder.IntegratedSecurity = true;
                        buildersub.IntegratedSecurity = true;
                    }

                    builder.ConnectTimeout = SQLTimeout;
                    buildersub.ConnectTimeout = SQLTimeout;

                    using (var con = new SqlConnection(builder.ConnectionString))
                    {
                    con.Open();
                    var cmd = new SqlCommand("sp_databases", con) { CommandTimeout = SQLTimeout };
                    cmd.CommandType = CommandType.StoredProcedure;

                    var read = cmd.ExecuteReader();

                    int cnt = 0;
                    string gevondendatabases = "gevonden databases: ";
                    while (read.Read())
                    {
                        cnt++;
                        string databasenaam = read[0].ToString();
                        gevondendatabases = gevondendatabases + databasenaam + ", ";
                        // The four system databases are skipped. Every other database is queried
                        // as a package database, and one without these tables fails its query and
                        // is logged.
                        if (!databasenaam.Equals("master", StringComparison.InvariantCultureIgnoreCase) && !databasenaam.Equals("model", StringComparison.InvariantCultureIgnoreCase)
                            && !databasenaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase) && !databasenaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase))
                        {
                            exdb = new ExsionDatabase();
                            exdb.Database = databasenaam;
                            exsiondatabases.Add(exdb);

                            try
                            {
                                // Ordering by orsnr keeps each consolidation's rows together,
                                // which the change check on vorigecsnummer below relies on.
                                // Ordering by orsvlg then puts level-1 rows first.
                                string sql = "SELECT orsr.orsnr, orsb.orsoms, orsr.orsvlg, orsr.orsins, orsr.orgnr, orgb.orgoms FROM orsr JOIN orsb ON orsb.orsnr = orsr.orsnr JOIN orgb ON orgb.orgnr = orsr.orgnr ORDER BY orsr.orsnr, orsr.orsvlg";
                                buildersub.InitialCatalog = databasenaam;

                                using (var consub = new SqlConnection(buildersub.ConnectionString))
                                {
                                if (consub.State == ConnectionState.Closed)
                                {
                                    consub.Open();
                                }

                                var cmdsub = new SqlCommand(sql, consub) { CommandTimeout = SQLTimeout };

                                string vorigecsnummer = "";

                                var readsub = cmdsub.ExecuteReader();
                                while (readsub.Read())
                                {
                                    string csnummer = readsub[0].ToString().Trim();
                                    string csoms = readsub[1].ToString().Trim();
                                    int niveau = readsub.IsDBNull(2) ? 0 : readsub.GetInt32(2);
                                    int volgnummer = readsub.IsDBNull(3) ? 0 : readsub.GetInt32(3);
                                    string orgnr = readsub[4].ToString().Trim();
                                    string orgoms = readsub[5].ToString().Trim();

                                    // A new consolidation starts whenever the number differs from
                                    // the previous row. This groups correctly only because the
                                    // rows are sorted by orsnr.
                                    if (csnummer != vorigecsnummer)
                                    {
                                        excs = new ExsionConsolidatie();
                                        excs.Nummer = csnummer;
                                        excs.Omschrijving = csoms;
                                        exdb.Consolidaties.Add(excs);
                                        vorigecsnummer = csnummer;
                                    }

                                    exos = new ExsionOrganisatie();
                                    if (niveau == 1)
                                    {
                                        //  Dit is een organisatienummer
                                        organisaties[1] = orgnr;

                                        exos.Nummer = orgnr;
                                        exos.Omschrijving = orgoms;
                                        excs.Organisaties.Add(exos);
                                    }
                                    else
                                    {
                                        //  Dit is een sub-organisatienummer
                                        // Unieke organisatienumer opbouwen ten behoeve van bepaling kolom
                                        orgnr = orgnr + "_" + organisaties[volgnummer - 1];

                                        exos.Nummer = orgnr;
                                        exos.Omschrijving = orgoms;
                                        excs.Organisaties.Add(exos);
                                        organisaties[volgnummer] = orgnr;
                                    }
                                }
                                }
                            }
                            catch (Exception ex)
                            {
                                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex); 
                            }
                        }
                    }

                    // Sorted by database name, with the name serving as both value and display
                    // text.
                    formulier.cmbExsionDatabase.DataSource = (exsiondatabases.OrderBy(x => x.Database)).ToList();
                    formulier.cmbExsionDatabase.ValueMember = "Database";
                    formulier.cmbExsionDatabase.DisplayMember = "Database";

                    // Without the markers there is no earlier selection to restore.
                    if (!Administratie.Contains("(|"))
                        return;
                    string administratie = Administratie.Split(new string[] { "(|" }, StringSplitOptions.None).Last().Split(new string[] { "|)" }, StringSplitOptions.None).First();
                    string[] administratiedetails = administratie.Split(new char[] { '/' });
                    string database = administratiedetails[0];
                    string consolidatie = administratiedetails[1];
                    string organisatie = administratiedetails[2];

                    // Set in cascade order, database then consolidation then organisation. Each
                    // combo's handler fills the list of the next combo before that combo's value
                    // is set.
                    formulier.cmbExsionDatabase.SelectedValue = database;
                    formulier.cmbExsionConsolidatie.SelectedValue = consolidatie;
                    formulier.cmbExsionOrganisatie.SelectedValue = organisatie;
                    }
                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex); 
            }

            // When nothing is selected yet, the first entry is taken as the administration.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }
        }

        private void cmbExsionDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb == null)
                return;
            var exdb = cmb.SelectedItem as ExsionDatabase;
            if (exdb == null)
                return;
            // Binds the chosen database's consolidations sorted by description, with Nummer as the
            // selected value.
            formulier.cmbExsionConsolidatie.DataSource = (exdb.Consolidaties.OrderBy(x => x.Omschrijving)).ToList();
            formulier.cmbExsionConsolidatie.ValueMember = "Nummer";
            formulier.cmbExsionConsolidatie.DisplayMember = "Omschrijving";
        }

        private void cmbExsionConsolidatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb == null)
                return;
            var excs = cmb.SelectedItem as ExsionConsolidatie;
            if (excs == null)
                return;
            // Binds the chosen consolidation's organisations sorted by description. Their Nummer
            // values are the composed 'orgnr_parent' keys for sub-organisations.
            formulier.cmbExsionOrganisatie.DataSource = (excs.Organisaties.OrderBy(x => x.Omschrijving)).ToList();
            formulier.cmbExsionOrganisatie.ValueMember = "Nummer";
            formulier.cmbExsionOrganisatie.DisplayMember = "Omschrijving";
        }

        private void cmbExsionOrganisatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb == null)
                return;
            var exos = cmb.SelectedItem as ExsionOrganisatie;
            if (exos == null)
                return;
            // The list is cleared before the other combos are checked, so an incomplete selection
            // leaves administraties empty.
            administraties.Clear();
            var exdb = formulier.cmbExsionDatabase.SelectedItem as ExsionDatabase;
            var excs = formulier.cmbExsionConsolidatie.SelectedItem as ExsionConsolidatie;
            if (exdb == null || excs == null || exos == null)
                return;
            // For example, database 'ExDb', consolidation '10' and organisation '20_10' described
            // as 'Sub' give key 'ExDb/10/20_10' and value 'Sub (|ExDb/10/20_10|)'.
            string database = (exdb.Database + "/" + excs.Nummer + "/" + exos.Nummer);

            string omschrijving = string.Format("{0} ({1})", exos.Omschrijving, database);
            administraties.Add(database, string.Format("{0} (|{1}|)", exos.Omschrijving, database));

            AdministratiesChanged();
        }

        /// <summary>
        /// One node of the consolidation tree. It holds the node key, share and method, its child
        /// nodes, and the balances of its own journal lines per account.
        /// </summary>
        private class OrganisatieSaldo {
            public string Orgnr { get; set; }
            public decimal Percentage { get; set; }
            public ConsType ConsType { get; set; }
            public List<OrganisatieSaldo> Organisatiesaldi { get; set; }
            public List<RekeningSaldo> Rekeningsaldi { get; set; }

            public OrganisatieSaldo() {
                Organisatiesaldi = new List<OrganisatieSaldo>();
                Rekeningsaldi = new List<RekeningSaldo>();
            }
        }

        /// <summary>
        /// Balances of one account on one node, one entry per flow code.
        /// </summary>
        private class RekeningSaldo {
            public string Reknr { get; set; }
            public List<VerloopSaldo> Verloopsaldi { get; set; }

            public RekeningSaldo() {
                Verloopsaldi = new List<VerloopSaldo>();
            }
        }

        private class VerloopSaldo {
            public string Verlcode { get; set; }
            public Decimal Bedrag { get; set; }
        }

        /// <summary>
        /// Nummer is the account plus any counterparty number and is the key used for totals. Reknr
        /// and Rekoms are the raw values used for the export text. Saldibalans 'J' marks accounts
        /// to export.
        /// </summary>
        private class RekeningItem {
            public string Nummer { get; set; }
            public string Omschrijving { get; set; }
            public string Reknr { get; set; }
            public string Rekoms { get; set; }
            public string Orgnr { get; set; }
            public string Orgoms { get; set; }
            public string Saldibalans { get; set; }
        }

        private class VerloopItem {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
        }

        /// <summary>
        /// Only method code 2 is mapped to Proportional in Inlezen; every other code becomes
        /// Integral.
        /// </summary>
        private enum ConsType {
            Integral = 1,
            Proportional = 2
        }
        #endregion

    }
}
