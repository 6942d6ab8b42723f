/*
 * Builds a trial balance for one ContracERP company from its SQL Server database, as a table of
 * ledger number, description, debit and credit. GetAdministraties scans every non-system database
 * on the configured server and fills the administraties dictionary with one entry per company.
 * ConnectionString and Inlezen map the selected Administratie value back to that entry's
 * "database/companycode" key. Inlezen then runs its passes in a fixed order: ordinary ledgers,
 * bank ledgers, cash ledgers and finally a catch-all pass. A shared list of printing orders lets
 * the last pass skip what the earlier passes already covered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using System.ServiceModel;

namespace ObriZa
{
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using ObriZa;
    using BelvaRix;
    using System.ServiceModel.Channels;

    /// <summary>
    /// Package link whose Username, Password, Administratie, SQLTimeout and KlantRelatie are used
    /// here but declared outside this class; the settings form feeds credentials in and the company
    /// list drives every database connection.
    /// </summary>
    public class ContracERP : SQLServerPakketkoppeling
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed, so the next
        /// access builds a fresh form with fresh handlers.
        /// </summary>
        private Forms.FrmContracERP formulier;
        /// <summary>
        /// Key is "database/companycode", value is "companyname (database/companycode)"; values are
        /// what Administraties exposes and what Administratie holds, and lookups go from value back
        /// to key.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                // Handlers are attached only when a new form is built, so each form instance is
                // subscribed once, and it starts out showing the current credentials.
                if (formulier == null)
                {
                    formulier = new FrmContracERP();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Gebruikersnaam = Username;
                    formulier.Wachtwoord = Password;
                }
                return formulier;
            }
        }

        /// <summary>
        /// Credentials must be copied before GetAdministraties, because that method builds its
        /// connection strings from Username and Password; AdministratiesChanged runs only after the
        /// dictionary has been refilled.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            Username = formulier.Gebruikersnaam;
            Password = formulier.Wachtwoord;
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Builds a connection to the database that holds the selected company, e.g. key "ERPDB/01"
        /// gives InitialCatalog "ERPDB"; SQL authentication is used only when both username and
        /// password are set, otherwise Windows integrated security.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                if (String.IsNullOrEmpty(Administratie))
                {
                    throw new Exception("Selecteer eerst een administratie");
                }

                if (String.IsNullOrEmpty(SettingsDBKoppeling.ContracERPSQLServer))
                {
                    throw new Exception("Er is geen Sql-server opgegeven");
                }

                // First throws InvalidOperationException if Administratie matches no value, for
                // example when it was chosen before the company list was reloaded.
                String dbnaam = administraties.First(a => a.Value.Equals(Administratie)).Key;
                String database = dbnaam.Split('/').First();

                SqlConnectionStringBuilder ContracERPConnection = new SqlConnectionStringBuilder();
                ContracERPConnection.DataSource = SettingsDBKoppeling.ContracERPSQLServer;
                ContracERPConnection.InitialCatalog = database;
                ContracERPConnection.PersistSecurityInfo = true;

                if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                {
                    ContracERPConnection.UserID = Username;
                    ContracERPConnection.Password = Password;
                }
                else
                {
                    ContracERPConnection.IntegratedSecurity = true;
                }

                ContracERPConnection.ConnectTimeout = SQLTimeout;

                return ContracERPConnection.ConnectionString;
            }
        }

        /// <summary>
        /// True when the licence list contains either the ContracERP-specific type or the
        /// all-packages type.
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBCONTERP || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }


        /// <summary>
        /// Returns a sorted copy of the display values; since each value starts with the company
        /// name, the list is ordered by company name.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(a => a).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "ContracERP";
            }
        }

        public override string PakketID
        {
            get
            {
                return "ContracERP_sql";
            }
        }



        /// <summary>
        /// Produces one row per ledger or ledger group with a non-zero balance as of the end of the
        /// requested period, with amounts stored as strings in the current culture's decimal
        /// format. Debit holds positive balances and credit holds the absolute value of negative
        /// ones. Each query opens its own connection through ConnectionString.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            // This lookup runs before ConnectionString checks for an empty selection, so a null
            // Administratie or an empty company list fails here with InvalidOperationException
            // from First.
            String dbnaam = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // End month counted from the start of the financial year, e.g. periode 6 with
            // StartPeriode 3 gives month 9 of jaar, while periode 11 gives 14, which the wrap
            // below turns into month 2 of jaar + 1.
            int p = periode + KlantRelatie.StartPeriode;
            int j = jaar;

            // Als er meer dan 12 periodes zijn gaan we een jaar verder.
            if (p > 12)
            {
                p -= 12;
                j++;
            }

            // Company code is the part after the slash, e.g. "01" from "ERPDB/01"; it filters
            // every query via @compcode.
            String instantie = dbnaam.Split('/').Last();
            // The start date is always the first day of the month after StartPeriode in the given
            // year, e.g. 2014-04-01 for StartPeriode 3 and jaar 2014.
            DateTime startDatum = new DateTime(jaar, KlantRelatie.StartPeriode + 1, 1);
            // The end date is the last day of the end month, so DaysInMonth also takes leap years
            // into account, e.g. 2016-02-29.
            DateTime eindDatum = new DateTime(j, p, DateTime.DaysInMonth(j, p));

            // Printing orders already represented in the output, filled by the first three passes
            // and consulted only by the catch-all pass at the end.
            List<String> exportedGbRekeningen = new List<string>();

            // Alle grootboekrekeningen
            using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
            {
                // Cumulative balance per ledger within its group, with no start date, up to and
                // including the end date; debits count positive and credits negative, and the
                // Banks and Cash groups are left out because they get their own passes. TJ
                // documents count only when dated strictly before the end date, so TJ vouchers on
                // the end date itself are excluded.
                String select = "SELECT t3.lgh_printingorder, t3.lgh_groupname, t2.led_printingorder, t2.led_ledgername, SUM(CASE WHEN t1.vcd_debitorcredit = 'D' THEN T1.vcd_amtinbasiccurrency ELSE T1.vcd_amtinbasiccurrency * -1 END) FROM voucherdetail t1 JOIN ledgers t2 ON t2.led_compcode = t1.vcd_compcode AND t2.led_ledgercode = t1.vcd_ledgercode JOIN ledgergroupheader t3 ON t3.lgh_compcode = t1.vcd_compcode AND t3.lgh_groupcode = t2.led_ControlAccount WHERE t1.vcd_compcode = @compcode AND t1.vcd_voucherdate <= @einddatum AND lgh_groupname <> 'Banks' AND lgh_groupname <> 'Cash' AND (t1.vcd_doccode <> 'TJ' OR (t1.vcd_doccode = 'TJ' AND t1.vcd_voucherdate < @einddatum)) GROUP by t3.lgh_printingorder, t3.lgh_groupname, t2.led_printingorder, t2.led_ledgername ORDER by t3.lgh_printingorder, t2.led_printingorder";

                gbConnection.Open();

                SqlCommand cmd = new SqlCommand(select, gbConnection);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@compcode", instantie);
                cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // Column 2 is the ledger printing order; when it is empty, the group's
                    // printing order and name are used as number and description instead.
                    String gbNr = reader[2].ToString().Trim();
                    String gbOmschrijving = reader[3].ToString().Trim();

                    if (String.IsNullOrEmpty(gbNr))
                    {
                        gbNr = reader[0].ToString().Trim();
                        gbOmschrijving = reader[1].ToString().Trim();
                    }

                    decimal saldo = 0;

                    // A NULL sum becomes an empty string, and NUL characters are stripped;
                    // whenever TryParse fails, saldo stays 0 and the row is skipped.
                    String saldoString = reader[4].ToString().Trim().Replace("\0", "");

                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // E.g. a balance of -125.5 gives debet "0" and credit "125.5"; a balance of
                    // exactly 0 produces no row at all.
                    String debet = saldo > 0 ? saldo.ToString() : "0";
                    String credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (!String.IsNullOrEmpty(gbNr) && saldo != 0)
                    {
                        dt.Rows.Add(gbNr, gbOmschrijving, debet, credit);
                    }

                    // The group printing order is recorded even when the row was skipped for a
                    // zero balance, so the catch-all pass will not emit that group either.
                    String printingOrder = reader[0].ToString().Trim();
                    if (!String.IsNullOrEmpty(printingOrder)
                        && !exportedGbRekeningen.Contains(printingOrder))
                        exportedGbRekeningen.Add(printingOrder);
                }

                reader.Close();

                gbConnection.Close();
            }

            // Banken
            List<Bankrekening> banken = new List<Bankrekening>();
            // Collects the bank ledgers; their group printing order is recorded here so that the
            // catch-all pass, which has no Banks filter in its SQL, leaves the Banks group out.
            using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
            {               
                String select = "SELECT t1.led_ledgercode, t1.led_printingorder, t1.led_ledgername, t2.lgh_printingorder FROM ledgers t1 JOIN ledgergroupheader t2 on t2.lgh_compcode = t1.led_compcode and t2.lgh_groupcode = t1.led_ControlAccount WHERE t1.led_compcode = @compcode AND t2.lgh_groupname = 'Banks'";

                gbConnection.Open();

                SqlCommand cmd = new SqlCommand(select, gbConnection);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@compcode", instantie);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    String groepPrintingOrder = reader[3].ToString().Trim();
                    if (!String.IsNullOrEmpty(groepPrintingOrder)
                        && !exportedGbRekeningen.Contains(groepPrintingOrder))
                        exportedGbRekeningen.Add(groepPrintingOrder);

                    // These values are not trimmed, unlike the values read in the first pass, so
                    // Grootboekrekening is emitted and recorded exactly as stored.
                    banken.Add(new Bankrekening
                    {
                        Ledgercode = reader[0].ToString(),
                        Grootboekrekening = reader[1].ToString(),
                        Grootboekomschrijving = reader[2].ToString()
                    });
                }

                reader.Close();

                gbConnection.Close();
            }

            // Saldi afhaan van Banken en verwerken
            foreach (Bankrekening banksaldo in banken)
            {
                // Bank balance is the sum of three parts, each rounded to 2 decimals before
                // adding: the opening balance, the vouchers that name this bank as cash/bank code,
                // and the postings made directly on the ledger.
                decimal saldo = 0;

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Opening balance converted with its exchange rate, for the financial year
                    // whose start date falls in jaar; this uses jaar rather than j even when the
                    // period wraps into the next year.
                    String select = "SELECT SUM(lbl_openexchrate * lbl_openbal) FROM ledgerbalances t1 JOIN financialyear t2 ON t2.fyr_compcode = t1.lbl_compcode and t2.fyr_code = t1.lbl_finyrcode WHERE t1.lbl_compcode = @compcode AND t1.lbl_ledgercode = @ledgercode AND YEAR(fyr_finyrstartdate) = @jaar";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", banksaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@jaar", jaar);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal openSaldo = 0;

                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out openSaldo);
                        saldo += Math.Round(openSaldo, 2);
                    }
                }

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Vouchers where this bank is the cash/bank side, counted with debit negative
                    // and credit positive, dated from startDatum to eindDatum inclusive.
                    String select = "SELECT SUM(CASE WHEN t1.vcd_debitorcredit = 'D' THEN T1.vcd_amtinbasiccurrency * -1 ELSE T1.vcd_amtinbasiccurrency END) FROM voucherdetail t1 WHERE vcd_compcode = @compcode AND vcd_cashbankcode = @ledgercode AND vcd_voucherdate >= @startdatum AND vcd_voucherdate <= @einddatum";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", banksaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@startdatum", startDatum);
                    cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal saldoMd = 0;
                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out saldoMd);
                        saldo += Math.Round(saldoMd, 2);
                    }
                }

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Postings booked directly on the bank ledger in the same inclusive date
                    // range, counted with debit positive.
                    String select = "SELECT SUM(CASE WHEN vcd_debitorcredit = 'D' THEN vcd_amtinbasiccurrency ELSE vcd_amtinbasiccurrency * -1 END) FROM voucherdetail WHERE vcd_compcode = @compcode AND vcd_ledgercode = @ledgercode AND vcd_voucherdate >= @startdatum AND vcd_voucherdate <= @einddatum ";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", banksaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@startdatum", startDatum);
                    cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal saldoJournaalposten = 0;

                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out saldoJournaalposten);
                        saldo += Math.Round(saldoJournaalposten, 2);
                    }
                }

                // The bank's ledger printing order becomes the output number, and it is also
                // recorded afterwards so the catch-all pass skips it.
                String gbNr = banksaldo.Grootboekrekening;
                String gbOmschrijving = banksaldo.Grootboekomschrijving;

                String debet = saldo > 0 ? saldo.ToString() : "0";
                String credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                if (saldo != 0)
                    dt.Rows.Add(gbNr, gbOmschrijving, debet, credit);

                if (!exportedGbRekeningen.Contains(gbNr))
                    exportedGbRekeningen.Add(gbNr);
            }

            // Kassen
            List<Kasrekening> kassen = new List<Kasrekening>();
            // Cash ledgers go through the same steps as banks: list them, record their group
            // printing order, then sum the opening balance, cash/bank-code vouchers and direct
            // postings.
            using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
            {
                String select = "SELECT t1.led_ledgercode, t1.led_printingorder, t1.led_ledgername, t2.lgh_printingorder FROM ledgers t1 JOIN ledgergroupheader t2 on t2.lgh_compcode = t1.led_compcode and t2.lgh_groupcode = t1.led_ControlAccount WHERE t1.led_compcode = @compcode AND t2.lgh_groupname = 'Cash'";

                gbConnection.Open();

                SqlCommand cmd = new SqlCommand(select, gbConnection);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@compcode", instantie);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    String groepPrintingOrder = reader[3].ToString().Trim();
                    if (!String.IsNullOrEmpty(groepPrintingOrder)
                        && !exportedGbRekeningen.Contains(groepPrintingOrder))
                        exportedGbRekeningen.Add(groepPrintingOrder);

                    kassen.Add(new Kasrekening
                    {
                        Ledgercode = reader[0].ToString(),
                        Grootboekrekening = reader[1].ToString(),
                        Grootboekomschrijving = reader[2].ToString()
                    });
                }

                reader.Close();

                gbConnection.Close();
            }

            // Saldi afhaan van Kassen en verwerken
            foreach (Kasrekening kassaldo in kassen)
            {
                // Same three-part sum as for banks, each part rounded to 2 decimals before adding.
                decimal saldo = 0;

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Opening balance for the financial year starting in jaar, multiplied by its
                    // opening exchange rate.
                    String select = "SELECT SUM(lbl_openexchrate * lbl_openbal) FROM ledgerbalances t1 JOIN financialyear t2 ON t2.fyr_compcode = t1.lbl_compcode and t2.fyr_code = t1.lbl_finyrcode WHERE t1.lbl_compcode = @compcode AND t1.lbl_ledgercode = @ledgercode AND YEAR(fyr_finyrstartdate) = @jaar";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", kassaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@jaar", jaar);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal openSaldo = 0;

                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out openSaldo);
                        saldo += Math.Round(openSaldo, 2);
                    }
                }

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Vouchers naming this cash ledger as cash/bank code, with the sign inverted
                    // relative to direct postings.
                    String select = "SELECT SUM(CASE WHEN t1.vcd_debitorcredit = 'D' THEN T1.vcd_amtinbasiccurrency * -1 ELSE T1.vcd_amtinbasiccurrency END) FROM voucherdetail t1 WHERE vcd_compcode = @compcode AND vcd_cashbankcode = @ledgercode AND vcd_voucherdate >= @startdatum AND vcd_voucherdate <= @einddatum";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", kassaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@startdatum", startDatum);
                    cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal saldoMd = 0;
                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out saldoMd);
                        saldo += Math.Round(saldoMd, 2);
                    }
                }

                using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
                {
                    // Direct postings on the cash ledger within startDatum to eindDatum inclusive.
                    String select = "SELECT SUM(CASE WHEN vcd_debitorcredit = 'D' THEN vcd_amtinbasiccurrency ELSE vcd_amtinbasiccurrency * -1 END) FROM voucherdetail WHERE vcd_compcode = @compcode AND vcd_ledgercode = @ledgercode AND vcd_voucherdate >= @startdatum AND vcd_voucherdate <= @einddatum ";

                    gbConnection.Open();

                    SqlCommand cmd = new SqlCommand(select, gbConnection);
                    cmd.CommandTimeout = SQLTimeout;
                    cmd.Parameters.AddWithValue("@compcode", instantie);
                    cmd.Parameters.AddWithValue("@ledgercode", kassaldo.Ledgercode);
                    cmd.Parameters.AddWithValue("@startdatum", startDatum);
                    cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                    SqlDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        decimal saldoJournaalposten = 0;

                        String saldoString = reader[0].ToString().Trim().Replace("\0", "");
                        decimal.TryParse(saldoString, out saldoJournaalposten);
                        saldo += Math.Round(saldoJournaalposten, 2);
                    }
                }

                // The ledger printing order is the output number and is recorded, so the catch-all
                // pass does not emit this ledger again.
                String gbNr = kassaldo.Grootboekrekening;
                String gbOmschrijving = kassaldo.Grootboekomschrijving;

                String debet = saldo > 0 ? saldo.ToString() : "0";
                String credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                if (saldo != 0)
                    dt.Rows.Add(gbNr, gbOmschrijving, debet, credit);

                if (!exportedGbRekeningen.Contains(gbNr))
                    exportedGbRekeningen.Add(gbNr);
            }

            // Overgebleven posten
            using (SqlConnection gbConnection = new SqlConnection(ConnectionString))
            {
                // Catch-all pass: ledgers without a group (LEFT JOIN gives NULL) are keyed by
                // their own printing order and name, the others by their group's. Keys that are
                // NULL or empty are dropped, and the same end-date and TJ rules as the first pass
                // apply.
                String select = "SELECT " +
                    "CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_printingorder ELSE t3.lgh_printingorder END, " +
                    "CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_ledgername ELSE t3.lgh_groupname END, " +
                    "SUM(CASE WHEN t1.vcd_debitorcredit = 'D' THEN T1.vcd_amtinbasiccurrency ELSE T1.vcd_amtinbasiccurrency * -1 END) " +
                    "FROM voucherdetail t1 JOIN ledgers t2 ON t2.led_compcode = t1.vcd_compcode AND t2.led_ledgercode = t1.vcd_ledgercode " +
                    "LEFT JOIN ledgergroupheader t3 ON t3.lgh_compcode = t1.vcd_compcode  AND t3.lgh_groupcode = t2.led_ControlAccount " +
                    "WHERE t1.vcd_compcode = @compcode AND NOT CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_printingorder ELSE t3.lgh_printingorder END IS NULL AND CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_printingorder ELSE t3.lgh_printingorder END <> '' AND t1.vcd_voucherdate <= @einddatum AND (t1.vcd_doccode <> 'TJ' OR (t1.vcd_doccode = 'TJ' AND t1.vcd_voucherdate < @einddatum)) " +
                    "GROUP BY CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_printingorder ELSE t3.lgh_printingorder END, " +
                    "CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_ledgername ELSE t3.lgh_groupname END " +
                    "ORDER BY CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_printingorder ELSE t3.lgh_printingorder END, " +
                    "CASE WHEN t3.lgh_groupcode IS NULL THEN t2.led_ledgername ELSE t3.lgh_groupname END";

                gbConnection.Open();

                SqlCommand cmd = new SqlCommand(select, gbConnection);
                cmd.CommandTimeout = SQLTimeout;
                cmd.Parameters.AddWithValue("@compcode", instantie);
                cmd.Parameters.AddWithValue("@einddatum", eindDatum);

                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    // gbNr is the chosen printing order, compared against exportedGbRekeningen;
                    // the first pass recorded group keys, and the bank and cash passes recorded
                    // both group and ledger keys.
                    String gbNr = reader[0].ToString().Trim();
                    String gbOmschrijving = reader[1].ToString().Trim();

                    decimal saldo = 0;

                    String saldoString = reader[2].ToString().Trim().Replace("\0", "");

                    decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    String debet = saldo > 0 ? saldo.ToString() : "0";
                    String credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // A row is added only when its key was not already covered, so groups handled
                    // by the first three passes are not counted twice.
                    if (saldo != 0 && !exportedGbRekeningen.Contains(gbNr))
                    {
                        dt.Rows.Add(gbNr, gbOmschrijving, debet, credit);
                    }
                }

                reader.Close();

                gbConnection.Close();
            }

            return dt;
        }

        /// <summary>
        /// Returns an error key when the form has no SQL server set, otherwise null; it reads the
        /// field directly, so the form must have been created through Formulier first.
        /// </summary>
        public override String Validate()
        {
            string fout = null;

            if (string.IsNullOrEmpty(formulier.SQLServer))
            {
                fout = "GeenDatabaseServerOpgegeven";
            }

            return fout;
        }

        /// <summary>
        /// Rebuilds the company list from scratch by visiting every database on the configured
        /// server; without a server it leaves the list empty.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so any failure below leaves only the companies read before it.
            administraties.Clear();

            try
            {


                if (!String.IsNullOrEmpty(SettingsDBKoppeling.ContracERPSQLServer))
                {
                    // The master connection lists databases; the second builder is reused with its
                    // InitialCatalog switched to each database in turn, and both share the same
                    // authentication choice.
                    SqlConnectionStringBuilder masterServerConnection = new SqlConnectionStringBuilder();
                    SqlConnectionStringBuilder dbServerConnection = new SqlConnectionStringBuilder();
                    masterServerConnection.DataSource = SettingsDBKoppeling.ContracERPSQLServer;
                    masterServerConnection.InitialCatalog = "master";
                    masterServerConnection.PersistSecurityInfo = true;
                    dbServerConnection.DataSource = SettingsDBKoppeling.ContracERPSQLServer;
                    dbServerConnection.PersistSecurityInfo = true;

                    if (!String.IsNullOrEmpty(Username) && !String.IsNullOrEmpty(Password))
                    {
                        masterServerConnection.UserID = Username;
                        masterServerConnection.Password = Password;
                        dbServerConnection.UserID = Username;
                        dbServerConnection.Password = Password;                 
                    }
                    else
                    {
                        masterServerConnection.IntegratedSecurity = true;
                        dbServerConnection.IntegratedSecurity = true;
                    }

                    masterServerConnection.ConnectTimeout = SQLTimeout;
                    dbServerConnection.ConnectTimeout = SQLTimeout;

                    using (SqlConnection masterConnection = new SqlConnection(masterServerConnection.ConnectionString))
                    {

                        masterConnection.Open();

                        // sp_databases returns one row per database with the name in the first
                        // column.
                        SqlCommand getDBsCmd = new SqlCommand("sp_databases", masterConnection);
                        getDBsCmd.CommandTimeout = SQLTimeout;

                        getDBsCmd.CommandType = CommandType.StoredProcedure;
                        SqlDataReader dbReader = getDBsCmd.ExecuteReader();
                        int dbCount = 0;
                        while (dbReader.Read())
                        {
                            dbCount++;
                            string dbNaam = dbReader[0].ToString();

                            // System databases are skipped because they have no company table.
                            if (!dbNaam.Equals("master", StringComparison.InvariantCultureIgnoreCase)
                                && !(dbNaam.Equals("model", StringComparison.InvariantCultureIgnoreCase))
                                && !(dbNaam.Equals("msdb", StringComparison.InvariantCultureIgnoreCase))
                                && !(dbNaam.Equals("tempdb", StringComparison.InvariantCultureIgnoreCase)))
                            {
                                // Failures are contained per database, so one without a company
                                // table or without access is logged and the scan moves on to the
                                // next.
                                try
                                {
                                    dbServerConnection.InitialCatalog = dbNaam;

                                    using (SqlConnection dbConnection = new SqlConnection(dbServerConnection.ConnectionString))
                                    {
                                        if (dbConnection.State == ConnectionState.Closed)
                                        {
                                            dbConnection.Open();
                                        }

                                        SqlCommand getCompaniesCmd = new SqlCommand("SELECT cmp_compcode, cmp_compname FROM company", dbConnection);
                                        getCompaniesCmd.CommandTimeout = SQLTimeout;

                                        SqlDataReader companiesReader = getCompaniesCmd.ExecuteReader();

                                        while (companiesReader.Read())
                                        {
                                            String administratieCode = companiesReader[0].ToString().Trim();
                                            String administratie = companiesReader[1].ToString().Trim();

                                            // E.g. database "ERPDB" with company "01" named "Acme"
                                            // gives key "ERPDB/01" and value "Acme (ERPDB/01)"; a
                                            // duplicate key makes Add throw, and the inner catch
                                            // then drops the rest of that database's companies.
                                            String administratieNaam = String.Format("{0}/{1}", dbNaam, administratieCode);
                                            administraties.Add(administratieNaam, String.Format("{0} ({1})", administratie, administratieNaam));
                                        }

                                        companiesReader.Close();
                                        dbConnection.Close();
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Logger.Write(ex);
                                }
                            }
                        }
                        masterConnection.Close();

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-database block, such as failing to reach master, are
                // shown as a warning owned by the form and then logged.
                MessageBox.Show(Formulier, ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Write(ex);
            }
            if (administraties.Count > 0 && String.IsNullOrEmpty(Administratie))
            {
                // Selects the first entry the dictionary yields, not the first of the sorted
                // Administraties list, and only when nothing was selected yet.
                Administratie = administraties.First().Value;
            }
        }

        /// <summary>
        /// Ledgercode is the key passed to the queries, while Grootboekrekening holds the ledger
        /// printing order that is written as the output number.
        /// </summary>
        private class Bankrekening
        {
            public String Ledgercode { get; set; }
            public String Grootboekrekening { get; set; }
            public String Grootboekomschrijving { get; set; }
        }

        /// <summary>
        /// Same shape as Bankrekening, used for the ledgers in the Cash group.
        /// </summary>
        private class Kasrekening
        {
            public String Ledgercode { get; set; }
            public String Grootboekrekening { get; set; }
            public String Grootboekomschrijving { get; set; }
        }      
    }
}
