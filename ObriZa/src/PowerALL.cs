/*
 * Reads general-ledger balances from a PowerALL database through an ODBC data source whose DSN is
 * entered on a settings form. Formulier builds the form lazily. When the form's settings change,
 * Validate checks the DSN and tries a connection. Only if that succeeds does GetAdministraties
 * rebuild the list and AdministratiesChanged notify the base class. The DSN itself serves as the
 * one administration name. ConnectionString, Validate, GetAdministraties and Inlezen all read the
 * DSN from formulier, so Formulier must have been requested first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;

namespace ObriZa
{
    public class PowerALL : PakketKoppelingBase
    {
        private Forms.FrmPowerALL formulier;
        /// <summary>
        /// Keyed and valued by the DSN. GetAdministraties leaves it with at most one entry, and
        /// Administraties exposes the values sorted.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmPowerALL();
                    // Dropping the reference on dispose makes the next Formulier call build a
                    // fresh form with its handlers attached again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a resource id, or null when all is well. A non-empty id is turned
            // into message text through the language module for this PakketID. On failure the list
            // is not rebuilt, so the earlier administrations stay.
            string r = Validate();
            if (!string.IsNullOrEmpty(r))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(PakketID, r), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Stop);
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
                // Only the DSN is passed, so any credentials and the driver come from the ODBC
                // data source itself; a DSN of X gives "DSN=X;".
                return "DSN=" + formulier.PowerALLDSN + ";";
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
            get
            {
                return true;
            }
        }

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
                return "PowerALL";
            }
        }

        public override string PakketID
        {
            get
            {
                return "PowerALL_db";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPOWALL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            // initialize the grootboekschematable
            DataTable groottabel = new DataTable();
            groottabel.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(System.String)),
                new DataColumn("Omschrijving", typeof(System.String)),
                new DataColumn("Debet", typeof(System.String)),
                new DataColumn("Credit", typeof(System.String))
            });

            // Periods are encoded as year*100+period, and the range always starts at period 1, so
            // each balance is cumulative from the start of the year. For example, jaar 2000 with
            // periode 4 gives 200001 to 200004.
            int beginperiode = jaar * 100 + 1; // begin van het jaar
            int eindperiode = jaar * 100 + periode;
            string sql = string.Format("SELECT quote(t1.fgc011_acctnr), t2.fga120_acnam, SUM(t1.fgc230_dbamntlc - t1.fgc240_cramntlc) FROM fgcmut t1 JOIN fgabas t2 ON t2.fga011_acctnr = t1.fgc011_acctnr WHERE t1.fgc012_peri >= {0} AND t1.fgc012_peri <= {1} GROUP BY t1.fgc011_acctnr, t2.fga120_acnam ORDER BY t1.fgc011_acctnr, t2.fga120_acnam ", beginperiode, eindperiode);

            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();
                OdbcCommand command = new OdbcCommand(sql, connection);
                OdbcDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    string grootboeknr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();
                    decimal saldo = 0;
                    string saldoS = reader[2].ToString().Trim();
                    // A value that does not parse in the current culture leaves saldo at 0, so
                    // that account is dropped by the check below.
                    decimal.TryParse(saldoS, out saldo);
                    saldo = Math.Round(saldo, 2);
                    // Positive balances go to Debet and the rest to Credit as an absolute value.
                    // For example, -150.256 rounds to -150.26, giving Debet "0" and Credit
                    // "150.26".
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    if(saldo != 0)
                    {
                        groottabel.Rows.Add(new object[] { grootboeknr, omschrijving, debet, credit });
                    }
                }

            }
            return groottabel;
        }

        /// <summary>
        /// Validation of the dlalog settings
        /// </summary>
        /// <returns>resourceid with error message</returns>
        public override string Validate()
        {
            // Checks run in order and stop at the first failure. An empty DSN gives
            // GeenPowerALLServer; after that, any exception while opening a connection gives
            // GeenPowerALLVerbinding. Null means valid.
            string result = null;

            if (string.IsNullOrEmpty(result))
            {
                if (string.IsNullOrEmpty(formulier.PowerALLDSN))
                {
                    result = "GeenPowerALLServer";
                }
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch
                {
                    result = "GeenPowerALLVerbinding";
                }
            }


            return result;
        }

        /// <summary>
        /// Obtains admnistration data from the servers' databases.
        /// </summary>
        private void GetAdministraties()
        {
            // Clearing first means any failure leaves no administrations, because the exception
            // below is swallowed.
            administraties.Clear();
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    OdbcCommand command = new OdbcCommand("SELECT * FROM fgabas LIMIT 1;", connection);
                    OdbcDataReader reader = command.ExecuteReader();

                    // The DSN is offered as an administration only when fgabas returns at least
                    // one row; an empty table adds nothing.
                    if (reader.Read()) administraties.Add(formulier.PowerALLDSN, formulier.PowerALLDSN);

                }
            }
            catch 
            {
            }
        }
    }
}
