/*
 * Reads cost-centre general-ledger balances through an ODBC data source name entered in a settings
 * form. When the settings change, the connection is validated and every schema is scanned for
 * company entries, filling administraties with keys of the form schema/client/company. Inlezen
 * splits the selected key and runs one query for per-account totals and one for per-account,
 * per-cost-centre totals, keeping both in Saldi. Account rows then carry only the part of the
 * total not assigned to a cost centre. Every row becomes a debit-or-credit line shaped by the
 * customer's format settings.
 */
namespace ObriZa
{
    using FirebirdSql.Data.FirebirdClient;
    using Microsoft.Practices.EnterpriseLibrary.Logging;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using ValbeVel;
    using ObriZa.Forms;
    using BelvaRix;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.Linq;
    using System.Windows.Forms;

    public class SapECC_Selvania_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Rebuilt on each Inlezen call: account-only entries from the first query, followed by
        /// cost-centre entries from the second.
        /// </summary>
        private List<Saldo> Saldi = null;
        private FrmSapHana_Selvania formulier;
        
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Created on first access and reset when disposed. ConnectionString, Validate and
                // Inlezen all read it, so it must exist before any of them is called.
                if (formulier == null)
                {
                    formulier = new FrmSapHana_Selvania();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A failed check shows the localized message and leaves the administration list as it
            // was.
            string validate = Validate();
            if (!string.IsNullOrEmpty(validate))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                return;
            }
            // The list is reloaded before AdministratiesChanged is raised, so listeners see the
            // new entries.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        
        /// <summary>
        /// Maps a schema/client/company key to the text shown to the user; Inlezen maps the chosen
        /// display text back to its key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string ConnectionString
        {
            get
            {
                // Built from the form's DSN, user and password fields.
                return "DSN=" + formulier.SapHanaDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        private string administratie;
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

        public override bool? RequieresLogin => true;

        public override List<string> Administraties
        {
            get
            {
                // Exposes the display texts only, sorted alphabetically.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        
        public override string FinancieelPakket
        {
            get { return "Sap Hana Selvania Chrysanten"; }
        }
        public override string PakketID
        {
            get { return "SapHana_Selvania_db"; }
        }

        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DEKKERSAPH);

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dtt = new DataTable();
            dtt.Columns.AddRange(new DataColumn[]
            {
                new DataColumn("GrootboekNr",typeof(string)),
                new DataColumn("Omschrijving",typeof(string)),
                new DataColumn("Kostenplaatscode",typeof(string)),
                new DataColumn("Kostenplaatsomschrijving",typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit",typeof(string))
            });

            Saldi = new List<Saldo>();

            // First throws if no entry has the selected display text, for example when the list
            // was never loaded.
            string selectedAdmin = administraties.First(a => a.Value.Equals(Administratie)).Key;
            string[] splittenValue = selectedAdmin.Split('/');
            // Returns only the column layout if the key does not have exactly three parts, such as
            // when a schema name itself contains a slash.
            if (splittenValue.Count() != 3)
            {
                return dtt;
            }
            // By the key layout, the three parts are schema, client and company code. The first
            // becomes the table prefix, and the other two are bound to RCLNT and RBUKRS.
            string mandant = splittenValue[0];
            string bedrijfscode = splittenValue[1];
            string omschr = splittenValue[2];

            int aantalPeriodes = periode;
            // When periode equals the configured period-count key, all sixteen period columns are
            // summed instead.
            if (KlantRelatie.AantalPeriodes.Key == periode) aantalPeriodes = 16;

            // Adds the carried-forward column HSLVT to HSL01 through the period count; for periode
            // 3 the sum is HSLVT + HSL01 + HSL02 + HSL03.
            string sql = "SELECT t1.RACCT,  t3.TXT50,  SUM( t1.HSLVT";
            for (int n = 1; n <= aantalPeriodes; n++)
            {
                sql += " + t1.HSL" + n.ToString("00");
            }

            sql += " )" +
                "FROM {0}.FAGLFLEXT t1 " +
                "JOIN {0}.T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS " +
                "LEFT JOIN {0}.SKAT t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SPRAS = ? AND t3.SAKNR = t1.RACCT " +
                "WHERE t1.RCLNT = ? AND t1.RBUKRS = ? AND t1.RYEAR = {3} GROUP BY t1.RACCT, t3.TXT50 ORDER BY t1.RACCT";

            // The query text uses {0} for the schema prefix and {3} for the year.
            sql = string.Format(sql, mandant, bedrijfscode, omschr, jaar, formulier.Taal);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand comm = new OdbcCommand(sql, conn);
                // ODBC binds the ? markers by position and ignores the names, so these must be
                // added in the order SPRAS, RCLNT, RBUKRS.
                comm.Parameters.AddWithValue("@taal", (object)formulier.Taal ?? string.Empty);
                comm.Parameters.AddWithValue("@client", bedrijfscode);
                comm.Parameters.AddWithValue("@bukrs", omschr);
                OdbcDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    decimal saldo = 0;
                    string value = reader[2].ToString().Trim();

                    // Non-numeric text becomes 0, and amounts are rounded to two decimals. These
                    // entries carry no cost-centre code.
                    decimal.TryParse(value, out saldo);
                    saldo = Math.Round(saldo, 2);
                    Saldi.Add(new Saldo() { GrootboekNr = reader[0].ToString().Trim(), Omschrijving = reader[1].ToString().Trim(), Bedrag = saldo });
                }
            }

            // Sums line items up to the period number, linked to their cost centre through the
            // matching document line. Lines with an empty cost centre are dropped.
            string sql2 = "SELECT t1.RACCT, t3.TXT50, t4.KOSTL, t5.KTEXT, SUM( t1.HSL ) FROM {0}.FAGLFLEXA  t1 " +
                "JOIN {0}.T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS " +
                "LEFT JOIN {0}.SKAT t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SPRAS = ? AND t3.SAKNR = t1.RACCT " +
                "LEFT JOIN {0}.BSEG t4 ON t4.MANDT = t1.RCLNT AND t4.BUKRS = t1.RBUKRS AND t4.BELNR = t1.BELNR " +
                " AND t4.HKONT = t1.RACCT AND t4.BUZEI = t1.BUZEI" +
                " LEFT JOIN {0}.CSKT t5 ON t5.MANDT = t1.RCLNT AND t5.SPRAS = ? " +
                "AND t5.KOSTL = t4.KOSTL " +
                "WHERE t1.RCLNT = ? AND t1.RBUKRS = ? AND t1.RYEAR = {3} AND t1.POPER <= '{5}' AND t4.KOSTL <> '' GROUP BY t1.RACCT, t3.TXT50, t4.KOSTL, t5.KTEXT ORDER BY t1.RACCT, t4.KOSTL";

            // {5} pads the period count to three digits to match the text comparison on POPER: 3
            // becomes '003', and sixteen periods give '016'.
            sql2 = string.Format(sql2, mandant, bedrijfscode, omschr, jaar, formulier.Taal, aantalPeriodes.ToString("000"));

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand comm = new OdbcCommand(sql2, conn);
                // This query has four markers, so the language is bound twice, for SKAT and then
                // CSKT, before client and company.
                comm.Parameters.AddWithValue("@taal", (object)formulier.Taal ?? string.Empty);
                comm.Parameters.AddWithValue("@taal2", (object)formulier.Taal ?? string.Empty);
                comm.Parameters.AddWithValue("@client", bedrijfscode);
                comm.Parameters.AddWithValue("@bukrs", omschr);
                OdbcDataReader reader = comm.ExecuteReader();

                while (reader.Read())
                {
                    decimal saldo = 0;
                    string value = reader[4].ToString().Trim();

                    decimal.TryParse(value, out saldo);
                    saldo = Math.Round(saldo, 2);
                    Saldi.Add(new Saldo() { GrootboekNr = reader[0].ToString().Trim(), Omschrijving = reader[1].ToString().Trim(), Kostenplaatscode = reader[2].ToString().Trim(), Kostennplaatsomschrijving = reader[3].ToString().Trim(), Bedrag = saldo });
                }
            }

            // Each Saldi entry gives one output row: account-only rows first in account order,
            // then cost-centre rows.
            foreach (var saldo in Saldi)
            {
                List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();

                opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = saldo.GrootboekNr });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = saldo.Omschrijving });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = saldo.Kostenplaatscode });
                opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = saldo.Kostennplaatsomschrijving });

                string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
                string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

                decimal saldoTemp = saldo.Bedrag;
                // An account-only row keeps what remains after the cost-centre amounts of the same
                // account. A total of 1000 with cost centres of 300 and 200 yields 500 without a
                // cost centre.
                if (string.IsNullOrEmpty(saldo.Kostenplaatscode))
                {
                    saldoTemp = saldoTemp - Saldi.Where(x => x.GrootboekNr == saldo.GrootboekNr && !string.IsNullOrEmpty(x.Kostenplaatscode)).Sum(x => x.Bedrag);
                }

                // A positive amount goes to Debet; zero or a negative amount goes to Credit as its
                // absolute value.
                var debet = saldoTemp > 0 ? saldoTemp.ToString() : "0";
                var credit = saldoTemp > 0 ? "0" : Math.Abs(saldoTemp).ToString();

                dtt.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
            }

            return dtt;
        }

        /// <summary>
        /// Returns null when no problem is found, or else a message key for the language module.
        /// </summary>
        public override string Validate()
        {
            string melding = null;
            if( string.IsNullOrEmpty(melding) && string.IsNullOrEmpty(formulier.SapHanaDSN))
            {
                melding = "GeenSapECC_SelvaniaServer";
            }
            // The connection is tried only when both user and password are filled in; otherwise a
            // filled-in DSN is enough to pass.
            if (string.IsNullOrEmpty(melding) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        OdbcCommand comm = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
                        OdbcDataReader reader = comm.ExecuteReader();
                    }

                }
                catch
                {
                    // Any failure to open the connection or run the query counts as no connection.
                    melding = "GeenSapECC_SelvaniaVerbinding";
                }
            }
            return melding;
        }

        private void GetAdministraties()
        {
            // Cleared first, so a failure leaves an empty or partial list.
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand comm = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
                    OdbcDataReader reader = comm.ExecuteReader();

                    while (reader.Read())
                    {
                        string schema = reader.GetString(0).Trim();

                        try
                        {
                            // Schemas without a readable T001 table fail here and are skipped by
                            // the empty catch.
                            OdbcCommand comm2 = new OdbcCommand(string.Format("SELECT MANDT, BUKRS, BUTXT FROM {0}.T001", schema), conn);
                            string val = "";
                            string display = "";
                            OdbcDataReader reader2 = comm2.ExecuteReader();

                            while (reader2.Read())
                            {
                                string mandt = reader2[0].ToString().Trim();
                                string bukrs = reader2[1].ToString().Trim();
                                val = string.Format("{0}/{1}/{2}", schema, mandt, bukrs);
                                display = reader2[2].ToString().Trim();
                                // The display text is the company name followed by the key in
                                // brackets, so distinct keys always give distinct texts for the
                                // reverse lookup in Inlezen.
                                administraties.Add(val, string.Format("{0} ({1})", display, val));
                            }
                        }
                        catch { }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while opening the connection or listing schemas are logged, not raised.
                Logger.Write(ex);
            }
        }


        /// <summary>
        /// Kostenplaatscode and its description stay null on entries from the account query, which
        /// Inlezen uses to tell them apart.
        /// </summary>
        private class Saldo
        {
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }

            public string Kostenplaatscode { get; set; }
            public string Kostennplaatsomschrijving { get; set; }

            public decimal Bedrag { get; set; }
        }
    }
}
