/*
 * Reads general ledger balances from a CargoWise One database over an ODBC data source into a
 * table of accounts with cost centres and debit/credit amounts. The settings form supplies the
 * username and password; when they change, the list of companies is reloaded from the database and
 * the base class is told. Inlezen opens one connection and runs four queries in order: it finds
 * the appropriation account, totals last year's P&L, reads that account's balance, and then reads
 * the detail rows. The appropriation account is left out of the detail rows and added once at the
 * end as a combined result row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;

namespace ObriZa {
    public class CargoWise_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen {
        Forms.FrmCargoWise formulier = null;

        /// <summary>
        /// Maps company code (gc_code) to the display text "name (code)". It is rebuilt by
        /// GetAdministraties and emptied when the credentials are cleared.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        protected string AdministratieID {
            get {
                // Looks up the code for the selected display text. It gives null when nothing
                // matches, and the queries then pass an empty string as the company code.
                return administraties.Where(admin => admin.Value.Equals(Administratie)).Select(admin => admin.Key).FirstOrDefault();
            }
        }

        protected string ConnectionString {
            get {
                // Without a DSN there is nothing to connect to, so an empty string is returned.
                // GetAdministraties checks for this and stops early.
                if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn)) return string.Empty;

                OdbcConnectionStringBuilder connectionString = new OdbcConnectionStringBuilder();
                connectionString.Dsn = SettingsDBKoppeling.CargoWiseODBCDsn;
                connectionString.Add("UID", Username);
                connectionString.Add("PWD", Password);
                return connectionString.ConnectionString;
            }
        }

        public override bool Beschikbaar {
            // Available only when the licence list contains the CargoWise licence or the
            // all-packages licence.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCARGO || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override System.Windows.Forms.Form Formulier {
            get {
                // The form is created on first access and reused after that. The Disposed handler
                // clears the field, so the next access builds a new form with the current
                // credentials.
                if (formulier == null) {
                    formulier = new Forms.FrmCargoWise();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Copies the credentials back from the form. If both are present, the companies are
        /// reloaded; otherwise the list is emptied so no stale companies stay selectable.
        /// AdministratiesChanged is called in either case.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            this.Username = formulier.Gebruikersnaam;
            this.Password = formulier.Wachtwoord;

            if(string.IsNullOrEmpty(formulier.Gebruikersnaam) || string.IsNullOrEmpty(formulier.Wachtwoord)) {
                administraties = new Dictionary<string, string>();
            } else {
                GetAdministraties();
            }
            base.AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        public override bool? RequieresLogin => true;

        public override List<string> Administraties => administraties.Select(admin => admin.Value).ToList();
        public override string FinancieelPakket => "CargoWise One";
        public override string PakketID => "CargoWiseOne_db";
        public override bool InclusiefKostendragers => true;

        /// <summary>
        /// Periods are encoded as year * 100 + period, so year 2023 with period 5 gives start
        /// 202301 and end 202305. Every amount is a SUM over the company chosen through
        /// AdministratieID.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable rekeningschema = new DataTable();
            rekeningschema.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                                                             new DataColumn("Omschrijving", typeof(string)),
                                                             new DataColumn("Kostenplaatscode", typeof(string)),
                                                             new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                             new DataColumn("Debet", typeof(string)),
                                                             new DataColumn("Credit", typeof(string)),});

            using (OdbcConnection connection = new OdbcConnection(ConnectionString)) {
                //bepaal vorige jaar stand
                int periodeVorigJaar = (jaar - 1) * 100 + 52;
                decimal stand = new decimal(0);

                //Haal het resultaat-rekeningnummer op maar dat valt natuurlijk niet als winst/verlies in dit overzicht en moet handmatig corresponderen met de stand van het vorige jaar.
                string code = "";
                string omschrijving = "";
                decimal winstVerliesAanwezig = new decimal(0);

                int periodeVanStart = jaar * 100 + 1;
                //naar 20XX-periode
                int periodeVanEind = jaar * 100 + periode;

                connection.Open();

                // Reads the account number of the configured appropriation account. The stored
                // binary setting is converted to a uniqueidentifier and matched to the account
                // header key. If no row comes back, code stays empty.
                string query = "SELECT ag_accountnum FROM accglheader WHERE ag_pk = (SELECT CONVERT(UNIQUEIDENTIFIER, CONVERT(NVARCHAR(4000), CONVERT(VARBINARY(8000), SD_BINARYVALUE))) FROM stmdata WHERE sd_name = 'GL_PL_APPROPRIATION_ACCOUNT')";
                OdbcCommand command = new OdbcCommand(query, connection);
                OdbcDataReader reader = command.ExecuteReader();

                if (reader.Read())
                    code = reader[0].ToString().Trim();
                reader.Close();

                //bepaal vorig jaarstand
                query = string.Format(@"SELECT SUM(t1.aa_amount)
                FROM accglaggregate t1
                JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                WHERE t2.ag_accounttype = 'P&L' AND  t1.aa_period <= {0} AND t4.gc_code = ? ", periodeVorigJaar);

                // Sums all P&L amounts up to period 52 of the previous year, for example up to
                // 202252 for year 2023. A NULL sum gives an empty string, and TryParse then leaves
                // stand at 0.
                command = new OdbcCommand(query, connection);
                command.Parameters.AddWithValue("@gc_code", AdministratieID ?? string.Empty);
                reader = command.ExecuteReader();
                if (reader.Read()) {
                    stand = new decimal(0);
                    decimal.TryParse(reader[0].ToString().Trim(), out stand);
                }
                reader.Close();

                //omschrijving bepalen
                query = string.Format(@"SELECT t2.ag_accountnum, t2.ag_description, SUM(t1.aa_amount)
                FROM accglaggregate t1
                JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                WHERE ag_accountnum = ? AND t1.aa_period <= {0} AND t4.gc_code = ?
                GROUP BY t2.ag_accountnum, t2.ag_description
                ORDER BY t2.ag_accountnum", periodeVanEind);


                // Gets the description and cumulative balance of the appropriation account up to
                // the end period. An empty code is passed when no appropriation account was found.
                command = new OdbcCommand(query, connection);
                command.Parameters.AddWithValue("@ag_accountnum", code ?? string.Empty);
                command.Parameters.AddWithValue("@gc_code", AdministratieID ?? string.Empty);
                reader = command.ExecuteReader();
                if (reader.Read()) {
                    omschrijving = reader[1].ToString().Trim();
                    winstVerliesAanwezig = new decimal(0);
                    decimal.TryParse(reader[2].ToString().Trim(), out winstVerliesAanwezig);
                }
                reader.Close();

                // P&L accounts count only movements from the first period of the year to the end
                // period. Balance sheet (BSH) accounts count everything up to the end period, so
                // they show a closing balance. Rows are grouped per account, branch and
                // department.
                query = string.Format(@"SELECT  t2.ag_accountnum, t2.ag_description, t3.gb_code, t3.gb_branchname, t5.ge_code, t5.ge_desc, SUM(t1.aa_amount)
                FROM accglaggregate t1 
                JOIN accglheader t2 ON t2.ag_pk = t1.aa_ag
                JOIN glbbranch t3 ON t3.gb_pk = t1.aa_gb
                JOIN glbcompany t4 ON t4.gc_pk = t3.gb_gc
                JOIN glbdepartment t5 ON t5.ge_pk = t1.aa_ge
                WHERE ((t2.ag_accounttype = 'P&L' AND  t1.aa_period >= {0} AND t1.aa_period <= {1}) OR (t2.ag_accounttype = 'BSH' AND t1.aa_period <= {1})) AND t4.gc_code = ?
                GROUP BY t2.ag_accountnum, t2.ag_description, t3.gb_code, t3.gb_branchname, t5.ge_code, t5.ge_desc
                ORDER BY t2.ag_accountnum, t3.gb_code, t5.ge_code", periodeVanStart, periodeVanEind);
                command = new OdbcCommand(query, connection);
                command.Parameters.AddWithValue("@gc_code", AdministratieID ?? string.Empty);

                reader = command.ExecuteReader();
                while (reader.Read()) {
                    // The letters a to f expose account number, account description, branch code,
                    // branch name, department code and department description to the customer's
                    // format templates. Dots are stripped from the account number, so "4000.10"
                    // becomes "400010".
                    List<ValbeVel.Opmaakgegeven> opmaakwaardes = new List<ValbeVel.Opmaakgegeven>();
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "a", Waarde = reader[0].ToString().Trim().Replace(".", "") });
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "b", Waarde = reader[1].ToString().Trim() });
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "c", Waarde = reader[2].ToString().Trim() });
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "d", Waarde = reader[3].ToString().Trim() });
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "e", Waarde = reader[4].ToString().Trim() });
                    opmaakwaardes.Add(new ValbeVel.Opmaakgegeven() { Code = "f", Waarde = reader[5].ToString().Trim() });

                    string grootboeknr = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningnummer, opmaakwaardes);
                    string rekomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakRekeningomschrijving, opmaakwaardes);
                    string kostenplaatscode = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatscode, opmaakwaardes);
                    string kostenplaatsomschrijving = ValbeVel.DataUtilities.BepaalWaardeViaOpmaakExtra(this.KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakwaardes);
                    decimal tempwaarde = new decimal(0);
                    string temp = reader[6].ToString().Trim();
                    decimal.TryParse(temp, out tempwaarde);

                    // Math.Round on a decimal rounds to even at the midpoint, so 12.345 becomes
                    // 12.34 while 12.346 becomes 12.35.
                    tempwaarde = Math.Round(tempwaarde, 2);

                    // A positive amount goes to debit. Zero or a negative amount goes to credit as
                    // its absolute value. For example, -1234.567 rounds to -1234.57 and gives
                    // debit "0" and credit "1234.57".
                    string debet = tempwaarde > 0 ? tempwaarde.ToString() : "0";
                    string credit = tempwaarde > 0 ? "0" : Math.Abs(tempwaarde).ToString();

                    //win/verlies niet aanwezig in detailoverzicht
                    if (reader[0].ToString().Trim() != code) {
                        rekeningschema.Rows.Add(grootboeknr, rekomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                    }
                }

                // The result row combines last year's P&L total with the current balance of the
                // appropriation account. For example, stand -5000 plus -1200 gives credit 6200.
                // The row is skipped only when both are zero or there is no appropriation account.
                if (winstVerliesAanwezig != new decimal(0) || (stand != new decimal(0) && code != "")) {
                    decimal somresultaat = stand + winstVerliesAanwezig;

                    string debet = somresultaat > 0 ? somresultaat.ToString() : "0";
                    string credit = somresultaat > 0 ? "0" : Math.Abs(somresultaat).ToString();

                    // The result row has no cost centre. Its account number has dots removed, just
                    // like the detail rows built through template "a".
                    rekeningschema.Rows.Add(code.Replace(".", ""), omschrijving, "", "", debet, credit);
                }
            }

            return rekeningschema;
        }

        public override string Validate() {
            // Returns a key naming the first missing setting, checking the DSN before the
            // username. It returns null when both are present.
            if (string.IsNullOrEmpty(SettingsDBKoppeling.CargoWiseODBCDsn)) return "CargoWise_ODBC_Requiered";
            if (string.IsNullOrEmpty(formulier.Gebruikersnaam)) return "AccountRequiered";

            return null;
        }

        void GetAdministraties() {
            // Clearing first means a failed or partial load never mixes with the previous company
            // list.
            administraties.Clear();
            if (string.IsNullOrEmpty(ConnectionString)) return;

            //Ophalen van administraties door rechtstreekse query op de administratietabel
            string query = "SELECT gc_code, gc_name FROM glbcompany ORDER BY gc_name";

            using (OdbcConnection connection = new OdbcConnection(ConnectionString)) {
                connection.Open();

                OdbcCommand command = new OdbcCommand(query, connection);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read()) {
                    string code = reader[0].ToString();
                    string name = reader[1].ToString();
                    // Dictionary.Add throws if the query returns the same gc_code twice. The
                    // display text always contains the code in brackets, so no value is ever
                    // empty.
                    administraties.Add(code, string.Format("{0} ({1})", name, code));
                }
            }
            // When no company is selected yet, the first entry is chosen. Because of the ORDER BY,
            // that is the company whose name sorts first.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
                Administratie = administraties.First(a => !string.IsNullOrEmpty(a.Value)).Value;
        }
    }
}
