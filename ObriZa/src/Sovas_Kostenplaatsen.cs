/*
 * Reads ledger balances up to a given period from one ODBC data source and returns them as debit
 * and credit rows per ledger and cost centre. The settings form supplies DSN, user and password,
 * and the connection string for every query is built from its current fields, so the form must
 * exist before any query runs. When its settings change, Validate checks them and, only on
 * success, GetAdministraties registers the DSN as the one administration before listeners are
 * notified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using ValbeVel;

namespace ObriZa
{
    public class Sovas_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Holds at most one entry, the DSN mapped to itself, after a successful GetAdministraties.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        private Forms.FrmSovas formulier;
        private string administratie;

        /// <summary>
        /// The administration is the DSN name, so an existing selection is copied into the new
        /// form's DSN field.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSovas();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);

                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.SovasDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Invalid settings show the translated message for the error key and leave the list as it
        /// was.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string error = Validate();
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, error), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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

        private string ConnectionString
        {
            get
            {
                return "DSN=" + formulier.SovasDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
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
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSOVAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }
        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Display texts sorted alphabetically.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sovas";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Sovas_db";
            }
        }

        /// <summary>
        /// The WHERE clause, read with AND before OR, takes mutations from periods up to periode in
        /// jaar for every ledger, and for balance ledgers (balans 'J') also every earlier year.
        /// Cost-centre descriptions are joined only for ledgers with balans 'N'.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[]{new DataColumn("GrootboekNr", typeof(string))
                , new DataColumn("Omschrijving", typeof(string))
                , new DataColumn("Kostenplaatscode", typeof(string))
                , new DataColumn("Kostenplaatsomschrijving", typeof(string))
                ,new DataColumn("Debet", typeof(string))
                ,new DataColumn("Credit", typeof(string))});

            string query = string.Format("SELECT t1.grootboek, t2.omschrijving, t2.balans, t1.kpnr, t4.omschrijving, SUM(ISNULL(d_bedrag,0) - ISNULL(c_bedrag,0)) FROM dba.mutaties t1 JOIN dba.grootboek t2 on t2.Grootboek = t1.grootboek JOIN dba.periode t3 on t3.per_inr = t1.per_inr LEFT JOIN dba.kostenplaats t4 ON t4.kpnr = t1.kpnr AND t2.balans = 'N' WHERE (t2.balans = 'J' AND t3.jaar < {0} OR (t3.jaar = {0} AND t3.periode <= {1})) OR (t2.balans = 'N' AND t3.jaar = {0} AND t3.periode <= {1}) GROUP BY t1.grootboek, t2.omschrijving, t2.balans, t1.kpnr, t4.omschrijving ORDER BY t1.grootboek, t1.kpnr", jaar, periode);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            { 
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(query, conn);
                OdbcDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    string grootboeknr = reader[0].ToString().Trim();
                    string grootboekomschrijving = reader[1].ToString().Trim();
                    string balans = reader[2].ToString().Trim();
                    string kostenplaatsnr = reader[3].ToString().Trim();
                    string kostenplaatsomschrijving = reader[4].ToString().Trim();

                    // Balance ledgers lose their cost-centre fields, yet the query still groups
                    // them by kpnr, so one ledger can give several rows with empty cost-centre
                    // columns.
                    if (balans == "J")
                    {
                        kostenplaatsnr = "";
                        kostenplaatsomschrijving = "";
                    }

                    decimal bedrag = 0;
                    // An empty or unparsable sum stays 0 and the row is dropped below; parsing
                    // uses the current culture.
                    string value = reader[5].ToString().Trim();
                    decimal.TryParse(value, out bedrag);
                    // Rounded to cents before the sign test, so a sum of -0.004 becomes 0 and
                    // gives no row.
                    bedrag = Math.Round(bedrag, 2);

                    // Example: -40 gives Debet "0" and Credit "40"; a positive 12.5 gives Debet
                    // "12.5" and Credit "0", keeping the value's own decimals.
                    string debet = bedrag > 0 ? bedrag.ToString() : "0";
                    string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag != 0)
                    {
                        dt.Rows.Add(
                            grootboeknr,
                            grootboekomschrijving,
                            kostenplaatsnr,
                            kostenplaatsomschrijving,
                            debet,
                            credit
                        );
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns an error key: a missing DSN first, then, only when both user and password are
        /// filled, a failed test query on dba.periode. A missing user or password is not reported.
        /// </summary>
        public override string Validate()
        {
            string error = null;
            if (string.IsNullOrEmpty(error) && string.IsNullOrEmpty(formulier.SovasDSN))
            {
                error = "GeenSovasServer";
            }
            if (string.IsNullOrEmpty(error) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        OdbcCommand cmd = new OdbcCommand("SELECT * FROM dba.periode", conn);
                        OdbcDataReader reader = cmd.ExecuteReader();
                    }
                }
                catch
                {
                    error = "GeenSovasVerbinding";
                }
            }

            return error;
        }

        /// <summary>
        /// Registers the DSN as the only administration when the connection and the dba.periode
        /// query succeed; any failure is swallowed and leaves the list empty.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();
                    OdbcCommand cmd = new OdbcCommand("SELECT * FROM dba.periode", conn);
                    OdbcDataReader reader = cmd.ExecuteReader();

                    administraties.Add(formulier.SovasDSN, formulier.SovasDSN);
                }
            }
            catch
            {
            }
        }
    }
}
