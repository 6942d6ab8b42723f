/*
 * Reads a trial balance for one administration directly from a local Firebird database and returns
 * it as a table with one debit/credit row per account. The settings form supplies the database,
 * user and password, which ConnectionString joins into a connection string. When settings change,
 * Validate checks them and opens a test connection; only on success does GetAdministraties load
 * the administrations and raise AdministratiesChanged. Inlezen then maps the selected display text
 * back to its database id and runs one grouped query that nets journal amounts per account up to
 * the requested period.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;
 

namespace ObriZa
{
    public class Zalrodex_SyntessAtrium : PakketKoppelingBase
    {
        #region Variables

        private FrmSyntessAtrium formulier;
        /// <summary>
        /// Key is the gc_id from at_dagbrel and the value is "omschrijving (code)". Inlezen filters
        /// journal entries on that id through the day book.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        #endregion

        #region Properties

        /// <summary>
        /// Built on each access from the current form fields, so the form must exist. The server is
        /// fixed to localhost on port 3050, with pooling on.
        /// </summary>
        private string ConnectionString { get 
        { 
            return "User=" + formulier.Gebruikersnaam + ";" +
                "Password=" + formulier.Wachtwoord + ";" +
                "Database=" + formulier.Database + ";" +
                "DataSource=localhost;" +
                "Port=3050;" +
                "Dialect=3;" +
                "Charset=NONE;" +
                "Role=;" +
                "Connection lifetime=15;" +
                "Pooling=true;" +
                "MinPoolSize=0;" +
                "MaxPoolSize=50;" +
                "Packet Size=8192;" +
                "ServerType=0";
        } }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.HOPPSYNTA); }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            // Display texts sorted alphabetically, which is the order users see them in.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_settingsChanged;
                }
                return formulier;
            }
        }

        /// <summary>
        /// On a validation failure the message key is translated and shown in an error box, and the
        /// existing list is left as it was. Only a valid setup reloads the list and announces the
        /// change.
        /// </summary>
        private void formulier_settingsChanged(object sender, EventArgs e)
        {
            string validate = Validate();

            if (!string.IsNullOrEmpty(validate))
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, 0);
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

        public override string FinancieelPakket
        {
            get { return "Syntess Atrium Zalrodex"; }
        }

        public override string PakketID
        {
            get { return "SyntessAtrium_Zalrodex_fdb"; }
        }

        #endregion

        /// <summary>
        /// Inlezen van businessobjects.
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] 
                { 
                    new DataColumn("GrootboekNr", typeof(string)), 
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)), 
                    new DataColumn("Credit", typeof(string))
                });

            // First throws when no display text matches the selected Administratie. If two
            // administrations share a display text, the first one found wins.
            string adminID = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // Period bounds are text: the year followed by two digits, compared as strings in the
            // query. For periode 3 the range is jaar+"00" to jaar+"03". When periode equals the
            // number of periods, the end becomes jaar+"99" so every higher period code in that
            // year is included.
            string startperiode = jaar + "00"; // Vanaf eerste periode
            string eindperiode = jaar + periode.ToString().PadLeft(2, '0');
            if (KlantRelatie.AantalPeriodes.Key == periode) // Eindperiode is gelijk aan hoeveelheid periodes. Pak dan het hele jaar
                eindperiode = jaar + "99";

            // Rows marked 'D' count positive and any other debet_credit value counts negative,
            // summed per account code and description. The WHERE joins the financial-year code and
            // period code as text, so the range test only matches when those codes have the same
            // layout as the bounds built above.
            string query =
                "SELECT" +
                            "	tab2.gc_code AS GrootboekNr," +
                            "	tab2.gc_omschrijving AS Omschrijving," +
                            "	SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo" +
                            ' ' +
                            "FROM " +
                            "	at_journaal tab1" +
                            "	JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id" +
						    "   JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id" +
                            "   JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id" +
                            "   JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id" +
                            "   JOIN at_dagboek tab7 on tab7.gc_id = tab4.dagboek_gc_id" +
                            ' ' +
                            "WHERE" +
                            "	tab7.dagbrel_gc_id = @adminID" +
                            "	AND tab6.gc_code || tab5.code >= @startperiode" +
                            "	AND tab6.gc_code || tab5.code <= @eindperiode" +
                            " GROUP BY tab2.gc_code, tab2.gc_omschrijving" +
                            " ORDER BY tab2.gc_code";

                        // The administration id and period bounds are passed as command parameters
                        // rather than spliced into the SQL text.
                        FbConnection con = new FbConnection(ConnectionString);
            con.Open();
            FbCommand selectCommand = new FbCommand(query, con);
            selectCommand.Parameters.AddWithValue("@adminID", adminID);
            selectCommand.Parameters.AddWithValue("@startperiode", startperiode);
            selectCommand.Parameters.AddWithValue("@eindperiode", eindperiode);
            FbDataReader reader = selectCommand.ExecuteReader();

            while (reader.Read())
            {
                string Grnr = reader["GrootboekNr"].ToString();
                string Omschr = reader["Omschrijving"].ToString();
                string Get = reader["Saldo"].ToString();

                int intGrnr = 0;
                Int32.TryParse(Grnr, out intGrnr);

                // A sum that does not parse leaves Saldo at 0. Math.Round on a decimal rounds half
                // to even, so -12.345 becomes -12.34 and 2.675 becomes 2.68.
                decimal Saldo = 0;
                Decimal.TryParse(Get, out Saldo);
                Saldo = Math.Round(Saldo, 2);

                // The net balance goes wholly to one side: 250.10 gives Debet 250.10 and Credit 0,
                // -80 gives Debet 0 and Credit 80, and 0 gives 0 on both sides.
                decimal Debet = Saldo > 0 ? Saldo : 0;
                decimal Credit = Saldo > 0 ? 0 : Math.Abs(Saldo);

                result.Rows.Add(new object[] { Grnr, Omschr, Debet.ToString(), Credit.ToString() });
            }
            con.Close();

            return result;
        }

        /// <summary>
        /// Valideren van de koppeling alvorens de businessobjects in te lezen.
        /// </summary>
        /// <returns></returns>
        public override string Validate()
        {
            string result = null;

            // The checks run in order, and each runs only while no earlier one has failed, so only
            // the first missing field is reported: database, then user, then password.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Database))
            {
                result = "GeenSyntessDatabase";
            }

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                result = "GeenSyntessGebruiker";
            }

            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.Wachtwoord))
            {
                result = "GeenSyntessWachtwoord";
            }

            // A real connection is opened only when all fields are filled in. Any exception while
            // opening is mapped to the key "GeenSyntessVerbinding", and null means everything
            // passed.
            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (FbConnection conn = new FbConnection(ConnectionString))
                    {
                        conn.Open();
                        conn.Close();
                    }
                }
                catch (Exception)
                {
                    result = "GeenSyntessVerbinding";
                }
            }

            return result;
        }

        #region Databasespecifieke functies

        private void GetAdministraties()
        {
            // Cleared before querying so that a failure leaves the list empty.
            administraties.Clear();
            try
            {
                FbConnection conn = new FbConnection(ConnectionString);
                conn.Open();

                // Each at_dagbrel row is joined through at_adminis to at_relatie. Being inner
                // joins, they drop day-book relations that lack either link.
                string query = "SELECT tab1.gc_id, tab1.gc_code, tab1.gc_omschrijving, tab3.gc_id, tab3.gc_omschrijving " +
                              "FROM at_dagbrel tab1 " +
                              "JOIN at_adminis tab2 ON tab2.gc_id = tab1.adminis_gc_id " +
                              "JOIN at_relatie tab3 ON tab3.gc_id = tab2.relatie_gc_id ";

                FbCommand selectCommand = new FbCommand(query, conn);
                FbDataReader reader = selectCommand.ExecuteReader();

                while (reader.Read())
                {
                    string columnID = reader[0].ToString().Trim();
                    string columnCode = reader[1].ToString().Trim();
                    string columnOmschrijving = reader[2].ToString().Trim();
                    string columnRelatieID = reader[3].ToString().Trim();
                    string columnRelatieOmschrijving = reader[4].ToString().Trim();

                    // Values are trimmed before use: gc_id "17", code "A1" and description "Main"
                    // give key "17" with value "Main (A1)". A repeated gc_id makes Dictionary.Add
                    // throw.
                    administraties.Add(columnID, string.Format("{0} ({1})", columnOmschrijving, columnCode));
                }

                conn.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including a repeated key, is rethrown as DBException with message
                // key "FoutSyntessInloggen", keeping only the original message text.
                throw new DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }
        }

        #endregion
    }
}
