/*
 * Links the application to an Oracle EBS general ledger over ODBC: it lists the administrations,
 * which are the values of one chosen flexfield segment, and reads account balances for one of
 * them. The settings form is created lazily by Formulier, and ConnectionString, Validate,
 * GetAdministraties and Inlezen all read from it, so Formulier must have created the form before
 * any of them runs. A settings change validates the input, reloads the administration dictionary
 * and then signals AdministratiesChanged. Segment metadata is fetched once into the
 * OracleEBSRoutines store and bound to two combo boxes, and Inlezen later looks up the user's
 * choices there by name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Forms;
using ObriZa.Oracle;

namespace ObriZa
{
    /// <summary>
    /// Oracle EBS implementatie
    /// </summary>
    public class OracleEBS : PakketKoppelingBase
    {
        /// <summary>
        /// Segmenten
        /// </summary>
        public class Segment
        {
            /// <summary>
            /// Omschrijving
            /// </summary>
            public string Naam { get; set; }
            /// <summary>
            /// Id
            /// </summary>
            public long Id { get; set; }
        }

        // De administraties waarvoor gekoppeld moet worden
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Holds the form instance; it stays null until Formulier first runs and is set back to
        /// null when the form is disposed, so the next access builds a new form.
        /// </summary>
        private FrmOracleEBS formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    // The handlers are attached once per form instance, when it is created.
                    formulier = new FrmOracleEBS();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// Validate returns a message key or null; only when it returns null is the dictionary
        /// reloaded, and only after that is AdministratiesChanged raised, so listeners see the new
        /// list.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validation = Validate();
            if (!string.IsNullOrEmpty(validation))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validation), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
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
                // For example, DSN "X", user "u" and password "p" give "DSN=X;UID=u;PWD=p;".
                return string.Format("DSN={0};UID={1};PWD={2};",
                    formulier.OracleEBSDSN, formulier.Gebruiker, formulier.Wachtwoord);
            }
        }

        /// <summary>
        /// Geselecteerde administratie
        /// </summary>
        private string AdministratieID
        {
            get
            {
                // Maps the displayed name back to its code: with the entry "01" → "Noord (01)", an
                // Administratie of "Noord (01)" gives "01". It returns null when nothing matches,
                // and Inlezen then binds an empty string.
                return ((from admin 
                         in administraties
                         where admin.Value.Equals(Administratie)
                         select admin.Key)).FirstOrDefault();
            }
        }

        /// <summary>
        /// Is inloggen vereist
        /// </summary>
        public override bool? RequieresLogin
        {
            get { return true; }
        }

        /// <summary>
        /// Naam van de administraties
        /// </summary>
        public override List<string> Administraties
        {
            // Returns a new sorted copy of the display names, so callers cannot change the
            // dictionary through it.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        /// <summary>
        /// Naam van het boekhoudpakket
        /// </summary>
        public override string FinancieelPakket
        {
            get { return "Oracle EBS"; }
        }

        public override string PakketID
        {
            get { return "OracleEBS_db"; }
        }

        /// <summary>
        /// Is deze koppeling beschikbaar
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the license list contains the Oracle EBS type or the all-packages
                // type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBORACEBS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Inlezen grootboeksaldi
        /// </summary>
        /// <param name="periode">Tot periode</param>
        /// <param name="jaar">Voor jaar</param>
        /// <returns></returns>
        public override DataTable Inlezen(int periode, int jaar)
        {
            // opsomming    
            DataTable dt = new DataTable();
            // All four columns are strings, so debit and credit are stored as formatted text.
            dt.Columns.AddRange(new System.Data.DataColumn[] { 
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string)) });

            int period = periode;
            // When the requested period equals KlantRelatie.AantalPeriodes.Key, the query uses
            // period 14 instead.
            if (periode == KlantRelatie.AantalPeriodes.Key) period = 14;

            // Both segments are found by the names shown in the combo boxes. The blank and "-"
            // placeholder entries have an empty Segment, so choosing them, or finding no match,
            // returns the table with no rows.
            var segAdm = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);
            var segRek = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentRekeningnummers.Text);

            if ((segAdm != null) && (segRek != null) &&
                !string.IsNullOrEmpty(segAdm.Segment) && !string.IsNullOrEmpty(segRek.Segment))
            {
                // {0} is the administration segment column, {2} the account segment column and {1}
                // the account value set used for descriptions. Account types A, L and O add up all
                // earlier years plus the current year up to the period, while other types count
                // only the current year up to the period. Accounts equal to the ledger's retained
                // earnings account are left out. The inner join on LANGUAGE 'NL' drops accounts
                // that have no Dutch description.
                string sql = string.Format("SELECT t2.{2}, t6.DESCRIPTION, SUM(NVL(t1.ACCOUNTED_DR, 0) - NVL(t1.ACCOUNTED_CR, 0)) " +
                                           "FROM APPS.GL_JE_LINES t1 " +
                                           "JOIN APPS.GL_CODE_COMBINATIONS t2 ON t2.CODE_COMBINATION_ID = t1.CODE_COMBINATION_ID " +
                                           "JOIN APPS.GL_LEDGERS t3 ON t3.LEDGER_ID = t1.LEDGER_ID " +
                                           "JOIN APPS.GL_PERIODS t4 ON t4.PERIOD_SET_NAME = t3.PERIOD_SET_NAME AND t4.PERIOD_NAME = t1.PERIOD_NAME " +
                                           "JOIN APPS.FND_FLEX_VALUES t5 ON t5.FLEX_VALUE_SET_ID = {1} AND t5.FLEX_VALUE = t2.{2} " +
                                           "JOIN APPS.FND_FLEX_VALUES_TL t6 ON t6.FLEX_VALUE_ID = t5.FLEX_VALUE_ID AND t6.LANGUAGE = 'NL' " +
                                           "JOIN APPS.GL_CODE_COMBINATIONS t7 ON t7.CODE_COMBINATION_ID = t3.RET_EARN_CODE_COMBINATION_ID " +
                                           "WHERE (((t2.ACCOUNT_TYPE = 'A' OR t2.ACCOUNT_TYPE = 'L' OR t2.ACCOUNT_TYPE = 'O') AND t4.PERIOD_YEAR < {3}) OR " +
                                                 "(t4.PERIOD_YEAR = {3} AND t4.PERIOD_NUM <= {4})) AND " +
                                           "t2.{0} = ? AND " +
                                           "t2.{2} <> t7.{2} " +
                                           "GROUP BY t2.{2}, t6.DESCRIPTION " +
                                           "ORDER BY t2.{2}", segAdm.Segment, segRek.Id, segRek.Segment, jaar, period);

                using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                {
                    conn.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    conn.Open();
                    OdbcCommand cd = new OdbcCommand(sql, conn);
                    cd.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                    // ODBC binds parameters by position, so this value fills the single '?' in the
                    // WHERE clause.
                    cd.Parameters.AddWithValue("@administratie", (object)AdministratieID ?? string.Empty);
                    OdbcDataReader dr = cd.ExecuteReader();
                    while (dr.Read())
                    {
                        string rekeningnummer = dr[0].ToString().Trim();
                        string omschrijving = dr[1].ToString().Trim();
                        decimal saldo = 0;
                        string s = dr[2].ToString().Trim();
                        // If parsing fails, saldo becomes 0 and the row is skipped below.
                        decimal.TryParse(s, out saldo);
                        saldo = Math.Round(saldo, 2);
                        // A positive balance goes to Debet and a negative one to Credit as its
                        // absolute value. For example, 125.456 rounds to 125.46 and gives Debet
                        // "125.46" and Credit "0"; -40 gives Debet "0" and Credit "40".
                        var sald = (saldo > 0 ? saldo.ToString() : "0");
                        var cred = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                        // Balances that round to zero, such as 0.004, produce no row.
                        if (saldo != 0)
                        {
                            dt.Rows.Add(rekeningnummer,
                                        omschrijving,
                                        sald,
                                        cred);
                        }
                    }
                }
            }
            return dt;
        }

        /// <summary>
        /// Valideren of de gegevens juist zijn
        /// </summary>
        /// <returns>Fout melding, leeg betekend geen foutmelding</returns>
        public override string Validate()
        {
            string resultaat = null;

            // Only the DSN is checked; the returned key is translated by the caller through
            // Taalmodule.
            if (string.IsNullOrEmpty(resultaat) && 
                string.IsNullOrEmpty(formulier.OracleEBSDSN))
            {
                resultaat = "GeenOracleEBSServer";
            }
            return resultaat;
        }

        /// <summary>
        /// Ophalen administraties, en segmenten.
        /// </summary>
        private void GetAdministraties()
        {
            // Cleared first, so an early return or a failure below leaves the dictionary empty or
            // partly filled.
            administraties.Clear();

            // sectie
            var segmenten = OracleEBSRoutines.Opvragen_Segmenten();
            // The database is queried, and the combo boxes rebound, only while the stored segment
            // list is empty; later calls reuse the stored list.
            if (segmenten.Count == 0) // nog ophalen:
            {
                // Lists the segments of enabled GL flexfield structures; the loop below reads the
                // segment name (index 2), its column name (index 3) and its value set id (index
                // 4).
                string sql = "SELECT ST.ID_FLEX_STRUCTURE_CODE " +
                                   ",SG.ID_FLEX_NUM " +
                                   ",SG.SEGMENT_NAME " +
                                   ",SG.APPLICATION_COLUMN_NAME " +
                                   ",SG.FLEX_VALUE_SET_ID " +
                                   ",SG1.APPLICATION_COLUMN_NAME " +
                             "FROM APPLSYS.FND_ID_FLEX_STRUCTURES ST " +
                             "INNER JOIN APPLSYS.FND_ID_FLEX_SEGMENTS SG " +
                                "ON ST.APPLICATION_ID = SG.APPLICATION_ID " +
                                   "AND ST.ID_FLEX_CODE = SG.ID_FLEX_CODE " +
                                   "AND ST.ID_FLEX_NUM = SG.ID_FLEX_NUM " +
                             "INNER JOIN APPLSYS.FND_FLEX_VALUE_SETS VS " +
                                "ON SG.FLEX_VALUE_SET_ID = VS.FLEX_VALUE_SET_ID " +
                             "LEFT OUTER JOIN APPLSYS.FND_ID_FLEX_SEGMENTS SG1 " +
                                "ON VS.PARENT_FLEX_VALUE_SET_ID = SG1.FLEX_VALUE_SET_ID " +
                                   "AND SG.ID_FLEX_NUM = SG1.ID_FLEX_NUM " +
                                   "AND SG.APPLICATION_ID = SG1.APPLICATION_ID " +
                                   "AND SG.ID_FLEX_CODE = SG1.ID_FLEX_CODE " +
                             "WHERE ST.APPLICATION_ID = 101 AND ST.ID_FLEX_CODE = 'GL#' " +
                                   "AND ST.ENABLED_FLAG = 'Y'";
                try
                {
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        OdbcCommand cd = new OdbcCommand(sql, conn);
                        OdbcDataReader dr = cd.ExecuteReader();
                        // Two placeholder entries with an empty Segment and Id 0 come before the
                        // database rows, giving the combo boxes a blank choice and a "-" choice.
                        segmenten.Add(new OracleEBSSegment() { Naam = "", Segment = "", Id = 0 });
                        segmenten.Add(new OracleEBSSegment() { Naam = "-", Segment = "", Id = 0 });
                        while (dr.Read())
                        {
                            segmenten.Add(new OracleEBSSegment() { Naam = dr[2].ToString()
                                                                 , Segment = dr[3].ToString()
                                                                 , Id = long.Parse(dr[4].ToString())});
                        }
                        dr.Close();
                    
                        // Opslaan:
                        OracleEBSRoutines.Opslaan_Segmenten(segmenten);
                    }

                    // Both combo boxes show the segment names and use the value set id as the
                    // value; the selection is cleared so the user has to pick both segments.
                    formulier.SegmentAdministraties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentAdministraties.DisplayMember = "Naam";
                    formulier.SegmentAdministraties.ValueMember = "Id";
                    formulier.SegmentAdministraties.SelectedIndex = -1;


                    formulier.SegmentRekeningnummers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentRekeningnummers.DisplayMember = "Naam";
                    formulier.SegmentRekeningnummers.ValueMember = "Id";
                    formulier.SegmentRekeningnummers.SelectedIndex = -1;
                }
                catch (Exception ex)
                {
                    // The error is logged and shown with the translated message; execution still
                    // goes on to the administration step.
                    Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                    MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "GeenOracleVerbinding") + " " + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }

            // administraties:
            if ((string.IsNullOrEmpty(formulier.SegmentAdministraties.Text)) || (string.IsNullOrEmpty(formulier.SegmentRekeningnummers.Text)))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "SegmentenVerplicht"), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            try
            {
                var segm = OracleEBSRoutines.Opvragen_Segmenten();
                var segAdm = segm.FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);

                if (segAdm != null)
                {
                    // Reads every value in the chosen administration segment's value set. The left
                    // join keeps values that have no Dutch description, and their name is then
                    // empty.
                    string sql = string.Format("SELECT t2.FLEX_VALUE, t3.DESCRIPTION FROM APPLSYS.FND_FLEX_VALUE_SETS t1 " +
                                               "JOIN APPLSYS.FND_FLEX_VALUES t2 ON t2.FLEX_VALUE_SET_ID = t1.FLEX_VALUE_SET_ID " +
                                               "LEFT JOIN APPLSYS.FND_FLEX_VALUES_TL t3 ON t3.FLEX_VALUE_ID = t2.FLEX_VALUE_ID AND t3.LANGUAGE = 'NL' " +
                                               "WHERE t1.FLEX_VALUE_SET_ID = {0}", segAdm.Id);
                
                    using (OdbcConnection conn = new OdbcConnection(ConnectionString))
                    {
                        conn.Open();
                        // Toevoegen administraties
                        OdbcCommand cd = new OdbcCommand(sql, conn);
                        OdbcDataReader dr = cd.ExecuteReader();
                        while (dr.Read())
                        {
                            string administratie = dr[0].ToString().Trim();
                            string naam = dr[1].ToString().Trim();
                            // For duplicate codes the first occurrence is kept; the display text
                            // is the description followed by the code in brackets, for example
                            // "Noord (01)".
                            if (!administraties.ContainsKey(administratie))
                            {
                                administraties.Add(administratie, string.Format("{0} ({1})", naam, administratie));
                            }
                        }
                        dr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Entries added before the failure stay in the dictionary.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "GeenOracleVerbinding") + " " + ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
