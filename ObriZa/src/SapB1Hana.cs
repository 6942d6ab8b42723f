/*
 * Connects the application to an SAP Business One database on HANA through an ODBC DSN with a user
 * name and password taken from the settings form. After a settings change, Validate tests the
 * connection. GetAdministraties then collects every schema that has a company table, keyed by
 * schema name. Inlezen maps the selected display name back to its schema and sums debit minus
 * credit per account up to a period. It returns only accounts with a non-zero balance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.Odbc;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    public class SapB1Hana : PakketKoppelingBase
    {
        private FrmSapB1Hana formulier = null;
        private string administratie = null;

        #region Properties
        public override Form Formulier
        {
            get 
            {
                if (formulier == null)
                {
                    formulier = new FrmSapB1Hana();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        // Unlike the display names in Administraties, the whole Administratie
                        // value is used here as the DSN.
                        formulier.SapB1HanaDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key or null. On failure the localized error is shown; on
        /// success the company list is reloaded and listeners are notified.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string valid = Validate();
            if (!string.IsNullOrEmpty(valid))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, valid), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            // Goes through Formulier rather than the field, so the form is created on demand when
            // none exists yet.
            get { FrmSapB1Hana form = (FrmSapB1Hana)Formulier; return "DSN=" + form.SapB1HanaDSN + ";UID=" + form.Gebruiker + ";PWD=" + form.Wachtwoord + ";"; }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            // Sorted display names of the form "CompnyName (schema)". Inlezen looks up the schema
            // key by exact match on one of these.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "Sap B1 (Hana)"; }
        }

        public override string PakketID
        {
            get { return "SapB1Hana_db"; }
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBSAPB1HAN || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }
        #endregion


        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });
            // First throws when Administratie matches no loaded display name. The key is the
            // schema name that prefixes every table in the query.
            String grootboek = administraties.First(a => a.Value.Equals(Administratie)).Key;
            int tempPeriode = periode;
            
            // When periode equals KlantRelatie.AantalPeriodes.Key, the upper bound widens to
            // period 16. Period codes up to "jaar-16" then fall inside the range.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                tempPeriode = 16;

            var periodeString = jaar.ToString() + "-01";
            // Period codes are compared as strings, so the month is zero-padded. For periode 3 the
            // bound is "jaar-03"; unpadded, "jaar-3" would sort after "jaar-12".
            var periodeString2 = jaar.ToString() + "-" + tempPeriode.ToString().PadLeft(2, '0');

            // Accounts with ActType 'N' sum every period code up to the bound, which gives a
            // running balance. All other accounts sum only from "jaar-01" up to the bound and only
            // rows with TransType above zero.
            String query = string.Format("SELECT t1.\"Account\", t2.\"AcctName\", SUM(t1.\"Debit\" - t1.\"Credit\") " +
                "FROM {0}.jdt1 t1 " +
                "JOIN {0}.oact t2 ON t2.\"AcctCode\"  = t1.\"Account\" " +
                "JOIN {0}.ofpr t3 ON t3.\"AbsEntry\" = t1.\"FinncPriod\" " +
                "WHERE (t2.\"ActType\" = 'N' AND t3.\"Code\" <= '{2}') OR (t2.\"ActType\" <> 'N' AND t3.\"Code\" >= '{1}' AND t3.\"Code\"  <= '{2}' AND t1.\"TransType\" > 0) " +
                "GROUP BY t1.\"Account\", t2.\"AcctName\" ORDER BY t1.\"Account\"", grootboek, periodeString, periodeString2);

            using (OdbcConnection conn = new OdbcConnection(ConnectionString))
            {
                conn.Open();
                OdbcCommand command = new OdbcCommand(query, conn);
                OdbcDataReader data = command.ExecuteReader();

                while (data.Read())
                {
                    string grootboeknr = data[0].ToString().Trim();
                    string omschrijving = data[1].ToString().Trim();
                    Decimal saldo = new Decimal();
                    string saldoString = data[2].ToString().Trim();

                    // An unparsable sum becomes zero through TryParse and is then skipped by the
                    // non-zero check.
                    Decimal.TryParse(saldoString, out saldo);
                    saldo = Math.Round(saldo, 2);

                    // A positive balance goes to Debet. A negative balance goes to Credit as its
                    // absolute value.
                    string debetSaldo = saldo > 0 ? saldo.ToString() : "0";
                    string creditSaldo = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    if (saldo != 0)
                    {
                        tabel.Rows.Add(new object[] { grootboeknr, omschrijving, debetSaldo, creditSaldo });
                    }
                }
            }

            return tabel;
        }

        public override String Validate()
        {
            String result = null;

            // Returns a message key, or null when the DSN is set and a test query succeeds. With
            // an empty user or password the connection test is skipped, so only the DSN check
            // applies.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.SapB1HanaDSN))
            {
                result = "GeenSapB1HanaServer";
            }

            if (string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();

                        var command = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
                        var data = command.ExecuteReader();
                    }
                }
                catch
                {
                    result = "GeenSapB1HanaVerbinding";
                }
            }

            return result;
        }

        /// <summary>
        /// Maps each schema name to the display name "CompnyName (schema)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.Open();

                    // Lists every schema and then probes each one for an oadm table on the same
                    // connection.
                    OdbcCommand deCommand = new OdbcCommand("SELECT schema_name FROM sys.schemas", conn);
                    OdbcDataReader deData = deCommand.ExecuteReader();

                    while (deData.Read())
                    {
                        string schema = deData.GetString(0).Trim();
                        string deTabelQuery = string.Format("SELECT \"CompnyName\" FROM {0}.oadm", schema);

                        // A schema without that table makes the query throw. The inner catch skips
                        // it, so only company schemas are added.
                        try
                        {
                            using (var deTabelCommand = new OdbcCommand(deTabelQuery, conn))
                            {
                                OdbcDataReader deTabelData = deTabelCommand.ExecuteReader();

                                // Only the first company name row of each schema is used.
                                if (deTabelData.Read())
                                    administraties.Add(schema, string.Format("{0} ({1})", deTabelData[0].ToString(), schema));
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Connection or listing failures are logged, and the list keeps whatever was added
                // before the error.
                Logger.Write(ex);
            }
        }
    }
}
