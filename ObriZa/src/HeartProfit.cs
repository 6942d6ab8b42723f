/*
 * Couples the application to a Heart Profit bookkeeping stored as dBASE tables, which it reads
 * through the ODBC dBASE driver. GetAdministraties caches the bookkeepings from the system folder
 * as ID to display name, and the display name chosen in Administratie is mapped back to its ID
 * when data is loaded. VoorbereidenInlezen must run before Inlezen: it fills the account list and
 * a flat table of balance records for a range of years. Each Inlezen call then filters, sums and
 * splits those records into a debit/credit table for one year and period. The settings form
 * triggers a connection check and a reload of the bookkeepings whenever its settings change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;
#region Evrator Libraries
using BelvaRix;
using ValbeVel;
#endregion


namespace ObriZa
{
    public class HeartProfit : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each bookkeeping ID from the LOBE table to the text shown to the user, "name (ID)";
        /// GetAdministraties rebuilds it from scratch.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Chart of accounts for the selected bookkeeping, one entry per account number; null until
        /// VoorbereidenInlezen runs.
        /// </summary>
        List<Rekening> rekeningschema = null;
        /// <summary>
        /// Opening balances and mutations for every loaded year and period, summed per account by
        /// Inlezen; null until VoorbereidenInlezen runs, so Inlezen depends on that call coming
        /// first.
        /// </summary>
        List<Conversierecord> conversietabel = null;
        private FrmHeartProfit formulier;
        /// <summary>
        /// Holds a display name as produced for administraties, not the bookkeeping ID;
        /// VoorbereidenInlezen looks the ID up from it.
        /// </summary>
        private string administratie;
        public override Form Formulier
        {
            get
            {
                // The form is built once and reused; the Disposed handler clears this field, so
                // the next access after closing builds a fresh form with its handlers attached.
                if (formulier == null)
                {
                    formulier = new FrmHeartProfit();
                    formulier.Disposed += new System.EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new System.EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, System.EventArgs e)
        {
            // A non-empty result is a message key, which Taalmodule turns into text for this
            // package; the bookkeepings are reloaded and listeners notified only after a
            // successful connection test.
            string melding = Validate();
            if (!string.IsNullOrEmpty(melding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, melding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }
        void formulier_Disposed(object sender, System.EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionStringSystem
        {
            get
            {
                // Double braces become literal braces in string.Format; Dbq points the dBASE
                // driver at the LO\LOPF folder under the configured data directory, where the LOBE
                // table of bookkeepings is read.
                return string.Format("Driver={{Microsoft dBASE Driver (*.dbf)}};Dbq={0}", Path.Combine(SettingsDBKoppeling.HeartProfitDataDir, "LO\\LOPF"));
            }
        }

        private string ConnectionStringAdmin
        {
            get
            {
                // Same driver, pointed at the AD\ADPF folder, which holds the account, balance and
                // mutation tables queried in VoorbereidenInlezen.
                return string.Format("Driver={{Microsoft dBASE Driver (*.dbf)}};Dbq={0}", Path.Combine(SettingsDBKoppeling.HeartProfitDataDir, "AD\\ADPF"));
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
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBHEARTPR || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        public override bool? RequieresLogin
        {
            get { return false; }
        }
        public override List<string> Administraties
        {
            get
            {
                // Reads the database again on every access, so the list follows the current data
                // folder; when the read fails the list is empty.
                GetAdministraties();
                // Returns only the display names, sorted by text; callers hand one of these back
                // through Administratie.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Heart Profit"; }
        }

        public override string PakketID
        {
            get { return "HeartProfit_db"; }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            // Fresh lists replace the results of any earlier call, so a new range never mixes with
            // old data.
            rekeningschema = new List<Rekening>();
            conversietabel = new List<Conversierecord>();

            OdbcCommand cmd = null;
            OdbcDataReader reader = null;

            // Single throws if no display name matches, for example when Administratie was never
            // set, or if two IDs share a display name.
            string adminID = administraties.Single(x => x.Value == Administratie).Key;

            using (OdbcConnection Conn = new OdbcConnection(ConnectionStringAdmin))
            {
                Conn.Open();
                // Rekeningschema. Niet alle mogelijke grootboek-/kostenplaatscombinaties gebruikt zijn, dus moeten we de structuur kennen
                string sqlRekschema = "SELECT ADGR_GNR, REKOMS FROM ADGR WHERE XXSU_SID = ?";

                cmd = new OdbcCommand(sqlRekschema, Conn);
                // ODBC binds parameters by position to the ? marker, so the name given here plays
                // no part.
                cmd.Parameters.AddWithValue("@adminID", adminID);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string grootboekNr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    // When an account number comes back again, the description from its first row
                    // is kept.
                    if (!rekeningschema.Any(x => x.GrootboekNr == grootboekNr))
                    {
                        rekeningschema.Add(new Rekening { GrootboekNr = grootboekNr, Omschrijving = omschrijving });
                    }
                }

                // Beginbalans ophalen uit FinMut in ADPF
                string sqlBegbal = string.Format("SELECT YEAR(ADAP_VAN), ADAP_GNR, DESALDO - CRSALDO FROM ADAP WHERE XXSU_SID = ? AND ADRS_IDE = 'LO' AND DCGRPREK IS NULL AND ADVA_VID = 'NLG' AND JRAFSLT = 0 AND YEAR(ADAP_VAN) >= {0} AND YEAR(ADAP_VAN) <= {1} AND MONTH(ADAP_VAN) = 12", jaarstart - 1, jaartm - 1);

                // Reads the December closing balance of each year from one year before jaarstart
                // through one year before jaartm, with currency NLG only; the year bounds are
                // formatted into the text while the bookkeeping ID is bound as a parameter.
                cmd = new OdbcCommand(sqlBegbal, Conn);
                cmd.Parameters.AddWithValue("@adminID", adminID);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string jaar = reader[0].ToString().Trim();
                    string grootboekNr = reader[1].ToString().Trim();
                    string bedrag = reader[2].ToString().Trim();

                    int jaarint = 0;
                    // TryParse leaves 0 when the text is not a number, so an unreadable year or
                    // amount becomes 0 rather than an error.
                    int.TryParse(jaar, out jaarint);
                    decimal saldo = 0;
                    decimal.TryParse(bedrag, out saldo);
                    // Guilder amounts are divided by the fixed rate of 2.20371 guilders per euro;
                    // for example 220.371 becomes 100.
                    saldo = saldo / 2.20371M; // Opslaan in EUR

                    // Stored as period 0 of the following year, so it counts in every period of
                    // that year: a December 2000 balance becomes Jaar 2001, Periode 0.
                    conversietabel.Add(new Conversierecord { Jaar = jaarint + 1, Periode = 0, GrootboekNr = grootboekNr, Saldo = saldo });
                }

                // Financiele mutaties ophalen uit FinMut in ADPF
                string sqlFinMut = string.Format("SELECT YEAR(ADBO_DID), MONTH(ADBO_DID), ADBO_RNV, ADBO_RNA, DGRPREK, CGRPREK, ADVA_VID, SUM(BEDRAG) FROM ADBO WHERE XXSU_SID = ? AND ADRS_IDE = 'LO' AND YEAR(ADBO_DID) >= {0} AND YEAR(ADBO_DID) <= {1} AND ADVDGN IS NULL AND INSTR(ADBO_TID, '^^') = 0 AND VLTAIND <> 'T' GROUP BY YEAR(ADBO_DID), MONTH(ADBO_DID), ADBO_RNV, ADBO_RNA, DGRPREK, CGRPREK, ADVA_VID ", jaarstart, jaartm);
                // Mutations arrive summed per year, month, debit and credit account, debit and
                // credit cost centre and currency, and each row can feed up to three records
                // below.
                cmd = new OdbcCommand(sqlFinMut, Conn);
                cmd.Parameters.AddWithValue("@adminID", adminID);
                reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string jaar = reader[0].ToString().Trim();
                    string periode = reader[1].ToString().Trim();
                    string grootboekD = reader[2].ToString().Trim();
                    string grootboekC = reader[3].ToString().Trim();
                    string kostenplaatsD = reader[4].ToString().Trim();
                    string kostenplaatsC = reader[5].ToString().Trim();
                    string valuta = reader[6].ToString().Trim();
                    string bedrag = reader[7].ToString().Trim();

                    int jaarint = 0;
                    int.TryParse(jaar, out jaarint);
                    int periodeint = 0;
                    int.TryParse(periode, out periodeint);
                    decimal saldo = 0;
                    decimal.TryParse(bedrag, out saldo);
                    decimal saldo_c = 0;

                    // The debit side is added as a positive amount, but only when an account is
                    // given (not "~") and that side has no cost centre.
                    if (grootboekD != "~" && string.IsNullOrEmpty(kostenplaatsD))
                    {
                        saldo_c = saldo;
                        if (valuta == "NLG") saldo_c = saldo_c / 2.20371M; // Opslaan in EUR
                        conversietabel.Add(new Conversierecord { Jaar = jaarint, Periode = periodeint, GrootboekNr = grootboekD, Saldo = saldo_c });
                    }

                    if (grootboekC != "~" && string.IsNullOrEmpty(kostenplaatsC))
                    {
                        // The credit side is stored negative, so a later sum gives debit minus
                        // credit: with debit account 8000 and credit account 1300, both without
                        // cost centre, an amount of 100 adds +100 for 8000 and -100 for 1300.
                        saldo_c = saldo * -1;
                        if (valuta == "NLG") saldo_c = saldo_c / 2.20371M; // Opslaan in EUR
                        conversietabel.Add(new Conversierecord { Jaar = jaarint, Periode = periodeint, GrootboekNr = grootboekC, Saldo = saldo_c });
                    }

                    // Rows in any currency other than EUR stop here, so only euro rows produce a
                    // cost-centre record.
                    if (valuta != "EUR") continue; // Financiele mutatie met kostenplaats kan niet

                    string kpcode = "";
                    saldo_c = saldo;

                    // A credit cost centre replaces a debit one and flips the sign, matching the
                    // sign rule for accounts; with neither set, the record is stored under an
                    // empty code.
                    if (!string.IsNullOrEmpty(kostenplaatsD))
                    {
                        kpcode = kostenplaatsD;
                    }
                    if (!string.IsNullOrEmpty(kostenplaatsC))
                    {
                        kpcode = kostenplaatsC;
                        saldo_c = saldo_c * -1;
                    }

                    if (valuta == "NLG") saldo_c = saldo_c / 2.20371M; // Opslaan in EUR

                    // The cost-centre code goes into GrootboekNr, so Inlezen reports it only when
                    // the chart holds an account with that same number.
                    conversietabel.Add(new Conversierecord { Jaar = jaarint, Periode = periodeint, GrootboekNr = kpcode, Saldo = saldo_c });
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // Totalen Balansrekeningen
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new DataColumn[]{new DataColumn("GrootboekNr", typeof(string)),
                                                        new DataColumn("Omschrijving", typeof(string)),
                                                        new DataColumn("Debet", typeof(string)),
                                                        new DataColumn("Credit", typeof(string))});

            // Keeps the records of the requested year up to and including the period, so the
            // period 0 opening balances are always included and the result is cumulative for the
            // year; the join with the chart drops any number not in it and supplies the
            // description.
            var result = from c in conversietabel
                         where c.Jaar == jaar && c.Periode <= periode
                         group c by c.GrootboekNr into grp
                         join j in rekeningschema on grp.First().GrootboekNr equals j.GrootboekNr
                         select new { j.GrootboekNr, j.Omschrijving, Saldo = grp.Sum(x => x.Saldo) };

            foreach (var r in result)
            {
                // Math.Round on decimal rounds half to even, so -12.345 becomes -12.34; positive
                // totals go to Debet, zero and negative totals to Credit as an absolute value,
                // both written as text in the current culture.
                decimal saldo_c = Math.Round(r.Saldo, 2);
                string debet = saldo_c > 0 ? saldo_c.ToString() : "0";
                string credit = saldo_c > 0 ? "0" : Math.Abs(saldo_c).ToString();

                // The test uses the unrounded sum, so a total of 0.004 still yields a row, with
                // both sides showing zero.
                if (r.Saldo != 0)
                {
                    resultaat.Rows.Add(r.GrootboekNr, r.Omschrijving, debet, credit);
                }
            }

            return resultaat;
        }

        /// <summary>
        /// Returns null when the system tables open and answer a query, or the key
        /// "GeenHeartProfitVerbinding" on any exception; callers treat a non-empty result as
        /// failure.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if (string.IsNullOrEmpty(melding))
            {
                try
                {
                    using (OdbcConnection Conn = new OdbcConnection(ConnectionStringSystem))
                    {
                        Conn.Open();
                        OdbcCommand cmd = new OdbcCommand("SELECT LOBE_BID, NAAM FROM LOBE", Conn);
                        OdbcDataReader reader = cmd.ExecuteReader();
                        Conn.Close();
                    }
                }
                catch (Exception)
                {
                    melding = "GeenHeartProfitVerbinding";
                }
            }

            return melding;
        }

        private void GetAdministraties()
        {
            // Clearing first means a failed read leaves an empty or partly filled dictionary
            // rather than the previous list.
            administraties.Clear();
            try
            {
                using (OdbcConnection Conn = new OdbcConnection(ConnectionStringSystem))
                {
                    Conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT LOBE_BID, NAAM FROM LOBE", Conn);
                    OdbcDataReader reader = cmd.ExecuteReader();

                    while (reader.Read())
                    {
                        string boekhoudingsID = reader[0].ToString().Trim();
                        string naam = reader[1].ToString().Trim();

                        // A repeated ID makes Add throw; the catch below then ends the read,
                        // keeping the entries already added.
                        administraties.Add(boekhoudingsID, string.Format("{0} ({1})", naam, boekhoudingsID));
                    }
                }
            }
            catch { }
        }

        #region Inner classes

        /// <summary>
        /// One chart entry: account number and description as read from ADGR.
        /// </summary>
        private class Rekening
        {
            public string GrootboekNr;
            public string Omschrijving;
            public string Type;
        }

        /// <summary>
        /// One amount for an account or cost-centre code in a given year and period; Periode 0
        /// marks an opening balance.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Kostenplaatscode;
            public decimal Saldo;
            public bool cumtotaal;
        }

        #endregion
    }
}
