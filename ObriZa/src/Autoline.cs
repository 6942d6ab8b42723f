/*
 * Connects the application to an Autoline ledger over ODBC and turns its account balances into
 * trial-balance rows. A settings form supplies the DSN and credentials, and each settings change
 * reloads the list of companies from the database. The caller must call VoorbereidenInlezen for
 * the selected company before Inlezen. That call caches the account list, the period history and
 * the raw transactions in fields. Inlezen then builds one period's rows from those fields. It uses
 * the history rows when that period has any, and otherwise sums the transactions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa {
    public class Autoline : PakketKoppelingBase {
        /// <summary>
        /// Single form instance, null until Formulier is first read and again after the form is
        /// disposed.
        /// </summary>
        private FrmAutoline formulier = null;

        public override Form Formulier {
            get {
                // The form is built lazily, so the event handlers are attached once per form
                // instance.
                if (formulier == null) {
                    formulier = new FrmAutoline();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    //fill ui
                    formulier.AutolineDSN = SettingsDBKoppeling.AutolineDSN;
                }
                return formulier;
            }
        }
        /// <summary>
        /// An invalid setting shows the translated message and returns, leaving the previously
        /// loaded company list as it was.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            string strValidate = Validate();
            if (!string.IsNullOrEmpty(strValidate)) {
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, strValidate), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The company dictionary is refilled before AdministratiesChanged runs, so listeners
            // read the new list.
            GetAdministraties();
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e) {
            // Clearing the field makes the next Formulier read create a fresh form.
            formulier = null;
        }

        /// <summary>
        /// Reads the form's fields directly, so the form must exist; while formulier is null this
        /// throws a NullReferenceException.
        /// </summary>
        private string ConnectionString {
            get {
                return string.Format("DSN={0};UID={1};PWD={2};", formulier.AutolineDSN, formulier.Gebruiker, formulier.Wachtwoord);
            }
        }

        public override bool Beschikbaar {
            get {
                // Available when the licence list holds either the Autoline-specific licence or
                // the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAUTOLINE || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin {
            get {
                // return null => via form
                return null;
            }
        }

        /// <summary>
        /// Returns the display names ("description (code)"), not the codes; VoorbereidenInlezen
        /// maps the chosen name back to its code.
        /// </summary>
        public override List<string> Administraties {
            get {
                // copy administraties from central repository
                return administraties.Values.OrderBy(naam=>naam).ToList();
            }
        }

        public override string FinancieelPakket {
            get { return "Autoline"; }
        }

        public override string PakketID {
            get { return "Autoline_db"; }
        }

        #region heavy lifting
        /// <summary>
        /// These three caches are filled by VoorbereidenInlezen and only read by Inlezen, which
        /// fails on null lists if preparation has not run.
        /// </summary>
        private List<Expense> expenses = null;
        private List<Saldo> historie = null;
        private List<Saldo> saldi = null;
        /// <summary>
        /// Keyed by company code, with the value "description (code)"; filled by GetAdministraties.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private class Expense {
            public string Code { get; set; }
            public string Description { get; set; }
            public string Type { get; set; }
        }
        private class Saldo {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string ExpenseCode { get; set; }
            public decimal Bedrag { get; set; }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm) {
            string query = "";
            // Reverse lookup of the selected display name to its company code, which forms part of
            // every table name queried below.
            string admCode = administraties.FirstOrDefault(x => x.Value == Administratie).Key;
            historie = new List<Saldo>();
            saldi = new List<Saldo>();

            // One connection serves all three queries and is closed when the using block disposes
            // it.
            using (OdbcConnection connection = new OdbcConnection(ConnectionString)) {
                connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                connection.Open();

                #region expenses
                // Each expense code carries an account type; Inlezen treats type "B" transactions
                // as carrying over from earlier years.
                query = string.Format("SELECT expensecode, description002, accounttype FROM nl_{0}_expen", admCode);

                expenses = new List<Expense>();
                using (OdbcCommand cmd = new OdbcCommand(query, connection)) {
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    OdbcDataReader reader = cmd.ExecuteReader();
                    while (reader.Read()) {
                        string expensecode = reader[0].ToString();
                        string description = reader[1].ToString();
                        string accounttype = reader[2].ToString();
                        expenses.Add(new Expense() { Code = expensecode, Description = description, Type = accounttype });
                    }
                }
                #endregion expenses

                #region history saldo
                // The range is inclusive at both ends. For start 1/4 and end 2/3 (year/period),
                // this returns year 1 periods 4 and up and year 2 periods 1 to 3.
                query = string.Format("SELECT nlyear, nlperiod, expensecode, broughtforward, currentpostings FROM nl_{0}_ahist WHERE ((nlyear = {1} AND nlperiod >= {2}) OR nlyear > {1}) AND (nlyear < {3} OR (nlyear = {3} AND nlperiod <= {4}))  ", admCode, jaarstart, maandstart, jaartm, maandtm);

                using (OdbcCommand cmd = new OdbcCommand(query, connection)) {
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    OdbcDataReader historyreader = cmd.ExecuteReader();

                    while (historyreader.Read()) {
                        // A history balance is the brought-forward amount plus the current
                        // postings of that period.
                        var saldo = new Saldo() {
                            Jaar = int.Parse(historyreader[0].ToString()),
                            Periode = int.Parse(historyreader[1].ToString()),
                            ExpenseCode = historyreader[2].ToString(),
                            Bedrag = decimal.Parse(historyreader[3].ToString()) + decimal.Parse(historyreader[4].ToString())
                        };
                        historie.Add(saldo);
                    }
                }
                #endregion history saldo

                #region transactiesaldo
                // Only an upper bound is applied, so every transaction up to the end period is
                // loaded and cumulative sums can be formed.
                query = string.Format("SELECT year_, period, expensecode, basevalue FROM NL_{0}_trans WHERE year_ < {1} OR (year_ = {1} AND period <= {2})", admCode, jaartm, maandtm);

                using (OdbcCommand cmd = new OdbcCommand(query, connection)) {
                    cmd.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    OdbcDataReader historyreader = cmd.ExecuteReader();

                    while (historyreader.Read()) {
                        var saldo = new Saldo() {
                            Jaar = int.Parse(historyreader[0].ToString()),
                            Periode = int.Parse(historyreader[1].ToString()),
                            ExpenseCode = historyreader[2].ToString(),
                            Bedrag = decimal.Parse(historyreader[3].ToString())
                        };
                        saldi.Add(saldo);
                    }
                }
                #endregion transactiesaldo
                connection.Close();
            }
        }

        /// <summary>
        /// Returns account number, description and a debit or credit amount as strings, one row per
        /// account with a non-zero balance.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            var result = new DataTable();
            result.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            // alle transacties t/m de gevraagde periode verwerken
            foreach (Saldo hsaldo in historie.Where(x => x.Jaar == jaar && x.Periode == periode)) {
                // History rows whose code has no matching expense are skipped.
                Expense expense = expenses.FirstOrDefault(x => x.Code == hsaldo.ExpenseCode);

                if (expense == null) {
                    // mss geen specifieke expense gevonden; saldo kan 0,00 zijn dus niet uitmaken dit een fout is behalve als saldo niet leeg is
                    continue;
                }

                string grootboekNr = hsaldo.ExpenseCode;
                string omschrijving = expense.Description;
                try {
                    // A code that is not numeric, or is numerically zero, becomes "1". For example
                    // "ABC" and "000" both become "1", while "0400" stays "0400".
                    long l = long.Parse(grootboekNr);
                    if (l == 0) grootboekNr = "1";
                }
                catch {
                    grootboekNr = "1";
                }
                // Math.Round uses banker's rounding, so -12.345 becomes -12.34. That gives debet
                // "0" and credit "12.34", written with the current culture's decimal separator.
                decimal dSaldo = Math.Round(hsaldo.Bedrag, 2);
                string debet = dSaldo > 0 ? dSaldo.ToString() : "0";
                string credit = dSaldo > 0 ? "0" : Math.Abs(dSaldo).ToString();
                if (dSaldo != 0) {
                    result.Rows.Add(grootboekNr, omschrijving, debet, credit);
                }
            }
            // Used only when the history has no row for the requested period. Transactions are
            // joined to their expenses, then kept when the account is type "B" and from an earlier
            // year, or when they fall in the same year up to the requested period.
            if (!historie.Any(x => x.Jaar == jaar && x.Periode == periode)) {
                // eventueel benodigde transacties optellen
                var sit = saldi.Join(expenses,
                    x => x.ExpenseCode,
                    y => y.Code,
                    (x, y) => new { x = x, y = y })
                    .Where(a =>
                        (a.y.Type == "B" && a.x.Jaar < jaar) ||
                        (a.x.Jaar == jaar && a.x.Periode <= periode))
                   .GroupBy(a => new { a.x.ExpenseCode, a.y.Description }, a => a.x);
                // Transactions are summed per code and description. With jaar 3 and periode 5, a
                // type "B" account totals all its years before 3 plus periods 1 to 5 of year 3;
                // other types total only periods 1 to 5 of year 3.
                var sit2 = sit.Select(g => new { ExpenseCode = g.Key.ExpenseCode, Description = g.Key.Description, Saldo = g.Sum(x => x.Bedrag) });

                foreach (var s in sit2) {
                    string grootboekNr = s.ExpenseCode;
                    string omschrijving = s.Description;
                    try {
                        long l = long.Parse(grootboekNr);
                        if (l == 0) grootboekNr = "1";
                    }
                    catch {
                        grootboekNr = "1";
                    }
                    // Rounding, sign split and skipping zero follow the same rules as the history
                    // branch above.
                    decimal dSaldo = Math.Round(s.Saldo, 2);
                    string debet = dSaldo > 0 ? dSaldo.ToString() : "0";
                    string credit = dSaldo > 0 ? "0" : Math.Abs(dSaldo).ToString();
                    if (dSaldo != 0) {
                        result.Rows.Add(grootboekNr, omschrijving, debet, credit);
                    }
                }
            }
            return result;
        }

        #endregion heavy lifting

        public override string Validate() {
            string error = null;
            // The only check made is that a DSN has been entered; an empty DSN returns the
            // "GeenServer" message key.
            if (string.IsNullOrEmpty(error) && string.IsNullOrEmpty(formulier.AutolineDSN)) {
                error = "GeenServer";
            }
            return error;
        }

        private void GetAdministraties() {
            // Clearing first means that companies from a previous DSN do not linger after the
            // settings change.
            administraties.Clear();

            try {
                using (OdbcConnection connect = new OdbcConnection(ConnectionString)) {
                    connect.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    connect.Open();

                    // In the ODBC "Tables" schema, column 2 holds the table name.
                    DataTable schemas = connect.GetSchema("Tables");

                    foreach (DataRow row in schemas.Rows) {
                        string table = row[2].ToString();
                        // The case-insensitive match selects every company table; each one found
                        // is queried for rows marked 'C' as companies.
                        if (table.ToUpper().StartsWith("NL") && table.ToUpper().Contains("_ACCOM")) {
                            string query = string.Format("SELECT accountscompany, description_ FROM {0} WHERE companyordivision = 'C'", table);
                            using (OdbcCommand cmd = new OdbcCommand(query, connect)) {
                                cmd.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                                OdbcDataReader reader = cmd.ExecuteReader();
                                while (reader.Read()) {
                                    string dataBase = reader[0].ToString();
                                    string description = reader[1].ToString();
                                    // When a code occurs more than once, the first description
                                    // read is kept.
                                    if (!administraties.ContainsKey(dataBase)) administraties.Add(dataBase, string.Format("{0} ({1})", description, dataBase));
                                }
                            }
                        }
                    }

                }
            }
            catch (Exception e) {
                // Any failure is shown as a message box. The dictionary then keeps whatever was
                // read before the error, possibly nothing.
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }
    }
}
