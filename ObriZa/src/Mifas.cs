/*
 * Reads ledger balances from a Mifas database through an ODBC DSN and returns them as rows of
 * account number, description, debit and credit. The settings form supplies the DSN. When its
 * settings change, the connection is tested and the administration name is loaded from basvaral
 * under that DSN. Inlezen runs five queries on one connection: the first four add up balances per
 * account in a shared list, and the fifth writes rows only for accounts that list lacks. Every
 * list entry is then written to the same table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Odbc;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;

namespace ObriZa
{
    public class Mifas : PakketKoppelingBase
    {
        /// <summary>
        /// Created lazily by Formulier and cleared on dispose. ConnectionString reads the DSN from
        /// it, so the form must exist for Validate, GetAdministraties and Inlezen.
        /// </summary>
        private Forms.FrmMifas formulier;
        /// <summary>
        /// Holds entries keyed by the DSN itself, with the value "name (DSN)". Because every row
        /// uses the same key, at most one entry survives.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;

        public override Form Formulier
        {
            get
            {
                // Built once per form lifetime. The Disposed handler nulls the field, so the next
                // access creates a new form and subscribes both events again.
                if (formulier == null)
                {
                    formulier = new Forms.FrmMifas();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Recovers the DSN from a saved display name as the text between the last '('
                    // and the last ')'. "Bedrijf (MIF)" gives aStart 8, aEnd 12 and Substring(9,
                    // 3), which is "MIF".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int aStart = Administratie.LastIndexOf('(');
                        int aEnd = Administratie.LastIndexOf(')');
                        if (aStart != 0 && aEnd > aStart)
                            formulier.MifasDSN = Administratie.Substring(aStart + 1, aEnd - aStart - 1);
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// On a settings change, shows the translated error when Validate fails. Otherwise it
        /// reloads the administration and raises AdministratiesChanged.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string aFout = Validate();
            if (!string.IsNullOrEmpty(aFout))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, aFout), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                this.GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Only the DSN is passed, with no user or password, in line with RequieresLogin returning
        /// false.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.MifasDSN + ";";
            }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        /// <summary>
        /// True when the license list holds the Mifas database license or the all-packages license.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBMIFAS || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin { get { return false; } }

        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Mifas"; } }
        public override string PakketID { get { return "Mifas_db"; } }
        /// <summary>
        /// periode is used as a calendar month, so it must lie between 1 and 12; otherwise the
        /// DateTime constructor below throws ArgumentOutOfRangeException. The last day of that
        /// month is the cut-off date for the date-filtered queries.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });

            string query = "";
            OdbcCommand command;
            OdbcDataReader reader;
            // Collects one running balance per account across the first four queries. A later
            // result for an account number already present adds to that entry instead of creating
            // a new one.
            List<RekSaldo> lst = new List<RekSaldo>();

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                // Grootboekschema en mutaties direct op rekening
                string aDatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode)).ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // aDatum is the month's last day in invariant MM/dd/yyyy form for DATEVALUE; jaar
                // 2024 with periode 2 gives "02/29/2024". For accounts of type-6 day books, the
                // union sums three parts: type-4 detail lines of the year with no date limit, the
                // header mutations of those day books, and type-2 detail lines up to the cut-off.
                // It then joins rekschf for the description.
                query = string.Format( @"SELECT reknr, t2.oms, SUM(totaal) FROM (" +
                        @"SELECT t1.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.bkgtyp = 4 AND t1.reknum IN (SELECT reknum FROM dagbk WHERE typ = 6) GROUP BY t1.reknum " +
                        @"UNION ALL " + 
                        @"SELECT t2.reknum AS reknr, SUM(t1.mutsal * t1.bijaf_) AS totaal FROM gbkop t1, dagbk t2 WHERE t2.dgbnum = t1.dgbnum AND t2.typ = 6 AND t1.bkjfin = {0} AND t1.dat <= DATEVALUE('{1}') GROUP BY t2.reknum " +
                        @"UNION ALL " +
                        @"SELECT t1.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.bkgtyp = 2 AND t1.reknum IN (SELECT reknum FROM dagbk WHERE typ = 6) AND t1.dat <= DATEVALUE('{1}') GROUP BY t1.reknum " +
                        @") t1, rekschf t2 WHERE t1.reknr = t2.reknum GROUP BY reknr, t2.oms", jaar, aDatum);
                command = new OdbcCommand(query, conn);
                reader = command.ExecuteReader();
                // Each amount is rounded to two decimals and merged into lst by account number. An
                // unparseable amount counts as 0 but still creates a list entry.
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // Any followed by Where(...).First() finds the existing entry and raises its
                    // Saldo. The description from the first query that returned the account is
                    // kept.
                    if (lst.Any(x => x.Reknr == GrootboekNr)) lst.Where(x => x.Reknr == GrootboekNr).First().Saldo += Saldo;
                    else
                    {
                        RekSaldo rs = new RekSaldo();
                        rs.Reknr = GrootboekNr;
                        rs.Omschr = Omschr;
                        rs.Saldo = Saldo;
                        lst.Add(rs);
                    }
                }

                // Debiteurenschema en mutaties op debiteurenrekening
                query = string.Format(@"SELECT reknr, t2.oms, SUM(totaal) FROM (" +
                        @"SELECT t1.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.bkgtyp = 4 AND t1.reknum IN (SELECT reknum FROM dagbk WHERE typ = 7) GROUP BY t1.reknum " +
                        @"UNION ALL " +
                        @"SELECT t2.reknum AS reknr, SUM(t1.mutsal * t1.bijaf_) AS totaal FROM gbkop t1, dagbk t2 WHERE t2.dgbnum = t1.dgbnum AND t2.typ = 7 AND t1.bkjfin = {0} AND t1.dat <= DATEVALUE('{1}') GROUP BY t2.reknum " +
                        @"UNION ALL " +
                        @"SELECT t1.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.bkgtyp = 3 AND t1.reknum IN (SELECT reknum FROM dagbk WHERE typ = 7) AND t1.dat <= DATEVALUE('{1}') GROUP BY t1.reknum " +
                        @") t1, rekschf t2 WHERE t1.reknr = t2.reknum GROUP BY reknr, t2.oms", jaar, aDatum);
                // Same shape as the first query but for type-7 day books, with type-3 detail lines
                // as the date-limited part.
                command = new OdbcCommand(query, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // Merged into lst by account number, so an account returned by both of the
                    // first two queries ends up with one combined balance.
                    if (lst.Any(x => x.Reknr == GrootboekNr)) lst.Where(x => x.Reknr == GrootboekNr).First().Saldo += Saldo;
                    else
                    {
                        RekSaldo rs = new RekSaldo();
                        rs.Reknr = GrootboekNr;
                        rs.Omschr = Omschr;
                        rs.Saldo = Saldo;
                        lst.Add(rs);
                    }
                }

                // Mutaties op crediteursrekening
                query = string.Format(@"SELECT reknr, t2.oms, SUM(totaal) FROM (" +
                        @"SELECT t1.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.bkgtyp = 4 AND t1.reknum IN (SELECT reknum FROM dagbk WHERE typ = 2) GROUP BY t1.reknum " +
                        @"UNION ALL " +
                        @"SELECT t3.reknum AS reknr, SUM(t1.bdgwrk * t1.bijaf_ * -1) AS totaal FROM gbdet t1, gbkop t2, dagbk t3 WHERE t3.dgbnum = t2.dgbnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t3.typ = 2 AND t1.bkgtyp <> 4 AND t1.dat <= DATEVALUE('{1}') GROUP BY t3.reknum " +
                        @") t1, rekschf t2 WHERE t1.reknr = t2.reknum GROUP BY t1.reknr, t2.oms", jaar, aDatum);
                // Here the second part takes every non-type-4 detail line booked in a type-2 day
                // book, up to the cut-off date. It negates the amount with * -1 and assigns it to
                // the day book's own account.
                command = new OdbcCommand(query, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // Merged the same way, so a type-2 day book account that also appeared above
                    // gets this total added to its earlier balance.
                    if (lst.Any(x => x.Reknr == GrootboekNr)) lst.Where(x => x.Reknr == GrootboekNr).First().Saldo += Saldo;
                    else
                    {
                        RekSaldo rs = new RekSaldo();
                        rs.Reknr = GrootboekNr;
                        rs.Omschr = Omschr;
                        rs.Saldo = Saldo;
                        lst.Add(rs);
                    }
                }

                // Winstverdelingsrekeningen
                query = string.Format(@"SELECT t3.reknum, t4.oms, SUM(t1.bdgbtwwrk * t1.bijaf_) FROM gbdet t1, gbkop t2, btw t3, rekschf t4 WHERE t4.reknum = t3.reknum AND t3.btwnum = t1.btwnum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.pernum <= {1} GROUP BY t3.reknum, t4.oms ORDER BY t3.reknum", jaar, periode);
                // This query and the next filter by period number (pernum <= periode) instead of
                // by date. This one totals bdgbtwwrk amounts per account linked through the btw
                // table.
                command = new OdbcCommand(query, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // Merged into lst like the date-based results, even though this total is
                    // filtered by period rather than by date.
                    if (lst.Any(x => x.Reknr == GrootboekNr)) lst.Where(x => x.Reknr == GrootboekNr).First().Saldo += Saldo;
                    else
                    {
                        RekSaldo rs = new RekSaldo();
                        rs.Reknr = GrootboekNr;
                        rs.Omschr = Omschr;
                        rs.Saldo = Saldo;
                        lst.Add(rs);
                    }
                }

                // BTW-rekeningen + Overige mutaties
                query = string.Format(@"SELECT t1.reknum, t3.oms, SUM(t1.bdgwrk * t1.bijaf_) FROM gbdet t1, gbkop t2, rekschf t3 WHERE t3.reknum = t1.reknum AND t2.gbknum = t1.gbknum AND t2.bkjfin = {0} AND t1.pernum <= {1} GROUP BY t1.reknum, t3.oms ORDER BY t1.reknum ", jaar, periode);
                // The fifth query totals all detail lines per account. These rows are written
                // straight to the table, but only when non-zero and when the account is not
                // already in lst, so accounts handled above are not counted twice.
                command = new OdbcCommand(query, conn);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // A positive balance fills Debet and leaves Credit "0". A negative one puts
                    // its absolute value in Credit: -80.5 gives Debet "0" and Credit 80.5.
                    var Debet = Saldo > 0 ? Saldo.ToString() : "0";
                    var Credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                    if (Saldo != 0 && !lst.Any(x => x.Reknr == GrootboekNr)) dt.Rows.Add(GrootboekNr, Omschr, Debet, Credit);
                }

                // Every list entry is written after the fifth query's rows, including entries
                // whose merged balance came to 0, using the same debit/credit split.
                foreach (var lListItem in lst)
                {
                    var Debet = lListItem.Saldo > 0 ? lListItem.Saldo.ToString() : "0";
                    var Credit = lListItem.Saldo > 0 ? "0" : Math.Abs(lListItem.Saldo).ToString();
                    dt.Rows.Add(lListItem.Reknr, lListItem.Omschr, Debet, Credit);
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns an error key for the translation module, or null when a DSN is set and a
        /// connection opens. Any exception while opening maps to the connection-failed key.
        /// </summary>
        public override string Validate()
        {
            string fout = null;
            if (string.IsNullOrEmpty(fout) && string.IsNullOrEmpty(formulier.MifasDSN))
            {
                fout = "GeenMifasServer";
            }
            if (string.IsNullOrEmpty(fout))
            {
                try
                {
                    using (var conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    fout = "GeenMifasVerbinding";
                }
            }
            return fout;
        }

        private void GetAdministraties()
        {
            // Cleared first, so if opening or reading fails, the empty catch below leaves no
            // administrations listed.
            administraties.Clear();

            try
            {
                using (var conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();

                    // basvaral is read for the administration name, and every row is stored under
                    // the same DSN key. A second row therefore makes Add throw, and the empty
                    // catch keeps only the first entry.
                    OdbcCommand command = new OdbcCommand("SELECT intadmnam FROM basvaral", conn);
                    OdbcDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string administratieNaam = reader[0].ToString().Trim();
                        administraties.Add(this.formulier.MifasDSN, string.Format("{0} ({1})", administratieNaam, this.formulier.MifasDSN));
                    }
                }
            }
            catch
            {
            }
        }
    }
}
