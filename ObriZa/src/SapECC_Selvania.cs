/*
 * Reads general ledger balances over ODBC from database schemas that hold the tables T001, SKAT
 * and FAGLFLEXT. The settings form provides DSN, user, password and language; a settings change
 * validates the connection and then lists each company found in every schema's T001. Each company
 * gets the key "schema/client/company code", shown as "name (key)", and Inlezen turns the chosen
 * display name back into that key. Per account, the brought-forward balance plus the period
 * columns up to the requested period are summed and split by sign into debit or credit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
    public class SapECC_Selvania : PakketKoppelingBase
    {
        #region Fields

        private Forms.FrmSapHana_Selvania formulier;

        private string administratie;

        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion Fields

        #region Properties

        private String ConnectionString
        {
            get
            {
                // Built from the current form fields, so the form must exist, which the Formulier
                // getter ensures.
                return "DSN=" + formulier.SapHanaDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        #endregion Properties

        #region Public Properties

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmSapHana_Selvania();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // Validate returns a message key or null; the key is translated for this package
            // before being shown, and companies are reloaded only when validation passes.
            string msg = this.Validate();
            if (!string.IsNullOrEmpty(msg))
            {
                MessageBox.Show(ValbeVel.Taalmodule.GetInstance().Melding(this.PakketID, msg), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                this.AdministratiesChanged();
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        #endregion Public Properties

        public override string Administratie
        {
            get { return administratie; }
            set { this.administratie = value; }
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
                // Only the display strings are exposed, sorted; Inlezen matches against them to
                // find the key.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Sap Hana Selvania Chrysanten";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SapHana_Selvania_db";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DEKKERSAPH);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();

            dt.Columns.AddRange(new[] { 
                new DataColumn("GrootboekNr", typeof (String)),
                new DataColumn("Omschrijving", typeof (String)),
                new DataColumn("Debet", typeof (String)),
                new DataColumn("Credit", typeof (String))
            });

            // First throws when the selected name matches no entry, so GetAdministraties must have
            // loaded it.
            string sleutel = administraties.First(admin => admin.Value.Equals(this.Administratie)).Key;
            string[] keys = sleutel.Split(new char[]{'/'});
            // A schema name containing '/' splits into more than three parts, and then an empty
            // table is returned.
            if(keys.Count() != 3) return dt;

            string schema = keys[0];
            string mandt = keys[1];
            string bukrs = keys[2];

            // Counts the period columns to add. Example: period 3 sums HSLVT+HSL01+HSL02+HSL03;
            // the last period, e.g. 12 of 12, takes HSL01 through HSL16.
            int extra = periode;
            if (KlantRelatie.AantalPeriodes.Key == periode)
            {
                extra = 16;
            }
            string query = "SELECT t1.RACCT,  t3.TXT50,  SUM( t1.HSLVT";
            for (int i = 1; i <= extra; i++)
            {
                query += " + t1.HSL" + i.ToString("00");
            }

            // Only the quoted schema and the numeric year are formatted into the text; the three ?
            // markers are bound positionally.
            query += " )" +
                "FROM {0}.FAGLFLEXT t1 " +
                "JOIN {0}.T001 t2 ON t2.MANDT = t1.RCLNT AND t2.BUKRS = t1.RBUKRS " +
                "LEFT JOIN {0}.SKAT t3 ON t3.MANDT = t1.RCLNT AND t3.KTOPL = t2.KTOPL AND t3.SPRAS = ? AND t3.SAKNR = t1.RACCT " +
                        "WHERE t1.RCLNT = ? AND t1.RBUKRS = ? AND t1.RYEAR = {1} GROUP BY t1.RACCT, t3.TXT50 ORDER BY t1.RACCT";
            query = string.Format(query, QuoteIdentifier(schema), jaar);

            using (OdbcConnection odbcConnection = new OdbcConnection(ConnectionString))
            {
                odbcConnection.Open();
                OdbcCommand command = new OdbcCommand(query, odbcConnection);
                // ODBC binds ? by position, so these must stay in the order language, client,
                // company code; the names are not used for matching.
                command.Parameters.AddWithValue("taal", string.Format("{0}", formulier.Taal));
                command.Parameters.AddWithValue("mandt", mandt);
                command.Parameters.AddWithValue("bukrs", bukrs);
                OdbcDataReader dr = command.ExecuteReader();
                while (dr.Read())
                {
                    string grootboek = dr[0].ToString().Trim();
                    string omschrijving = dr[1].ToString().Trim();
                    decimal debetcredit = new decimal(0);
                    string value = dr[2].ToString().Trim();
                    // An unparsable sum leaves 0, which ends up as credit "0" and debit "0".
                    Decimal.TryParse(value, out debetcredit);
                    debetcredit = Math.Round(debetcredit, 2);
                    // Positive balances go to debit and zero or negative ones to credit as
                    // absolute value, e.g. -125.456 rounds to -125.46 and gives credit "125.46".
                    string debet = debetcredit > 0 ? debetcredit.ToString() : "0";
                    string credit = debetcredit > 0 ? "0" : Math.Abs(debetcredit).ToString();

                    dt.Rows.Add(grootboek, omschrijving, debet, credit);
                }
            }

            return dt;
        }

        public override string Validate()
        {
            string msg = null;
            // A DSN is required; the test connection is tried only when both user and password are
            // filled in, otherwise no connection error is reported.
            if (string.IsNullOrEmpty(msg) && string.IsNullOrEmpty(formulier.SapHanaDSN))
            {
                msg = "GeenSapECC_SelvaniaServer";
            }

            if (string.IsNullOrEmpty(msg) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection odbcConnection = new OdbcConnection(ConnectionString))
                    {
                        odbcConnection.Open();
                        OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", odbcConnection);
                        OdbcDataReader dr = command.ExecuteReader();
                    }
                }
                catch
                {
                    // Any failure to open or query becomes this message key, without the exception
                    // details.
                    msg = "GeenSapECC_SelvaniaVerbinding";
                }
            }

            return msg;
        }

        private void GetAdministraties()
        {
            // The list is cleared first, so a failed connection leaves no companies rather than
            // stale ones.
            administraties.Clear();

            try
            {
                using (OdbcConnection odbcConnection = new OdbcConnection(ConnectionString))
                {
                    odbcConnection.Open();
                    OdbcCommand schemaCommand = new OdbcCommand("SELECT schema_name FROM sys.schemas", odbcConnection);
                    OdbcDataReader schemaDR = schemaCommand.ExecuteReader();
                    while (schemaDR.Read())
                    {
                        string schemaName = schemaDR.GetString(0).Trim();
                        try
                        {

                            // Schemas without an accessible T001 throw here and are skipped by the
                            // inner catch, which also ends that schema's loop if Add meets a
                            // duplicate key.
                            OdbcCommand administratieCommand = new OdbcCommand(string.Format("SELECT MANDT, BUKRS, BUTXT FROM {0}.T001", QuoteIdentifier(schemaName)), odbcConnection);
                            string key = "";
                            string naam = "";
                            OdbcDataReader administratieDR = administratieCommand.ExecuteReader();
                            while (administratieDR.Read())
                            {
                                string mandt = administratieDR[0].ToString().Trim();
                                string bukrs = administratieDR[1].ToString().Trim();
                                key = string.Format("{0}/{1}/{2}", schemaName, mandt, bukrs);
                                naam = administratieDR[2].ToString().Trim();
                                // The key is kept inside the display text so companies with the
                                // same name in different schemas remain distinct.
                                administraties.Add(key, string.Format("{0} ({1})", naam, key));
                            }
                        }
                        catch { }
                    }

                }
            }
            catch (Exception ex)
            {
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }

        private static string QuoteIdentifier(string naam)
        {
            // Wraps the name in double quotes and doubles any embedded quote, e.g. my"s becomes
            // "my""s", so the schema name stays one identifier.
            return "\"" + naam.Replace("\"", "\"\"") + "\"";
        }
    }
}
