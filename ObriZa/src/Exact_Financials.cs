/*
 * Connects the accounting layer to an Exact Financials database over ODBC and turns its ledger
 * totals into a table of account number, description, debit and credit. The lazily created
 * settings form holds the DSN, user name and password. When those settings change, the connection
 * is tested, the list of administrations is reloaded, and the query dialect that worked is stored
 * in ExactFinancialsVersie. Inlezen relies on both of these: it finds the chosen administration's
 * key in the dictionary, picks the query variant by that version, and hands each query to
 * UitvoerenQuery, which appends the non-zero balances. GetAdministraties must therefore have
 * filled the dictionary before Inlezen is called.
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
    public class Exact_Financials : PakketKoppelingBase
    {
        /// <summary>
        /// Created on demand by Formulier and reset to null when the form is disposed.
        /// ConnectionString, Validate and GetAdministraties all read from it, so they need a live
        /// form.
        /// </summary>
        private Forms.FrmExactFinancials formulier;
        /// <summary>
        /// Maps a key of the form "DSN/administration number" to a display name "name
        /// (DSN/number)". GetAdministraties fills it, and Inlezen reads it back to find the key of
        /// the chosen name.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;
        /// <summary>
        /// Query dialect found by GetAdministraties: 1 to 4 for the first admdat query that ran. It
        /// stays 0 until probing gets past opening the connection, and no case in Inlezen matches
        /// 0.
        /// </summary>
        int ExactFinancialsVersie = 0;

        public override Form Formulier {
            get
            {
                // Built once per form lifetime. The Disposed handler clears the field, so the next
                // access builds a fresh form and hooks both events again.
                if (formulier == null)
                {
                    formulier = new Forms.FrmExactFinancials();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Prefills the DSN from a saved administration display name, taking the text
                    // between the last '(' and the last '/'. For "Bedrijf (FIN/3)", aStart is 8,
                    // aEnd is 12, and Substring(9, 3) gives "FIN".
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        int aStart = Administratie.LastIndexOf('(');
                        int aEnd = Administratie.LastIndexOf('/');
                        if (aStart != 0 && aEnd > aStart)
                            formulier.ExactFinancialsDSN = Administratie.Substring(aStart + 1, aEnd - aStart - 1);
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Runs when the form reports changed settings. A failing check shows the translated
        /// message for the returned error key; otherwise the administrations are reloaded and
        /// listeners are notified through AdministratiesChanged.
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
        /// Built fresh on each read from the form's current fields. The UID part is left out when
        /// no user name is filled in, giving "DSN=&lt;dsn&gt;;PWD=&lt;password&gt;;" instead of
        /// "DSN=&lt;dsn&gt;;UID=&lt;user&gt;;PWD=&lt;password&gt;;".
        /// </summary>
        private string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(formulier.ExactFinancialsGebruikersnaam))
                    return "DSN=" + formulier.ExactFinancialsDSN + ";PWD=" + formulier.ExactFinancialsWachtwoord + ";";
                else
                    return "DSN=" + formulier.ExactFinancialsDSN + ";UID=" + formulier.ExactFinancialsGebruikersnaam + ";PWD=" + formulier.ExactFinancialsWachtwoord + ";";
            }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin { get { return true; } }

        /// <summary>
        /// Returns display names only, sorted alphabetically. Inlezen matches the chosen one back
        /// to its dictionary key.
        /// </summary>
        public override List<string> Administraties
        {
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket { get { return "Exact Financials"; } }
        public override string PakketID { get { return "ExactFinancials_db"; } }
        /// <summary>
        /// True when the license list holds the Exact Financials database license or the
        /// all-packages license.
        /// </summary>
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTFIN || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        /// <summary>
        /// Returns a four-column table of string values. Rows come from up to two queries per
        /// dialect, both appended to the same table, so an account can appear once from each pass.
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

            // Two-digit year, used only by the second dialect-2 query; 2023 gives 23.
            int jrJaar = jaar % 100;
            int aPeriode = periode;
            // When the last configured period is requested, period 14 is intended to take in the
            // closing periods; the queries below are formatted with aPeriode.
            if (KlantRelatie.AantalPeriodes.Key == periode) aPeriode = 14;

            // Looks up the key whose display name equals the current administration. First throws
            // InvalidOperationException when no entry matches, for instance while the dictionary
            // is still empty.
            var admDSN = administraties.First(a => a.Value.Equals(this.Administratie)).Key;
            // The key has the form "DSN/number", and the number is parsed only when splitting
            // yields exactly two parts. admgrp therefore stays 0 for a DSN containing '/' or for a
            // non-numeric number.
            var admDSNInfo = admDSN.Split('/');
            int admgrp = 0;
            if (admDSNInfo.Count() == 2) int.TryParse(admDSNInfo[1], out admgrp);

            string query = "";
            // The four variants differ in column naming (quoted hyphenated names versus
            // underscores) and in schema prefix (exactcs.pub, none, or finance.pub), matching
            // whichever admdat query succeeded in GetAdministraties. Each one sums amt_def_cur per
            // account for the administration and the four-digit year, up to aPeriode.
            switch (ExactFinancialsVersie)
            {
                case 1:
                // Werkzaam met versie 608
                query = string.Format(
                    @"SELECT t1.""acc-nr"", t2.""description"", SUM(t1.""amt-def-cur"") FROM exactcs.pub.ledtrs t1, exactcs.pub.ledger t2 WHERE t1.""adm-nr"" = t2.""adm-nr"" AND t1.""acc-nr"" = t2.""acc-nr"" AND t1.""adm-nr"" = {0} AND t1.""fin-yr"" = {1} AND t1.""period"" <= {2} GROUP BY t1.""acc-nr"", t2.""description"" ORDER BY t1.""acc-nr""", admgrp, jaar, aPeriode);
                    break;
                case 2:
                // Werkzaam met versie 560
                query = string.Format(
                    @"SELECT t1.acc_nr, t2.description, SUM(t1.amt_def_cur) FROM ledtrs t1, ledger t2 WHERE t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr AND t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description ORDER BY t1.acc_nr", admgrp, jaar, aPeriode);
                break;
                case 3:
                // Werkzaam met versie 963
                query = string.Format("SELECT t1.acc_nr, t2.description, SUM(t1.amt_def_cur) FROM exactcs.pub.ledtrs t1, exactcs.pub.ledger t2 WHERE t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr AND t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description ORDER BY t1.acc_nr", admgrp, jaar, aPeriode);
                break;
                case 4:
                // Werkzaam met versie 963
                query = string.Format("SELECT t1.acc_nr, t2.description, SUM(t1.amt_def_cur) FROM finance.pub.ledtrs t1, finance.pub.ledger t2 WHERE t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr AND t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description ORDER BY t1.acc_nr", admgrp, jaar, aPeriode);
                break;
            }
            UitvoerenQuery(dt, query);

            // A second pass adds further rows. Dialect 3 sums the debit-minus-credit balance
            // columns from balsht. Dialect 2 repeats the transaction sum with the two-digit year
            // and excludes administration 1. Dialects 1 and 4 set an empty query, which
            // UitvoerenQuery skips.
            switch (ExactFinancialsVersie)
            {
                case 1:
                // Werkzaam met versie 608
                query = "";
                break;

                
                case 2:
                query = string.Format("SELECT t1.acc_nr, t2.description, SUM(t1.amt_def_cur) FROM ledtrs t1, ledger t2 WHERE t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr AND t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} AND t1.adm_nr != 1 GROUP BY t1.acc_nr, t2.description ORDER BY t1.acc_nr", admgrp, jrJaar, aPeriode);
                break;
                
                case 3:
                // Werkzaam met versie 963
                query = string.Format("SELECT t1.acc_nr, t2.description, SUM(t1.bal_deb_after_entry - t1.bal_crd_after_entry) FROM exactcs.pub.balsht t1, exactcs.pub.ledger t2 WHERE t1.adm_nr = t2.adm_nr AND t1.acc_nr = t2.acc_nr AND t1.adm_nr = {0} AND t1.fin_yr = {1} AND t1.period <= {2} GROUP BY t1.acc_nr, t2.description ORDER BY t1.acc_nr", admgrp, jaar, aPeriode);
                break;
                case 4:
                // Werkzaam met versie 963
                query = "";
                break;
            }
            UitvoerenQuery(dt, query);
            return dt;
        }

        /// <summary>
        /// Opens its own connection per call and appends one row per non-zero result. An empty
        /// query returns without touching the database.
        /// </summary>
        private void UitvoerenQuery(DataTable dt, string query)
        {
            if (string.IsNullOrEmpty(query)) return;
            using (var conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();

                OdbcCommand command = new OdbcCommand(query, conn);
                command.CommandTimeout = 120;
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string GrootboekNr = reader[0].ToString().Trim();
                    string Omschr = reader[1].ToString().Trim();
                    decimal Saldo = 0;
                    string s = reader[2].ToString().Trim();
                    // A value that does not parse leaves Saldo at 0, so that row is dropped below.
                    // Rounding uses the default to-even rule, so 1234.565 becomes 1234.56.
                    decimal.TryParse(s, out Saldo);
                    Saldo = Math.Round(Saldo, 2);
                    // Positive balances go to Debet with Credit "0". Negative ones go to Credit as
                    // their absolute value with Debet "0": a balance of -250.10 puts 250.10 in
                    // Credit.
                    var Debet = Saldo > 0 ? Saldo.ToString() : "0";
                    var Credit = Saldo > 0 ? "0" : Math.Abs(Saldo).ToString();
                    if (Saldo != 0) dt.Rows.Add(GrootboekNr, Omschr, Debet, Credit);
                }
            }
        }

        /// <summary>
        /// Returns an error key for the translation module, or null when the DSN is filled in and a
        /// connection opens. Any exception while opening maps to the connection-failed key.
        /// </summary>
        public override string Validate() {
            string fout = null;
            if (string.IsNullOrEmpty(fout) && string.IsNullOrEmpty(formulier.ExactFinancialsDSN))
            {
                fout = "GeenExactFinancialsServer";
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
                    fout = "GeenExactFinancialsVerbinding";
                }
            }
            return fout;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failure anywhere below leaves the list empty rather than holding
            // entries from an earlier DSN.
            administraties.Clear();

            try
            {
                using (var conn = new OdbcConnection(ConnectionString))
                {
                    ExactFinancialsVersie = 0;
                    OdbcCommand command = null;
                    OdbcDataReader reader = null;
                    conn.Open();

                    // Probes the admdat table with four syntaxes in turn, setting
                    // ExactFinancialsVersie before each attempt. After the cascade, the version
                    // therefore names the first query that executed.
                    try
                    {
                        ExactFinancialsVersie = 1;
                        command = new OdbcCommand(@"SELECT ""adm-nr"", ""adm-name"" FROM exactcs.pub.admdat", conn);
                        reader = command.ExecuteReader();
                    }
                    catch
                    {
                        try
                        {
                            ExactFinancialsVersie = 2;
                            command = new OdbcCommand("SELECT adm_nr, adm_name FROM admdat", conn);
                            reader = command.ExecuteReader();
                        }
                        catch
                        {
                            try
                            {
                                ExactFinancialsVersie = 3;
                                command = new OdbcCommand(@"SELECT adm_nr, adm_name FROM exactcs.pub.admdat", conn);
                                reader = command.ExecuteReader();
                            }
                            catch
                            {
                                try
                                {
                                    // If this last attempt also fails, the exception is logged and
                                    // reader stays null. The Read call below then throws, the
                                    // outer catch logs that too, and the list stays empty with the
                                    // version at 4.
                                    ExactFinancialsVersie = 4;
                                    command = new OdbcCommand(@"SELECT adm_nr, adm_name FROM finance.pub.admdat", conn);
                                    reader = command.ExecuteReader();
                                }
                                catch (Exception ex) { Logger.Write(ex); }
                            }
                        }
                    }

                    // Each row becomes key "DSN/number" and value "name (DSN/number)". A
                    // non-numeric number parses to 0, and a repeated key makes Add throw, which
                    // ends the loop through the outer catch.
                    while (reader.Read())
                    {
                        string adm = reader[0].ToString().Trim();
                        string administratieNaam = reader[1].ToString().Trim();
                        int admi = 0;
                        int.TryParse(adm, out admi);
                        var admDSN = string.Format("{0}/{1}", this.formulier.ExactFinancialsDSN, admi);
                        administraties.Add(admDSN, string.Format("{0} ({1})", administratieNaam, admDSN));
                    }
                }
            }
            catch(Exception ex) { Logger.Write(ex); }
        }
    }
}
