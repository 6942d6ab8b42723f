/*
 * Reads budget figures from Unit4 Financials over ODBC for one chosen company. The DSN comes from
 * SettingsDBKoppeling, and the credentials are kept in the base-class Username and Password. The
 * settings form is created lazily. When its settings change, the credentials are copied back, the
 * company list is reloaded (code mapped to "name (code)") and AdministratiesChanged is raised.
 * Inlezen sums budget balances for a company, year, periods up to the given one and the currency
 * chosen on the form, and splits each sum into debit and credit text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    public class Unit4Financials_Budget : PakketKoppelingBaseBudget
    {
        /// <summary>
        /// Cleared in formulier_Disposed, so the next Formulier access builds a fresh form.
        /// </summary>
        private FrmUnit4Financials formulier;
        /// <summary>
        /// Maps company code to display text "name (code)". It is emptied when the credentials are
        /// empty and is otherwise refilled by GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        protected string AdministratieID
        {
            get
            {
                // Reverse lookup from the chosen display text to its code, for example "Alpha
                // (01)" to "01". It gives null when nothing matches. Because each display text
                // contains its code, the texts are distinct.
                return administraties
                    .Where(admin => admin.Value.Equals(Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }

        protected string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
                {
                    // An empty result stops GetAdministraties before it opens any connection.
                    return string.Empty;
                }
                else
                {
                    var connectionStringBuilder = new OdbcConnectionStringBuilder();
                    connectionStringBuilder.Dsn = SettingsDBKoppeling.Unit4FinancialsODBCDsn;
                    connectionStringBuilder.Add("UID", Username);
                    connectionStringBuilder.Add("PWD", Password);

                    return connectionStringBuilder.ConnectionString;
                }
            }
        }

        /// <summary>
        /// True when the licence list holds either the Unit4 Financials licence or the all-packages
        /// licence.
        /// </summary>
        public override bool Beschikbaar { get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBU4FINANC || t == SettingsDBKoppeling.LicentieType.DBALLES); } }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnit4Financials();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // Credentials are copied into the form only once, when it is created.
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The credentials are stored even when empty. If either one is empty, the list is
            // cleared without a query.
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;

            if (string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                administraties = new Dictionary<string, string>();
            }
            else
            {
                GetAdministraties();
            }

            // Raised in both branches, so listeners also see a list that has been cleared.
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public override List<string> Administraties
        {
            get
            {
                // Builds a new list of display texts on each call, in the dictionary's enumeration
                // order.
                return administraties
                    .Select(admin => admin.Value)
                    .ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Unit4 Financials";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Unit4_Financials_db";
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Gegevens verzamelen
            var dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]
                {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string)),
                });

            // ODBC uses positional '?' markers, so the Parameters must be added in the order
            // company, year, period, currency. Their names are ignored. The "period <= ?" filter
            // makes the sum cumulative up to the given period. The LEFT JOIN keeps rows whose cost
            // centre has no level-2 name; that DBNull then reads as "".
            var query = @"SELECT t1.el1, t3.name, t1.el2, t4.name, SUM(t1.full_value) FROM oas_balance t1 JOIN oas_company t2 ON t2.code = t1.cmpcode JOIN oas_element t3 ON t3.cmpcode = t1.cmpcode AND t3.code = t1.el1 AND t3.elmlevel = 1 LEFT JOIN oas_element t4 ON t4.cmpcode = t1.cmpcode AND t4.code = t1.el2 AND t4.elmlevel = 2 WHERE t1.cmpcode = ? AND t1.yr = ? AND t1.period <= ? AND t1.repbasis = 0 AND t1.curcode = ? AND t1.balcode = 'BUDGET' GROUP BY t1.el1, t3.name, t1.el2, t4.name ORDER BY  t1.el1, t1.el2";

            using (var cnn = new OdbcConnection(ConnectionString))
            {
                cnn.Open();

                var cmd = new OdbcCommand(query, cnn);
                // When no company matches, an empty string is sent in place of null.
                cmd.Parameters.AddWithValue("@cmpcode", (object)AdministratieID ?? string.Empty);
                cmd.Parameters.AddWithValue("@yr", jaar);
                cmd.Parameters.AddWithValue("@period", periode);
                // Reading Formulier creates the form if it does not exist yet, so the currency
                // always comes from a form instance.
                cmd.Parameters.AddWithValue("@curcode", (object)((FrmUnit4Financials)Formulier).Valuta ?? string.Empty);
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string grootboekRekening = reader[0].ToString().Trim();
                    string grootboekOmschrijving = reader[1].ToString().Trim();
                    string kostenplaatscode = reader[2].ToString().Trim();
                    string kostenplaatsOmschrijving = reader[3].ToString().Trim();
                    // The query returns no cost carrier, so empty strings are passed to the format
                    // patterns.
                    string kostendrager = "";
                    string kostendragerOmschrijving = "";

                    var saldo = new Decimal(0);
                    string saldoString = reader[4].ToString().Trim();
                    // A failed parse leaves saldo at 0, so both Debet and Credit become "0".
                    // Parsing uses the current culture.
                    Decimal.TryParse(saldoString, out saldo);

                    // Math.Round defaults to rounding half to even, so 2.345 becomes 2.34.
                    saldo = Math.Round(saldo, 2);

                    // A positive sum goes to Debet, and anything else goes to Credit as its
                    // absolute value. For example, 150.25 gives Debet "150.25" and Credit "0",
                    // -80.5 gives Debet "0" and Credit "80.5", and 0 gives "0" in both.
                    string debet = saldo > new Decimal(0) ? saldo.ToString() : "0";
                    string credit = saldo > new Decimal(0) ? "0" : Math.Abs(saldo).ToString();

                    // Each output column comes from its own KlantRelatie pattern, applied to the
                    // same six values.
                    string opmaakGrootboekrekening = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grootboekRekening, grootboekOmschrijving, kostenplaatscode, kostenplaatsOmschrijving, kostendrager, kostendragerOmschrijving);
                    string opmaakGrootboekrekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grootboekRekening, grootboekOmschrijving, kostenplaatscode, kostenplaatsOmschrijving, kostendrager, kostendragerOmschrijving);
                    string opmaakKostenplaatscode = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grootboekRekening, grootboekOmschrijving, kostenplaatscode, kostenplaatsOmschrijving, kostendrager, kostendragerOmschrijving);
                    string opmaakKostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grootboekRekening, grootboekOmschrijving, kostenplaatscode, kostenplaatsOmschrijving, kostendrager, kostendragerOmschrijving);

                    dt.Rows.Add(
                        opmaakGrootboekrekening,
                        opmaakGrootboekrekeningomschrijving,
                        opmaakKostenplaatscode,
                        opmaakKostenplaatsomschrijving,
                        debet,
                        credit
                    );
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // ODBC verplicht, gebruikersnaam opgeven
            if (string.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
            {
                // Returns a text key on failure and null when valid.
                return "Financials_ODBC_Requiered";
            }
            else if (string.IsNullOrEmpty(formulier != null ? formulier.Gebruikersnaam : Username))
            {
                return "AccountRequiered";
            }

            return null;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a missing DSN leaves an empty list.
            administraties.Clear();

            if (string.IsNullOrEmpty(ConnectionString))
                return;

            var query = @"SELECT code, name FROM oas_company ORDER BY name";

            using (var cnn = new OdbcConnection(ConnectionString))
            {
                cnn.Open();

                var cmd = new OdbcCommand(query, cnn);
                var reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    var key = reader[0].ToString();
                    var value = reader[1].ToString();
                    // A repeated company code would make Add throw.
                    administraties.Add(key, string.Format("{0} ({1})", value, key));
                }
            }

            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                // Runs only when no company is chosen yet. Every display text contains " (code)",
                // so it is never empty, and the predicate picks the first enumerated entry.
                Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
            }
        }
    }
}
