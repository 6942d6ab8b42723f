/*
 * Reads budget totals per ledger account from a CargoWise One database over ODBC and returns them
 * as rows with debit and credit columns. The DSN comes from shared settings. The user name and
 * password pass between this object and a settings form that is created on first use. Each
 * settings change in the form reloads the list of administrations from the company table. The
 * chosen administration is kept as display text, and AdministratieID maps it back to the company
 * code that filters the budget query. Inlezen opens its own connection on each call and disposes
 * it in a finally block.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Linq;

namespace ObriZa
{
    public class CargoWise_Budget : PakketKoppelingBaseBudget
    {
        #region Properties

        private ObriZa.Forms.FrmCargoWise formulier;

        /// <summary>
        /// Maps each company code (gc_code) to its display text "name (code)". It is replaced by an
        /// empty dictionary when the credentials are cleared, and cleared and refilled by
        /// GetAdministraties.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, string> administraties = new System.Collections.Generic.Dictionary<string, string>();

        protected string AdministratieID
        {
            // Looks up the company code for the selected display text: "Holding (HQ)" gives "HQ".
            // It returns null when nothing matches.
            get { return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault(); }
        }

        protected string ConnectionString
        {
            get
            {
                // Without a DSN there is nothing to connect to, so an empty string is returned.
                // GetAdministraties checks for this and skips its query.
                if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn))
                    return string.Empty;

                // The builder adds the credentials as UID and PWD keys and quotes any value that
                // contains separators such as ';'.
                OdbcConnectionStringBuilder strBuilder = new OdbcConnectionStringBuilder();
                strBuilder.Dsn = SettingsDBKoppeling.CargoWiseODBCDsn;
                strBuilder.Add("UID", this.Username);
                strBuilder.Add("PWD", this.Password);

                return strBuilder.ConnectionString;
            }
        }

        #endregion

        #region Override - PakketKoppelingBase

        #region BitFlags

        /// <summary>
        /// Geeft aan of de gebruiker beschikt over een werkende licentie
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCARGO || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Geeft een formulier terug met paramertisatie opties voor deze koppeling
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // The form is built once and reused until it is disposed. The current credentials
                // are copied into it only when it is created; after that, its events write changes
                // back here.
                if (formulier == null)
                {
                    this.formulier = new ObriZa.Forms.FrmCargoWise();
                    this.formulier.Disposed += formulier_Disposed;
                    this.formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    this.formulier.Gebruikersnaam = this.Username;
                    this.formulier.Wachtwoord = this.Password;
                }

                return this.formulier;
            }
        }

        /// <summary>
        /// Als een in het formulier andere paramters zijn opgegeven
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            // The credentials are copied back before the list is rebuilt, because ConnectionString
            // reads them when GetAdministraties connects.
            this.Username = this.formulier.Gebruikersnaam;
            this.Password = this.formulier.Wachtwoord;

            /* Indien er geen gebruikersnaam en/of wachtwoord wordt opgegeven, hebben we
             * niet de mogelijkheid om alle administraties op te halen */
            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam) || string.IsNullOrEmpty(this.formulier.Wachtwoord))
                administraties = new System.Collections.Generic.Dictionary<string, string>();
            else
                GetAdministraties();

            // This runs in both branches, so listeners see the emptied list as well as a reloaded
            // one.
            AdministratiesChanged();
        }

        /// <summary>
        /// Wordt opgeroepen wanneer het formulier is  gesloten
        /// </summary>
        private void formulier_Disposed(object sender, System.EventArgs e)
        {
            // Clearing the field makes the next Formulier access build a new form instead of
            // returning the disposed one.
            this.formulier = null;
        }

        #endregion

        /// <summary>
        /// Wel of niet zijn er specifieke inloggegevens vereist
        /// </summary>
        public override bool? RequieresLogin => true;
        
        /// <summary>
        /// Naam van de administratie
        /// </summary>
        public override System.Collections.Generic.List<string> Administraties => administraties.Select(admin => admin.Value).ToList();

        /// <summary>
        /// Het financiele pakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "CargoWise One"; }
        }

        /// <summary>
        /// Het financiele pakket id
        /// </summary>
        public override string PakketID
        {
            get { return "CargoWiseOne_db"; }
        }

        /// <summary>
        /// Inlezen begin - 1; t/m eind
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // The six columns are filled in this order for every row added below, and amounts are
            // stored as strings.
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            OdbcConnection conn = new OdbcConnection(this.ConnectionString);
            try
            {
                // Periods are encoded as year * 100 + period number. For jaar 2024 and periode 3
                // the query selects 202401 through 202403, which gives a total from the first
                // period up to periode.
                int data_van = ((jaar * 100) + 1);
                int data_tm = ((jaar * 100) + periode);

                conn.Open();
                // Only the two integer bounds are formatted into the SQL text. The company code is
                // bound to the '?' placeholder, because ODBC text commands match parameters by
                // position, not by name.
                string query = string.Format("SELECT t3.ag_accountnum, t3.ag_description, SUM(t1.ad_amount) " +
                                            "FROM accglbudgetlines t1 " +
                                                "JOIN accglbudget t2 ON t2.au_pk = t1.ad_au " +
                                                "JOIN accglheader t3 ON t3.ag_pk = t2.au_ag " +
                                                "JOIN glbbranch t4 ON t4.gb_pk = t2.au_gb " +
                                                "JOIN glbcompany t5 ON t5.gc_pk = t4.gb_gc " +
                                            "WHERE t5.gc_code = ? AND t1.ad_period >= {0} AND t1.ad_period <= {1} " +
                                                "GROUP BY t3.ag_accountnum, t3.ag_description " +
                                                "ORDER BY t3.ag_accountnum",
                                                data_van, data_tm);

                OdbcCommand command = new OdbcCommand(query, conn);
                // When no company matches the selected display text, an empty string is bound
                // instead of null.
                command.Parameters.AddWithValue("gc_code", (object)this.AdministratieID ?? string.Empty);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    System.Collections.Generic.List<ValbeVel.Opmaakgegeven> opmaakextra = new System.Collections.Generic.List<ValbeVel.Opmaakgegeven>();
                    // Dots are stripped from the account number, so "4000.10" becomes "400010".
                    // Codes c and d stay empty because this query returns no cost centre. The four
                    // coded values and the KlantRelatie format settings go to
                    // BepaalWaardeViaOpmaakExtra to build each output column.
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim().Replace(".", "") });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "c", Waarde = "" });
                    opmaakextra.Add(new ValbeVel.Opmaakgegeven() { Code = "d", Waarde = "" });

                    string rekeningnummer = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakextra);
                    string rekeningomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakextra);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakextra);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakextra);

                    decimal saldo = 0;
                    string bedrag = reader[2].ToString().Trim();
                    // A sum that does not parse leaves saldo at 0, so that account adds no row.
                    // Every other sum is rounded to two decimals.
                    decimal.TryParse(bedrag, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // Positive totals go to Debet, and all others go to Credit as an absolute
                    // value. For example, 125.50 gives Debet "125.50" and Credit "0", while -80
                    // gives Debet "0" and Credit "80".
                    string debit = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                        tabel.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debit, credit);
                }
            }
            finally
            {
                // Disposing the connection closes it even when the query throws; the exception
                // still reaches the caller.
                if (conn != null)
                    conn.Dispose();
            }
            return tabel;
        }

        /// <summary>
        /// Diverse validaties naar voldoening
        /// </summary>
        public override string Validate()
        {
            // Returns the error key of the first missing setting, or null when both the DSN and
            // the form's user name are filled.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn))
                return "CargoWise_ODBC_Requiered";

            if (string.IsNullOrEmpty(this.formulier.Gebruikersnaam))
                return "AccountRequiered";

            return null;
        }

        /// <summary>
        /// Haalt de CargoWise administraties op
        /// </summary>
        private void GetAdministraties()
        {
            // The list is emptied first, so a missing DSN leaves an empty list rather than entries
            // from earlier credentials.
            administraties.Clear();

            if (string.IsNullOrEmpty(ConnectionString))
                return;

            string query = "SELECT gc_code, gc_name FROM glbcompany ORDER BY gc_name";
            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                OdbcCommand command = new OdbcCommand(query, conn);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    string key = reader[0].ToString();
                    string naam = reader[1].ToString();

                    // The display text combines name and code, for example "Holding BV (HQ)".
                    // Dictionary.Add throws if the same gc_code appears twice.
                    administraties.Add(key, string.Format("{0} ({1})", naam, key));
                }
            }

            // A default administration is set only when none is selected yet. It takes the first
            // entry the dictionary yields that has non-empty text.
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
                this.Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
        }
        
        #endregion
    }
}
