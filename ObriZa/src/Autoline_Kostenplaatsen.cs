/*
 * Reads cost-centre balances from an Autoline database over ODBC and turns them into a
 * debit/credit table for one period. The form from Formulier holds the DSN, user and password that
 * make up the connection string. When its settings change, they are validated and the list of
 * administrations is reloaded from matching NL…_ACCOM tables. VoorbereidenInlezen must run before
 * Inlezen: it loads expense codes, cost centres, period history and transactions into fields, and
 * Inlezen then filters those lists in memory without opening a connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using System.Data.Odbc;

namespace ObriZa
{
    public class Autoline_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Created on first read of Formulier and set back to null when the form is disposed.
        /// ConnectionString and Validate read it directly, so Formulier must have been read before
        /// either is used.
        /// </summary>
        private FrmAutoline formulier;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmAutoline();
                    // Clearing the field on dispose makes the next Formulier read build a new form
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Only the DSN is preset from settings; user name and password come from
                    // whatever is entered on the form.
                    formulier.AutolineDSN = SettingsDBKoppeling.AutolineDSN;
                }
                return formulier;
            }
        }

        /// <summary>
        /// A non-empty Validate result is a message key, translated through Taalmodule for this
        /// PakketID. Otherwise the dictionary is refilled before AdministratiesChanged is raised,
        /// so anything reacting to the change reads the new list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            String validateresult = Validate();
            if (!String.IsNullOrEmpty(validateresult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateresult), String.Empty,
                                               MessageBoxButtons.OK, MessageBoxIcon.Error,
                                               MessageBoxDefaultButton.Button1);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Rebuilt from the form's current values on every read, so a change on the form applies to
        /// the next connection opened.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.AutolineDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }
        public override bool Beschikbaar
        {
            get
            {
                // The package counts as available when the licence list holds either the Autoline
                // licence or the all-packages licence.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAUTOLINE || t == SettingsDBKoppeling.LicentieType.DBALLES);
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
            // Returns the display texts "description (code)", sorted alphabetically. The codes
            // themselves are the dictionary keys and are used in table names.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }

        }
        public override string FinancieelPakket
        {
            get
            {
                return "Autoline";
            }
        }
        public override string PakketID
        {
            get
            {
                return "Autoline_db";
            }
        }

        /// <summary>
        /// All four lists stay null until VoorbereidenInlezen has run; Inlezen reads them without a
        /// null check.
        /// </summary>
        private List<Expense> expenses = null;
        private List<CostCentre> costcentres = null;
        private List<Saldo> historie = null;
        private List<Saldo> saldi = null;


        /// <summary>
        /// Type is compared with "B" in Inlezen: such accounts carry balances from earlier years
        /// into the current one.
        /// </summary>
        private class Expense
        {
            public String Code { get; set; }
            public String Description { get; set; }
            public string Type { get; set; }
        }
        private class CostCentre
        {
            public String Code { get; set; }
            public String Description { get; set; }
        }
        /// <summary>
        /// One amount for a cost centre and expense code in a given year and period, taken from
        /// either the history table or the transaction table.
        /// </summary>
        private class Saldo
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string CostCentreCode { get; set; }
            public string ExpenseCode { get; set; }
            public decimal Bedrag { get; set; }
        }
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            string query = "";
            // Maps the selected display text back to its code. If no value matches, the default
            // pair has a null key, and the table names are built with nothing between the
            // underscores.
            string administratie = administraties.FirstOrDefault(x => x.Value == Administratie).Key;
            // History and transactions are reset on each call, so an earlier period range never
            // leaks into a new read.
            historie = new List<Saldo>();
            saldi = new List<Saldo>();
            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                connection.Open();
                // Table names embed the administration code; code 01 reads nl_01_expen.
                query = string.Format("SELECT expensecode, description002, accounttype FROM nl_{0}_expen", administratie);
                expenses = new List<Expense>();
                using (OdbcCommand command = new OdbcCommand(query, connection))
                {
                    command.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    var r = command.ExecuteReader();
                    while (r.Read())
                    {
                        var code = r[0].ToString();
                        var description = r[1].ToString();
                        var type = r[2].ToString();
                        expenses.Add(new Expense { Code = code, Description = description, Type = type });
                    }
                }
                query = string.Format("SELECT costcentre, description002 FROM nl_{0}_ccent", administratie);
                costcentres = new List<CostCentre>();
                using (OdbcCommand command = new OdbcCommand(query, connection))
                {
                    command.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    var r = command.ExecuteReader();
                    while (r.Read())
                    {
                        var code = r[0].ToString();
                        var description = r[1].ToString();
                        costcentres.Add(new CostCentre { Code = code, Description = description });
                    }
                }

                // Selects periods from the start month/year through the end month/year. For 3/2022
                // to 2/2023 it takes 2022 periods 3 and later, plus 2023 periods up to 2.
                query = string.Format("SELECT nlyear, nlperiod, costcentre, expensecode, broughtforward, currentpostings FROM nl_{0}_ahist WHERE ((nlyear = {1} AND nlperiod >= {2}) OR nlyear > {1}) AND (nlyear < {3} OR (nlyear = {3} AND nlperiod <= {4})) ", administratie, jaarstart, maandstart, jaartm, maandtm);
                using (OdbcCommand command = new OdbcCommand(query, connection))
                {
                    command.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    var r = command.ExecuteReader();
                    while (r.Read())
                    {
                        // A history amount is brought-forward plus current postings, e.g. 100 +
                        // -30 gives 70. An empty or non-numeric column makes the parse throw,
                        // ending the whole read.
                        var s = new Saldo
                        {
                            Jaar = int.Parse(r[0].ToString()),
                            Periode = int.Parse(r[1].ToString()),
                            CostCentreCode = r[2].ToString(),
                            ExpenseCode = r[3].ToString(),
                            Bedrag = decimal.Parse(r[4].ToString()) + decimal.Parse(r[5].ToString())
                        };
                        historie.Add(s);
                    }
                }

                // Transactions have no lower bound. Inlezen needs every earlier year to total
                // balance accounts when a period has no history.
                query = string.Format("SELECT year_, period, costcentre, expensecode, basevalue FROM NL_{0}_trans WHERE year_ < {1} OR (year_ = {1} AND period <= {2})", administratie, jaartm, maandtm);
                using (OdbcCommand command = new OdbcCommand(query, connection))
                {
                    command.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    var r = command.ExecuteReader();
                    while (r.Read())
                    {
                        var s = new Saldo
                        {
                            Jaar = int.Parse(r[0].ToString()),
                            Periode = int.Parse(r[1].ToString()),
                            CostCentreCode = r[2].ToString(),
                            ExpenseCode = r[3].ToString(),                        
                            Bedrag = decimal.Parse(r[4].ToString())
                        };
                        saldi.Add(s);
                    }
                }

                connection.Close();
            }

        }
        /// <summary>
        /// Debet and Credit are added without a type, so they hold the string values built below.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable saldibalans = new DataTable();
            saldibalans.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), new DataColumn("Omschrijving", typeof(String)), new DataColumn("Kostenplaatscode", typeof(String)), new DataColumn("Kostenplaatsomschrijving", typeof(String)), new DataColumn("Debet"), new DataColumn("Credit") });

            // History path: rows whose expense code or cost centre is not in the loaded lists are
            // skipped.
            foreach(var hsaldo in historie.Where(x => x.Jaar == jaar && x.Periode == periode))
            {
                var expense = expenses.FirstOrDefault(x => x.Code == hsaldo.ExpenseCode);
                if (expense == null) continue;
                var costcentre = costcentres.FirstOrDefault(x => x.Code == hsaldo.CostCentreCode);
                if (costcentre == null) continue;
                string ExpenseCode = hsaldo.ExpenseCode;
                string ExpenseDescription = expense.Description;
                string CostCentreCode = hsaldo.CostCentreCode;
                string CostCentreDescription = costcentre.Description;
                // An expense code that is zero or not a whole number becomes "1". "0000" and "A12"
                // both give "1", while "0450" is kept as written, leading zero included.
                try
                {
                    var ec = long.Parse(ExpenseCode);
                    if (ec == 0) ExpenseCode = "1";
                }
                catch
                {
                    ExpenseCode = "1";
                }
                // decimal.Round rounds half to even, so -12.345 becomes -12.34. A positive balance
                // fills Debet; a negative one fills Credit with its absolute value. Zero balances
                // produce no row.
                decimal balance = decimal.Round(hsaldo.Bedrag, 2);
                var debet = balance > 0 ? balance.ToString() : "0";
                var credit = balance > 0 ? "0" : Math.Abs(balance).ToString();
                if (balance != 0)
                    saldibalans.Rows.Add(ExpenseCode, ExpenseDescription, CostCentreCode, CostCentreDescription, debet, credit);
            }

            // Transactions are used only when the history has no row at all for this exact year
            // and period. If history rows exist but were all skipped above, the result stays
            // empty.
            if (!historie.Any(x => x.Jaar == jaar && x.Periode == periode))
            {
                // The inner joins drop transactions with unknown codes. For year 2023, period 4, a
                // "B" account sums every period of earlier years plus 2023 periods 1–4; any other
                // account sums only 2023 periods 1–4. Rows are grouped per expense and cost-centre
                // pair with their descriptions.
                var result = from x in saldi
                             join y in expenses
                             on x.ExpenseCode equals y.Code
                             join z in costcentres
                             on x.CostCentreCode equals z.Code
                             where (y.Type == "B" && x.Jaar < jaar) || (x.Jaar == jaar && x.Periode <= periode)
                             group x by new { x.ExpenseCode, y.Description, x.CostCentreCode, CostCentreDescr = z.Description } into g
                             select new { g.Key.ExpenseCode, g.Key.Description, g.Key.CostCentreCode, CostCentreDescr = g.Key.CostCentreDescr, Saldo = g.Sum(x => x.Bedrag) };
                foreach (var hsaldo in result)
                {
                    string ExpenseCode = hsaldo.ExpenseCode;
                    string ExpenseDescription = hsaldo.Description;
                    string CostCentreCode = hsaldo.CostCentreCode;
                    string CostCentreDecription = hsaldo.CostCentreDescr;
                    try
                    {
                        var ec = long.Parse(ExpenseCode);
                        if (ec == 0) ExpenseCode = "1";
                    }
                    catch
                    {
                        ExpenseCode = "1";
                    }
                    // Codes a to d expose the four raw values to the customer's format strings.
                    // This path writes the formatted results into the output columns, while the
                    // history path writes the raw values.
                    List<Opmaakgegeven> opmaak = new List<Opmaakgegeven>();
                    opmaak.Add(new Opmaakgegeven { Code = "a", Waarde = ExpenseCode });
                    opmaak.Add(new Opmaakgegeven { Code = "b", Waarde = ExpenseDescription });
                    opmaak.Add(new Opmaakgegeven { Code = "c", Waarde = CostCentreCode });
                    opmaak.Add(new Opmaakgegeven { Code = "d", Waarde = CostCentreDecription });

                    string rekeningnr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaak);
                    string rekeningomsch = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaak);
                    string kpc = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaak);
                    string kpco = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaak);
                    // Same rounding and debit/credit split as the history path, applied to the
                    // summed amount of each group.
                    decimal balance = decimal.Round(hsaldo.Saldo, 2);
                    var debet = balance > 0 ? balance.ToString() : "0";
                    var credit = balance > 0 ? "0" : Math.Abs(balance).ToString();
                    if (balance != 0)
                        saldibalans.Rows.Add(rekeningnr, rekeningomsch, kpc, kpco, debet, credit);
                }
            }
            return saldibalans;
        }
        /// <summary>
        /// Returns null when valid, else a message key; "GeenServer" means no DSN has been entered
        /// on the form.
        /// </summary>
        public override string Validate()
        {
            String result = null;
            if (String.IsNullOrEmpty(result) && String.IsNullOrEmpty(formulier.AutolineDSN))
            {
                result = "GeenServer";
            }
            return result;
        }

        /// <summary>
        /// Maps administration code to display text "description (code)". Filled by
        /// GetAdministraties and read by Administraties and VoorbereidenInlezen.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private void GetAdministraties()
        {
            // Cleared first, so after a failure the dictionary holds only the entries read before
            // the error.
            administraties.Clear();
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    connection.Open();
                    // In the ODBC "Tables" schema, column 2 is the table name.
                    DataTable datatable = connection.GetSchema("Tables");
                    foreach (DataRow row in datatable.Rows)
                    {
                        string naam = row[2].ToString();
                        // The match ignores case; only rows flagged 'C' in each matching table are
                        // read as administrations.
                        if (naam.ToUpper().StartsWith("NL") && naam.ToUpper().Contains("_ACCOM"))
                        {
                            string query = string.Format("SELECT accountscompany, description_ FROM {0} WHERE companyordivision = 'C'", naam);
                            using (OdbcCommand command = new OdbcCommand(query, connection))
                            {
                                command.CommandTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                                var r = command.ExecuteReader();
                                    while (r.Read())
                                    {
                            
                                        var lstkey = r[0].ToString();
                                        var lstvalue = r[1].ToString();
                                        // A code found in more than one table keeps the
                                        // description from the first table read.
                                        if (!administraties.ContainsKey(lstkey))
                                            administraties.Add(lstkey, String.Format("{0} ({1})", lstvalue, lstkey));
                                    }
                                
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown, not rethrown, so the caller goes on to AdministratiesChanged
                // with whatever was loaded.
                MessageBox.Show(ex.Message);
            }
        }
    }

}
