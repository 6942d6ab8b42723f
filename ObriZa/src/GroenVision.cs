/*
 * Reads ledger balances from a GroenVision database through an ODBC data source named on the
 * settings form. A settings change first runs Validate, which needs a DSN and a connection that
 * opens. Only then does GetAdministraties load the owners from sec_owner, keyed by owner_id with
 * "name (id)" as the shown text. Inlezen maps the chosen text back to its owner_id and returns one
 * debit or credit row for each ledger with a non-zero balance for the period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.Odbc;
using BelvaRix;
using ObriZa.Forms;
using ValbeVel;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class GroenVision : PakketKoppelingBase
    {
        private ObriZa.Forms.FrmGroenVision formulier = null;

        private string administratie;

        /// <summary>
        /// Maps each owner_id to the text shown to the user, so the owner id can be recovered from
        /// the selection.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #region Terugleverwaarden
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new ObriZa.Forms.FrmGroenVision();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// When the check fails, the key returned by Validate is translated and shown, and the list
        /// is left as it was.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string s = Validate();
            if (!string.IsNullOrEmpty(s))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, s), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// Only the DSN name goes into the connection string; the server and login details come
        /// from the ODBC data source itself.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                return @"DSN=" + formulier.GroenVisionDSN + ";";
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

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<String> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override String FinancieelPakket
        {
            get
            {
                return "GroenVision";
            }
        }

        public override String PakketID
        {
            get
            {
                return "GroenVision_db";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBGROENV || t == LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// periode is used as the month, so it must be 1 to 12.
        /// </summary>
        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            System.Data.DataTable t = new System.Data.DataTable();
            t.Columns.AddRange(new System.Data.DataColumn[] {
                new System.Data.DataColumn("GrootboekNr", typeof(String))
               ,new System.Data.DataColumn("Omschrijving", typeof(String))
               ,new System.Data.DataColumn("Debet", typeof(String))
               ,new System.Data.DataColumn("Credit", typeof(String))
               });

            // First throws when no owner matches the current selection, for instance when the list
            // is empty.
            string owner_id = administraties.First(a => a.Value.Equals(Administratie)).Key;

            DateTime StartDatum = new DateTime(jaar,1,1);
            // The dates are written with the invariant culture, so the text does not depend on
            // the current culture.
            string sStartDatum = StartDatum.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            DateTime EindDatum = new DateTime(jaar, periode, DateTime.DaysInMonth(jaar, periode));
            string sEindDatum = EindDatum.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);

            // For each ledger of the owner, the subquery takes balance_amount from the latest
            // journal entry between the start of the year and the end of the period, ordered by
            // date, then sequence, then id. If no entry falls in that range, the subquery yields
            // NULL. The dates are written into the text, and the owner id goes into the two
            // parameters.
            string sql = string.Format("SELECT t1.sequence_text, t1.name, COALESCE(t1.balance_amount, 0), (SELECT COALESCE(t2.balance_amount, 0) FROM fin_journal_entry t2 WHERE t2.owner_id = ? AND t2.entry_date >= '{0} 00:00' AND t2.entry_date <= '{1} 23:59' AND t2.fin_ledger_id = t1.fin_ledger_id ORDER BY t2.entry_date DESC, sequence_journal_entry DESC, fin_journal_entry_id DESC LIMIT 1) FROM fin_ledger t1 WHERE t1.owner_id = ? ORDER BY t1.sequence_text", sStartDatum, sEindDatum);

            using (OdbcConnection link = new OdbcConnection(ConnectionString))
            {
                link.Open();

                OdbcCommand command = new OdbcCommand(sql, link);
                // ODBC binds ? placeholders by position, not by name, so the order matters: the
                // first value fills the owner in the subquery and the second the owner in the
                // outer query.
                command.Parameters.AddWithValue("@owner_id_entry", owner_id);
                command.Parameters.AddWithValue("@owner_id_ledger", owner_id);
                OdbcDataReader reader = command.ExecuteReader();


                while (reader.Read())
                {

                    string sGrootboekNr = reader[0].ToString().Trim();
                    string sGrootboekNaam = reader[1].ToString().Trim();
                    decimal dSaldo = 0;
                    string szSaldo = reader[2].ToString().Trim();
                    // A failed parse, such as the empty text of a NULL column, leaves the amount
                    // at 0.
                    if (decimal.TryParse(szSaldo, out dSaldo)) { }
                    decimal dSaldoTekens = 0;
                    string szSaldoTekens = reader[3].ToString().Trim();
                    if (decimal.TryParse(szSaldoTekens, out dSaldoTekens)) { }
                    decimal dBedrag = dSaldoTekens;
                    // When there is no journal entry in range, the ledger's own balance is used
                    // instead.
                    if (reader[3] == null || reader[3] == DBNull.Value)
                        dBedrag = dSaldo;

                    // Math.Round on a decimal rounds halves to even. For example, -12.346 becomes
                    // -12.35, which puts 12.35 in Credit and 0 in Debet.
                    dBedrag = Math.Round(dBedrag, 2);

                    string szDebet = dBedrag > 0 ? dBedrag.ToString() : "0";
                    string szCredit = dBedrag > 0 ? "0" : Math.Abs(dBedrag).ToString();

                    // Ledgers whose rounded amount is zero are left out.
                    if (dBedrag != 0)
                    {
                        t.Rows.Add(new Object[] { sGrootboekNr, sGrootboekNaam, szDebet, szCredit});
                    }
                }
            }
            return t;

        }

        public override string Validate()
        {
            // retval is still null here, so the first check only tests for a DSN. Both strings
            // this returns are message keys, translated by the caller.
            string retval = null;
            
            if (string.IsNullOrEmpty(retval) && string.IsNullOrEmpty(formulier.GroenVisionDSN))
            {
                retval= "GeenGroenVisionServer";
            }

            if (string.IsNullOrEmpty(retval))
            {
                try
                {
                    // Opening and closing a connection tests that the data source can be reached;
                    // any exception becomes the connection error key.
                    using (OdbcConnection link = new OdbcConnection(ConnectionString))
                    {
                        link.Open();
                        link.Close();
                    }
                }
                catch
                {
                    retval = "GeenGroenVisionVerbinding";
                }
            }

            return retval;
        }


        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection link = new OdbcConnection(ConnectionString))
                {
                    link.Open();

                    OdbcCommand command = new OdbcCommand("SELECT owner_id, name FROM sec_owner", link);
                    OdbcDataReader reader = command.ExecuteReader();


                    while (reader.Read())
                    {
                        String sid = reader[0].ToString();
                        String snaam = reader[1].ToString();
                        // A repeated owner_id makes Add throw. The catch swallows it, leaving the
                        // list with the owners read so far.
                        administraties.Add(sid, string.Format("{0} ({1})", snaam, sid));
                    }
                }
            }
            catch
            {
                // niet getoond omdat dit zelf al wordt getoond in de validate
            }
        }
        #endregion

    }
}
