/*
 * Reads ledger balances over ODBC, where each database schema that holds a company table counts as
 * one administration. The settings form, created lazily through Formulier, supplies the DSN, user
 * and password that ConnectionString joins together. When the form reports changed settings,
 * Validate checks them; if they pass, GetAdministraties scans all schemas and the base class is
 * notified. Inlezen maps the selected display name back to its schema, sums debit minus credit per
 * account for the chosen period and returns rows with non-zero amounts split into Debet and
 * Credit. Unlike the reload, Inlezen lets failures reach the caller after disposing the
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Odbc;
using System.Data;
using ValbeVel;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using BelvaRix;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>
    /// Klasse behorend bij het pakket "Sap B1 Hana"
    /// </summary>
    public class Pellevia_SapB1Hana : PakketKoppelingBase
    {
        /// <summary>
        /// Maps each schema name to the display text "company name (schema)"; only
        /// GetAdministraties fills it.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmSapB1Hana formulier;
        private string administratie;

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSapB1Hana();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // A form created after a selection starts with its DSN field set to the
                    // current Administratie value.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.SapB1HanaDSN = Administratie;
                    }
                }

                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A non-empty result is a message key, translated through Taalmodule for this package;
            // the dialog is shown and the current list stays unchanged.
            string foutmelding = this.Validate();
            if (!string.IsNullOrEmpty(foutmelding))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(this.PakketID, foutmelding), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // The next Formulier read builds a new form and attaches the handlers again.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Built from the current form values; the form is created again if it has been closed.
                FrmSapB1Hana form = (FrmSapB1Hana)Formulier;
                return "DSN=" + form.SapB1HanaDSN + ";UID=" + form.Gebruiker + ";PWD=" + form.Wachtwoord + ";";
            }
        }

        public override string Administratie
        {
            get
            {
                // Holds the selected display text, which Inlezen looks up among the values of
                // administraties.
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
                return "Sap B1 Hana De Pellevia Groep";
            }
        }

        public override string PakketID
        {
            get
            {
                return "SapB1Hana_Pellevia_db";
            }
        }
        
        public override bool Beschikbaar
        {
            get
            {
                // Available only when the license list contains this license type.
                return SettingsDBKoppeling.Licentie.Any( t => t == SettingsDBKoppeling.LicentieType.BRINETIX );
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();

            dt.Columns.AddRange(new DataColumn[] {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
            });

            // First throws InvalidOperationException when the selected text is not in
            // administraties, for example before any reload. This runs outside the try, so the
            // exception reaches the caller.
            string database = administraties.Where(a => a.Value.Equals(Administratie)).First().Key;
            int aantalPeriodes = periode;
            // When periode is the customer's last period, the end is raised to 16 so the string
            // range covers every month: with 12 periods, periode 12 gives an end of jaar+"16",
            // which is above jaar+"12". Otherwise, periode 5 gives a start of jaar+"01" and an end
            // of jaar+"05".
            if (KlantRelatie.AantalPeriodes.Key == periode)
                aantalPeriodes = 16;

            string startPeriode = jaar.ToString() + "01";
            string eindePeriode = jaar.ToString() + aantalPeriodes.ToString().PadLeft(2, '0');

            // Account codes compared as strings below '4000' sum every posting up to the end
            // period with no start bound. Codes from '4000' up sum only postings from the first
            // month of jaar through the end period, and only those with TransType above 0.
            // TransType -3 is excluded in both branches. Double quotes in the schema name are
            // doubled so it stays a single quoted identifier.
            string query = String.Format(@"SELECT t1.""Account"", t2.""AcctName"", SUM(t1.""Debit"" - t1.""Credit"") FROM ""{0}"".jdt1 t1 JOIN ""{0}"".oact t2 ON t2.""AcctCode"" = t1.""Account"" JOIN ""{0}"".ofpr t3 ON t3.""AbsEntry"" = t1.""FinncPriod"" WHERE (t1.""Account"" < '4000' AND CONCAT(YEAR(t1.""RefDate""), LPAD(MONTH(t1.""RefDate""), 2, '0')) <= '{2}' AND t1.""TransType"" <> -3) OR (t1.""Account"" >= '4000' AND CONCAT(YEAR(t1.""RefDate""), LPAD(MONTH(t1.""RefDate""), 2, '0')) >= '{1}' AND CONCAT(YEAR(t1.""RefDate""), LPAD(MONTH(t1.""RefDate""), 2, '0')) <= '{2}' AND t1.""TransType"" > 0  AND t1.""TransType"" <> -3) GROUP BY t1.""Account"", t2.""AcctName"" ORDER BY t1.""Account""", database.Replace("\"", "\"\""), startPeriode, eindePeriode);

            OdbcConnection connection = new OdbcConnection(ConnectionString);

            try
            {


                connection.Open();
                OdbcCommand command = new OdbcCommand(query, connection);
                OdbcDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    string grootboekNr = reader[0].ToString().Trim();
                    string omschrijving = reader[1].ToString().Trim();

                    decimal bedrag = 0;
                    string bedragS = reader[2].ToString().Trim();
                    // The sum is read as text and parsed with the current culture; if parsing
                    // fails the value stays 0 and the row is dropped below.
                    decimal.TryParse(bedragS, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    // A positive net goes to Debet and a negative one to Credit as its absolute
                    // value. For example, -12.345 rounds to even (-12.34), giving Debet "0" and
                    // Credit "12.34".
                    string debet = (bedrag > 0) ? bedrag.ToString() : "0";
                    string credit = (bedrag > 0) ? "0" : Math.Abs(bedrag).ToString();

                    // maak de rij
                    if (bedrag != 0)
                    {
                        // Accounts whose amount is zero are left out.
                        dt.Rows.Add(grootboekNr, omschrijving, debet, credit);
                    }

                }
            }
            finally
            {
                // The connection is closed even when the query fails; the exception itself is not
                // caught here.
                connection.Dispose();
            }

            return dt;
        }

        /// <summary>
        /// Controle of de instellingen compleet zijn en of er een verbinding met de database tot stand gebracht kan worden.
        /// </summary>
        public override string Validate()
        {
            // Returns null when the settings pass and a message key otherwise; a missing DSN gives
            // "GeenSapB1HanaServer".
            string foutmelding = null;

            if (string.IsNullOrEmpty(formulier.SapB1HanaDSN))
            {
                foutmelding = "GeenSapB1HanaServer";
            }

            // The connection test runs only when both user and password are filled in; if either
            // is empty, no test is made and the settings pass as long as a DSN is set.
            if (string.IsNullOrEmpty(foutmelding) && !string.IsNullOrEmpty(formulier.Gebruiker) && !string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();

                        // Any exception from opening the connection or running the query yields
                        // "GeenSapB1HanaVerbinding", and the exception itself is discarded.
                        OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", connection);
                        OdbcDataReader reader = command.ExecuteReader();

                    }
                }
                catch
                {
                    foutmelding = "GeenSapB1HanaVerbinding";
                }
            }

            return foutmelding;
        }

        private void GetAdministraties()
        {
            // Clearing first means old entries never survive a reload; an outer failure is logged
            // and keeps whatever schemas were added before it.
            administraties.Clear();
            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();

                    OdbcCommand command = new OdbcCommand("SELECT schema_name FROM sys.schemas", connection);
                    OdbcDataReader reader = command.ExecuteReader();

                    while (reader.Read())
                    {
                        string schemaName = reader.GetString(0).Trim();

                        // The company name for each schema is read from its oadm table on the same
                        // connection, with quotes doubled as in Inlezen.
                        string query = String.Format(@"SELECT ""CompnyName"" FROM ""{0}"".oadm", schemaName.Replace("\"", "\"\""));

                        // A schema without such a table, or a repeated schema name rejected by
                        // Dictionary.Add, throws here and is skipped silently, so only company
                        // schemas become administrations.
                        try
                        {
                            using (OdbcCommand administratieNaamCommand = new OdbcCommand(query, connection))
                            {
                                OdbcDataReader administratieNaamReader = administratieNaamCommand.ExecuteReader();

                                // Only the first row is used.
                                if (administratieNaamReader.Read())
                                    administraties.Add(schemaName, String.Format("{0} ({1})", administratieNaamReader[0].ToString(), schemaName));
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
                Logger.Write(ex);
            }
        }
  }
}
