/*
 * Reads cost-centre balances from a Firebird database for one administration and a range of
 * periods, and returns the same six-column table of ledger, cost centre, debit and credit. The
 * settings form supplies the database, user name and password. When settings change, Validate
 * checks these and opens a test connection, and GetAdministraties then loads the day-book
 * relations into an id-to-label dictionary. Inlezen looks up the id for the chosen label and
 * builds text period bounds from the year and period. The database sums debit minus credit per
 * ledger and cost centre, and each sum is split into a debit or a credit column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Data;
using FirebirdSql.Data.FirebirdClient;

using static ObriZa.SettingsDBKoppeling;
using ValbeVel;
using ObriZa;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class Zalrodex_Syntess_Atrium_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Keyed by the gc_id of each day-book relation; the value is the label "description
        /// (code)". Inlezen looks up the key from the chosen label.
        /// </summary>
        private Dictionary<String, String> administraties = new Dictionary<string, string>();
        private FrmSyntessAtrium formulier;

        /// <summary>
        /// Geeft de ConnectionString terug.
        /// </summary>
        private String ConnectionString
        {
            get
            {
                // Only the user, password and database come from the form; every other connection
                // option is fixed text.
                return "User=" + formulier.Gebruikersnaam + ";Password=" + formulier.Wachtwoord + ";Database=" + formulier.Database + ";DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
            }
        }

        /// <summary>
        /// Geeft aan of het pakket beschikbaar is.
        /// </summary>
        public override Boolean Beschikbaar
        {
            // True only when the licence list contains this package's licence type.
            get { return Licentie.Any<LicentieType>(t => t == LicentieType.HOPPSYNTA); }
        }

        /// <summary>
        /// Geeft aan of de gebruiker in dit pakket moet inloggen met een gebruikersnaam en wachtwoord.
        /// </summary>
        public override Boolean? RequieresLogin
        {
            // Login is required; Validate rejects an empty user name or password.
            get { return true; }
        }

        /// <summary>
        /// Geeft de omschrijvingen van de administraties van dit pakket gesorteerd terug.
        /// </summary>
        public override List<String> Administraties
        {
            // Returns the labels sorted as strings, not the ids.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Geeft het formulier voor deze koppeling terug.
        /// </summary>
        public override Form Formulier
        {
            // Creates the form and hooks its events only once per form instance; a new form is
            // built after disposal.
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmSyntessAtrium();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_settingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Reloads administrations only after validation passes; otherwise the translated message
        /// key is shown.
        /// </summary>
        private void formulier_settingsChanged(Object sender, EventArgs e)
        {
            String resultaat = Validate();
            if (!String.IsNullOrEmpty(resultaat))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, resultaat), String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        /// <summary>
        /// Clearing the field makes Formulier create a new form on its next access.
        /// </summary>
        private void formulier_Disposed(Object sender, EventArgs e)
        {
            formulier = null;
        }


        


        #region Overrides Koppeling

        /// <summary>
        /// Geeft de naam van het pakket voor de conversie terug.
        /// </summary>
        public override String FinancieelPakket
        {
            get { return "Syntess Atrium Zalrodex"; }
        }

        /// <summary>
        /// Geeft de GUID van het pakket terug.
        /// </summary>
        public override String PakketID
        {
            get { return "SyntessAtrium_Zalrodex_fdb"; }
        }


        /// <summary>
        /// Input moet een datatable teruggeven met minimaal de volgende kolommen:
        /// GrootboekNr, Omschrijving, Debet en Credit. Netto mogeen als Saldo worden opgegeven.
        /// De datatable dient te zijn gesorteerd op Grootboeknr.
        /// </summary>
        /// <param name="periode"></param>
        /// <param name="jaar"></param>
        /// <returns></returns>
        public override DataTable Inlezen(Int32 periode, Int32 jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(String)), 
                                                   new DataColumn("Omschrijving", typeof(String)),
                                                   new DataColumn("Kostenplaatscode", typeof(String)),
                                                   new DataColumn("Kostenplaatsomschrijving", typeof(String)),
                                                   new DataColumn("Debet", typeof(String)), 
                                                   new DataColumn("Credit", typeof(String)) });

            // First throws when no label equals Administratie, for example before any
            // administrations have been loaded.
            String administratiecode = administraties.First(a => a.Value.Equals(Administratie)).Key;

            
            // The bounds are text of the form year followed by a two-digit period. For year Y and
            // periode 3, the range runs from Y+"00" to Y+"03", so period code 00 is included.
            String beginperiode = jaar.ToString() + "00";
            String eindperiode = jaar.ToString() + periode.ToString().PadLeft(2, '0');
            // When periode equals the customer's configured number of periods, the upper bound
            // becomes Y+"99". This includes every period code of that year up to 99.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                eindperiode = jaar.ToString() + "99";

            // Year code and period code are concatenated and compared as text, so the bounds match
            // only when their widths match the ones built above. IIF counts rows marked 'D' as
            // positive and all other rows as negative. The LEFT JOIN keeps entries without a cost
            // centre, grouping them under a null code. The result is grouped and ordered by
            // ledger, then cost centre.
            String sql = "SELECT tab2.gc_code AS GrootboekNr, tab2.gc_omschrijving AS Omschrijving, tab3.gc_code AS Kostenplaatscode, tab3.gc_omschrijving AS Kostenplaatsomschrijving, SUM(IIF(tab1.debet_credit = 'D', tab1.bedrag, tab1.bedrag * -1)) AS Saldo FROM at_journaal tab1 JOIN at_rubriek tab2 ON tab2.gc_id = tab1.rubriek_gc_id LEFT JOIN at_kostplts tab3 ON tab3.gc_id = tab1.kostplts_gc_id JOIN at_sessie tab4 ON tab4.gc_id = tab1.sessie_gc_id JOIN at_periode tab5 ON tab5.gc_id = tab4.periode_gc_id JOIN at_boekjaar tab6 ON tab6.gc_id = tab5.boekjaar_gc_id JOIN at_dagboek tab7 ON tab7.gc_id = tab4.dagboek_gc_id WHERE tab7.dagbrel_gc_id = @administratiecode AND tab6.gc_code || tab5.code >= @beginperiode AND tab6.gc_code || tab5.code <= @eindperiode GROUP BY tab2.gc_code, tab2.gc_omschrijving, tab3.gc_code, tab3.gc_omschrijving ORDER BY tab2.gc_code, tab2.gc_omschrijving, tab3.gc_code, tab3.gc_omschrijving";
            FbConnection odbc = new FbConnection(ConnectionString);
            odbc.Open();
            FbCommand command = new FbCommand(sql, odbc);
            // Firebird parameters are bound by name, so the order of adding does not matter.
            command.Parameters.AddWithValue("@administratiecode", administratiecode);
            command.Parameters.AddWithValue("@beginperiode", beginperiode);
            command.Parameters.AddWithValue("@eindperiode", eindperiode);
            FbDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                // kolom namen
                String gbrreknr = reader["GrootboekNr"].ToString();
                String gbrapomschryving = reader["Omschrijving"].ToString();
                String kp1code = reader["Kostenplaatscode"].ToString();
                String kp1omschrijving = reader["Kostenplaatsomschrijving"].ToString();
                String saldo = reader["Saldo"].ToString();


                #region "Toevoegen DataTwijn"

                int intgbrreknr = 0;
                int.TryParse(gbrreknr, out intgbrreknr);
                decimal dcmsaldo = 0;
                // TryParse uses the current culture; text that does not parse leaves the balance
                // at 0.
                decimal.TryParse(saldo, out dcmsaldo);
                // rond saldo af op 2 decimalen
                dcmsaldo = Math.Round(dcmsaldo, 2);

                // A positive balance goes to debit. Zero or a negative balance goes to credit as
                // an absolute value: −8.25 gives debit 0 and credit 8.25.
                decimal debet = dcmsaldo > 0 ? dcmsaldo : 0;
                decimal credit = dcmsaldo > 0 ? 0 : Math.Abs(dcmsaldo);

                dt.Rows.Add(new Object[] { gbrreknr, gbrapomschryving, kp1code, kp1omschrijving, debet.ToString(), credit.ToString() });
                #endregion
            }

            odbc.Close();

            return dt;
        }

        // Controleert de gegevens in het formulier en geeft null terug als deze 
        // goed zijn; anders wordt een melding teruggegeven.
        public override String Validate()
        {
            // The checks run in order (database, user, password, connection) and only the first
            // failure's message key is returned.
            String resultaat = null;

            if (String.IsNullOrEmpty(resultaat) && String.IsNullOrEmpty(formulier.Database))
            {
                resultaat = "GeenSyntessDatabase";
            }

            if (String.IsNullOrEmpty(resultaat) && String.IsNullOrEmpty(formulier.Gebruikersnaam))
            {
                resultaat = "GeenSyntessGebruiker";
            }

            if (String.IsNullOrEmpty(resultaat) && String.IsNullOrEmpty(formulier.Wachtwoord))
            {
                resultaat = "GeenSyntessWachtwoord";
            }

            if (String.IsNullOrEmpty(resultaat))
            {
                try
                {
                    // Opens and closes a connection only to test the settings. Any exception
                    // becomes the key "GeenSyntessVerbinding" and is not logged.
                    using (FbConnection connection = new FbConnection(ConnectionString))
                    {
                        connection.Open();
                        connection.Close();
                    }
                }
                catch (Exception)
                {
                    resultaat = "GeenSyntessVerbinding";
                }
            }

            return resultaat;
        }
        #endregion

        #region Private Methods
        // Haalt de administraties uit het Syntess Atrium bestand.
        private void GetAdministraties()
        {
            // Clear de collectie
            administraties.Clear();

            try
            {
                // The dictionary is already empty, so a failure part-way leaves only the rows read
                // before it.
                FbConnection odbc = new FbConnection(ConnectionString);
                odbc.Open();
                // Joins each day-book relation to its administration and that administration's
                // relation. Only the first three columns end up in the dictionary.
                String sql = "SELECT tab1.gc_id, tab1.gc_code, tab1.gc_omschrijving, tab3.gc_id, tab3.gc_omschrijving FROM at_dagbrel tab1 JOIN at_adminis tab2 ON tab2.gc_id = tab1.adminis_gc_id JOIN at_relatie tab3 ON tab3.gc_id = tab2.relatie_gc_id ";
                FbCommand command = new FbCommand(sql, odbc);
                FbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // kolom namen
                    String kolgc_id = reader[0].ToString().Trim();
                    String kolgc_code = reader[1].ToString().Trim();
                    String kolgc_omschrijving = reader[2].ToString().Trim();
                    String kolrel_id = reader[3].ToString().Trim();
                    String kolrel_naam = reader[4].ToString().Trim();

                    // Dictionary.Add throws on a repeated gc_id; the catch below turns that into a
                    // DBException like any other failure.
                    administraties.Add(kolgc_id, String.Format("{0} ({1})", kolgc_omschrijving, kolgc_code));
                }

                odbc.Close();
            }
            catch (Exception ex)
            {
                // Any failure is rethrown as a DBException with the key "FoutSyntessInloggen" and
                // only the original message. It propagates out of the settings handler, so
                // AdministratiesChanged is not reached.
                throw new DBException(new Exception(ex.Message), "FoutSyntessInloggen");
            }
        }

        #endregion
    }
}
