/*
 * Reads general-ledger balances per account, cost centre, cost carrier and location from an Oracle
 * EBS database over ODBC and returns them as debit/credit rows for a chosen year and period. A
 * settings form, created on demand, supplies the DSN, credentials and the names of the flexfield
 * segments to use. When settings change, they are validated, three segment names are saved per
 * customer relation, and the list of administrations is rebuilt. GetAdministraties fetches the
 * segment definitions into a shared cache on first use and fills the administraties dictionary,
 * which Administraties and AdministratieID read. Inlezen matches the chosen segment names against
 * that cache, runs one aggregate query and formats each non-zero balance through the customer's
 * format templates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.Oracle;
using ObriZa.Forms;
using BelvaRix;
using System.Data.Odbc;

namespace ObriZa
{
    /// <summary>
    /// Inlezen, Validate, GetAdministraties and ConnectionString all read formulier without a null
    /// check, so Formulier must have been read first to create the form.
    /// </summary>
    public class OracleEBS_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Null until Formulier is first read, and set back to null when the form is disposed, so
        /// the next read builds and wires a fresh form.
        /// </summary>
        private FrmOracleEBS_Kostenplaatsen formulier;
        /// <summary>
        /// Maps each administration flex value to its display text "name (value)"; only
        /// GetAdministraties fills it, and it clears the dictionary first.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmOracleEBS_Kostenplaatsen();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // Only these three segment boxes are restored from the customer relation's
                    // stored settings; the administration and account segment boxes are not set
                    // here.
                    formulier.SegmentKostenplaatsen.Text = SettingsDBKoppeling
                        .Opvragen_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentKostenplaatsen");
                    formulier.SegmentKostendragers.Text = SettingsDBKoppeling
                        .Opvragen_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentKostendragers");
                    formulier.SegmentLocaties.Text = SettingsDBKoppeling
                        .Opvragen_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentLocaties");
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A non-null status is a message key for Taalmodule; when validation fails the message
            // is shown and nothing is saved or reloaded.
            var status = Validate();
            if (!string.IsNullOrEmpty(status))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, status),
                                string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            SettingsDBKoppeling.Opslaan_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentKostenplaatsen",
                                                               formulier.SegmentKostenplaatsen.Text);
            SettingsDBKoppeling.Opslaan_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentKostendragers",
                                                               formulier.SegmentKostendragers.Text);
            SettingsDBKoppeling.Opslaan_KlantrelatieInstelling(KlantRelatie, "OracleEBSSegmentLocaties",
                                                               formulier.SegmentLocaties.Text);

            // The administrations are rebuilt after the settings are saved, and
            // AdministratiesChanged is called only once the dictionary holds the new values.
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Reads the form's current DSN, user and password on every call, so edits take
                // effect on the next connection; it throws if formulier is null.
                return "DSN=" + formulier.OracleEBSDSN + ";" + "UID=" + formulier.Gebruiker + ";" + "PWD=" + formulier.Wachtwoord + ";";
            }
        }

        // Administratie ID uit verzameling administraties halen die op basis van geselecteerde administratie uniek is
        private string AdministratieID
        {
            get
            {
                // Reverse lookup from display text to key: with entry "01" → "Sales (01)" and
                // Administratie "Sales (01)", it returns "01". The value contains the key, so at
                // most one entry can match. It is null when nothing matches, for example before
                // GetAdministraties has run.
                return administraties.Where(admin => admin.Value.Equals(Administratie))
                                     .Select(admin => admin.Key)
                                     .FirstOrDefault();
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return true;
            }
        }

        public override List<String> Administraties
        {
            get
            {
                // The list is sorted by display text, so its order follows the names and not the
                // flex values.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Oracle EBS";
            }
        }

        public override string PakketID
        {
            get
            {
                // The same string is the module key under which Taalmodule looks up this package's
                // messages.
                return "OracleEBS_db";
            }
        }

        public override bool Beschikbaar
        {
            get
            {
                // Available with either the Oracle EBS database licence or the licence that covers
                // all packages.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBORACEBS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        #region Methoden

        /// <summary>
        /// Returns an empty table with the six columns when a segment cannot be resolved; otherwise
        /// it adds one row per non-zero grouped balance. Amounts are stored as strings, just like
        /// the codes.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(new[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)),
                                               new DataColumn("Kostenplaatscode", typeof(string)), new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                               new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // Hoogste period bepalen
            var period = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, it is raised to 14, so the
            // filter PERIOD_NUM <= 14 takes in every period numbered up to 14 in that year; any
            // other periode is used as given.
            if (period == KlantRelatie.AantalPeriodes.Key) period = 14;

            // Each segment is found by name in the cached list. A name that is not in the list
            // gives null and leads to the empty result.
            var administratieSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);
            var rekeningSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentRekeningnummers.Text);
            var kostenplaatsSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentKostenplaatsen.Text);
            var kostendragerSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentKostendragers.Text);
            var locatieSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentLocaties.Text);

            // An empty location is handled like "-"; a location that is not found gives an
            // empty result.
            if (administratieSegment != null && rekeningSegment != null &&
                kostenplaatsSegment != null && kostendragerSegment != null && locatieSegment != null &&
                !string.IsNullOrEmpty(administratieSegment.Segment) && !string.IsNullOrEmpty(rekeningSegment.Segment))
            {
                // The "-" placeholder has an empty Segment and Id 0, which would put "t2." and
                // value set 0 into the SQL. Using the administration segment instead makes the
                // join match on the row's own administration value, and the codes are blanked when
                // the row is formatted.
                if (formulier.SegmentKostenplaatsen.Text == "-") kostenplaatsSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);
                if (formulier.SegmentKostendragers.Text == "-") kostendragerSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);
                // The location segment gets the same substitution when it is empty or "-".
                if (string.IsNullOrEmpty(formulier.SegmentLocaties.Text) || formulier.SegmentLocaties.Text == "-") locatieSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);

                // Sums debit minus credit, with NULL treated as 0, per account, cost centre, cost
                // carrier and location, each joined to its 'NL' description; the inner joins drop
                // any combination without such a description. Account types A, L and O include all
                // earlier years plus this year up to period; other types include only this year up
                // to period. Lines whose account equals the ledger's retained-earnings account are
                // excluded. The administration is bound through the ? placeholder.
                var strSQL =
                    String.Format(
                        "SELECT t2.{2}, t6.DESCRIPTION, t2.{4}, t11.DESCRIPTION, t2.{6}, t21.DESCRIPTION, t2.{11}, t23.DESCRIPTION, SUM(NVL(t1.ACCOUNTED_DR, 0) - NVL(t1.ACCOUNTED_CR, 0))  " +
                        "FROM APPS.GL_JE_LINES t1  " +
                        "JOIN APPS.GL_CODE_COMBINATIONS t2 ON t2.CODE_COMBINATION_ID = t1.CODE_COMBINATION_ID  " +
                        "JOIN APPS.GL_LEDGERS t3 ON t3.LEDGER_ID = t1.LEDGER_ID  " +
                        "JOIN APPS.GL_PERIODS t4 ON t4.PERIOD_SET_NAME = t3.PERIOD_SET_NAME AND t4.PERIOD_NAME = t1.PERIOD_NAME  " +
                        "JOIN APPS.FND_FLEX_VALUES t5 ON t5.FLEX_VALUE_SET_ID = {1} AND t5.FLEX_VALUE = t2.{2}  " +   // Rekening
                        "JOIN APPS.FND_FLEX_VALUES_TL t6 ON t6.FLEX_VALUE_ID = t5.FLEX_VALUE_ID AND t6.LANGUAGE = 'NL'  " +
                        "JOIN APPS.GL_CODE_COMBINATIONS t7 ON t7.CODE_COMBINATION_ID = t3.RET_EARN_CODE_COMBINATION_ID  " +
                        "JOIN APPS.FND_FLEX_VALUES t10 ON t10.FLEX_VALUE_SET_ID = {3} AND t10.FLEX_VALUE = t2.{4}  " + // Kostenplaats
                        "JOIN APPS.FND_FLEX_VALUES_TL t11 ON t11.FLEX_VALUE_ID = t10.FLEX_VALUE_ID AND t11.LANGUAGE = 'NL'  " +
                        "JOIN APPS.FND_FLEX_VALUES t20 ON t20.FLEX_VALUE_SET_ID = {5} AND t20.FLEX_VALUE = t2.{6}  " + // Kostendrager
                        "JOIN APPS.FND_FLEX_VALUES_TL t21 ON t21.FLEX_VALUE_ID = t20.FLEX_VALUE_ID AND t21.LANGUAGE = 'NL'  " +
                        "JOIN APPS.FND_FLEX_VALUES t22 ON t22.FLEX_VALUE_SET_ID = {10} AND t22.FLEX_VALUE = t2.{11}  " + // Locatie
                        "JOIN APPS.FND_FLEX_VALUES_TL t23 ON t23.FLEX_VALUE_ID = t22.FLEX_VALUE_ID AND t23.LANGUAGE = 'NL'  " +
                        "WHERE (((t2.ACCOUNT_TYPE = 'A' OR t2.ACCOUNT_TYPE = 'L' OR t2.ACCOUNT_TYPE = 'O') " +
                        "AND t4.PERIOD_YEAR < {8}) " +
                        "    OR (t4.PERIOD_YEAR = {8} AND t4.PERIOD_NUM <= {9})) " +
                        "AND t2.{0} = ? " +
                        "AND t2.{2} <> t7.{2} " +
                        "GROUP BY t2.{2}, t6.DESCRIPTION, t2.{4}, t11.DESCRIPTION, t2.{6}, t21.DESCRIPTION, t2.{11}, t23.DESCRIPTION  " +
                        "ORDER BY t2.{2}, t2.{4}, t2.{6}",
                        administratieSegment.Segment, rekeningSegment.Id, rekeningSegment.Segment, kostenplaatsSegment.Id,
                        kostenplaatsSegment.Segment, kostendragerSegment.Id, kostendragerSegment.Segment, AdministratieID, jaar, period,
                        locatieSegment.Id, locatieSegment.Segment);

                using (var connection = new OdbcConnection(ConnectionString))
                {
                    // Both timeouts come from global settings and are not per customer.
                    connection.ConnectionTimeout = SettingsDBKoppeling.ODBCConnectionTimeout;
                    connection.Open();

                    using (var command = new OdbcCommand(strSQL, connection))
                    {
                        command.CommandTimeout = SettingsDBKoppeling.ODBCCommandTimeout;
                        // ODBC binds parameters by position to the single ?, so the name is not
                        // used. A null AdministratieID is sent as an empty string.
                        command.Parameters.AddWithValue("@administratie", AdministratieID ?? string.Empty);

                        using (var reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Tijdelijke opmaakgegevens toevoegen
                                var mgLijst = new List<Opmaakgegeven>();

                                // Codes a to h are the tokens the format templates work with: a/b
                                // are the account value and description, c/d the cost centre, e/f
                                // the cost carrier and g/h the location.
                                mgLijst.Add(new Opmaakgegeven { Code = "a", Waarde = reader[0].ToString().Trim() });
                                mgLijst.Add(new Opmaakgegeven { Code = "b", Waarde = reader[1].ToString().Trim() });
                                // With "-" chosen, columns 2 and 3 hold the substituted
                                // administration value, so they are blanked instead of shown; the
                                // same applies to e/f below.
                                mgLijst.Add(new Opmaakgegeven { Code = "c", Waarde = (formulier.SegmentKostenplaatsen.Text == "-" ? "" : reader[2].ToString().Trim()) });
                                mgLijst.Add(new Opmaakgegeven { Code = "d", Waarde = (formulier.SegmentKostenplaatsen.Text == "-" ? "" : reader[3].ToString().Trim()) });
                                mgLijst.Add(new Opmaakgegeven { Code = "e", Waarde = (formulier.SegmentKostendragers.Text == "-" ? "" : reader[4].ToString().Trim()) });
                                mgLijst.Add(new Opmaakgegeven { Code = "f", Waarde = (formulier.SegmentKostendragers.Text == "-" ? "" : reader[5].ToString().Trim()) });
                                // A location value of "000" counts as no location, so g and h stay
                                // empty even when a location segment is chosen.
                                if (reader[6].ToString().Trim() != "000")
                                {
                                    // Locatie opmaakgegeven
                                    mgLijst.Add(new Opmaakgegeven { Code = "g", Waarde = (string.IsNullOrEmpty(formulier.SegmentLocaties.Text) || formulier.SegmentLocaties.Text == "-" ? "" : reader[6].ToString().Trim()) });
                                    mgLijst.Add(new Opmaakgegeven { Code = "h", Waarde = (string.IsNullOrEmpty(formulier.SegmentLocaties.Text) || formulier.SegmentLocaties.Text == "-" ? "" : reader[7].ToString().Trim()) });
                                }
                                    else
                                {
                                    mgLijst.Add(new Opmaakgegeven { Code = "g", Waarde = "" });
                                    mgLijst.Add(new Opmaakgegeven { Code = "h", Waarde = "" });
                                }

                                // Waarden opmaken
                                var rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, mgLijst);
                                // Each output field comes from its own template on KlantRelatie,
                                // applied to the same token list.
                                var rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, mgLijst);
                                var kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, mgLijst);
                                var kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, mgLijst);

                                // Spitsen naar debet of credit
                                var saldo = 0M;
                                var omzetString = reader[8].ToString().Trim();
                                // If parsing fails, saldo stays 0 and the row is skipped below.
                                decimal.TryParse(omzetString, out saldo);
                                // Math.Round rounds half to even here: -12.345 becomes -12.34,
                                // which gives debet "0" and credit "12.34". A sum of 0.004 rounds
                                // to 0 and is dropped.
                                saldo = Math.Round(saldo, 2);
                                string debet = saldo > 0 ? saldo.ToString() : "0";
                                string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                                // Datarij toevoegen
                                if (saldo != 0)
                                    dataTable.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                            }
                        }
                    }
                }
            }

            // The table is empty when the segment check above failed.
            return dataTable;
        }

        #endregion

        #region Controle

        /// <summary>
        /// Only the DSN is checked: the method returns the message key GeenOracleEBSServer when the
        /// DSN is empty and null otherwise.
        /// </summary>
        public override string Validate()
        {
            string status = null;

            if (string.IsNullOrEmpty(status) && string.IsNullOrEmpty(formulier.OracleEBSDSN))
            {
                status = "GeenOracleEBSServer";
            }

            return status;
        }

        #endregion

        #region Overige methoden

        private void GetAdministraties()
        {
            administraties.Clear();

            // Segment definitions are queried only when the cached list is empty. Later calls
            // reuse the cache and leave the combo box bindings as they are.
            var segments = OracleEBSRoutines.Opvragen_Segmenten();
            if (segments.Count == 0)
            {
                // Segmenten bepalen
                var strSQL = "SELECT ST.ID_FLEX_STRUCTURE_CODE ," +
                             "SG.ID_FLEX_NUM ," +
                             "SG.SEGMENT_NAME ," +
                             "SG.APPLICATION_COLUMN_NAME ," +
                             "SG.FLEX_VALUE_SET_ID ," +
                             "SG1.APPLICATION_COLUMN_NAME " +
                             "FROM APPLSYS.FND_ID_FLEX_STRUCTURES ST " +
                             "   INNER JOIN APPLSYS.FND_ID_FLEX_SEGMENTS SG " +
                             "       ON ST.APPLICATION_ID = SG.APPLICATION_ID " +
                             "      AND ST.ID_FLEX_CODE = SG.ID_FLEX_CODE " +
                             "      AND ST.ID_FLEX_NUM = SG.ID_FLEX_NUM " +
                             "   INNER JOIN APPLSYS.FND_FLEX_VALUE_SETS VS " +
                             "       ON SG.FLEX_VALUE_SET_ID = VS.FLEX_VALUE_SET_ID " +
                             "    LEFT OUTER JOIN APPLSYS.FND_ID_FLEX_SEGMENTS SG1 " +
                             "       ON VS.PARENT_FLEX_VALUE_SET_ID = SG1.FLEX_VALUE_SET_ID " +
                             "      AND SG.ID_FLEX_NUM = SG1.ID_FLEX_NUM " +
                             "      AND SG.APPLICATION_ID = SG1.APPLICATION_ID " +
                             "      AND SG.ID_FLEX_CODE = SG1.ID_FLEX_CODE " +
                             "WHERE ST.APPLICATION_ID = 101 " +
                             "  AND ST.ID_FLEX_CODE = 'GL#' " +
                             "  AND ST.ENABLED_FLAG = 'Y'";

                try
                {
                    using (var connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();

                        using (var command = new OdbcCommand(strSQL, connection))
                        {
                            var reader = command.ExecuteReader();
                            // Two placeholders come first: "" means not chosen and fails the
                            // required check below, while "-" means not used. Both have an empty
                            // Segment and Id 0, which Inlezen replaces before building SQL.
                            segments.Add(new OracleEBSSegment { Naam = "", Segment = "", Id = 0 });
                            segments.Add(new OracleEBSSegment { Naam = "-", Segment = "", Id = 0 });

                            while (reader.Read())
                            {
                                // Segment is the column name used as t2.<column> in
                                // GL_CODE_COMBINATIONS, and Id is the value set used for values
                                // and descriptions. Int64.Parse throws on a non-numeric id, which
                                // the catch below reports.
                                segments.Add(new OracleEBSSegment
                                    {
                                        Naam = reader[2].ToString(),
                                        Segment = reader[3].ToString(),
                                        Id = Int64.Parse(reader[4].ToString())
                                    });
                            }

                            reader.Close();
                        }
                    }

                    OracleEBSRoutines.Opslaan_Segmenten(segments);
                    // Each of the five boxes is bound to the stored list and left with no selected
                    // item (index -1).
                    formulier.SegmentAdministraties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentAdministraties.DisplayMember = "Naam";
                    formulier.SegmentAdministraties.ValueMember = "Id";
                    formulier.SegmentAdministraties.SelectedIndex = -1;
                    formulier.SegmentRekeningnummers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentRekeningnummers.DisplayMember = "Naam";
                    formulier.SegmentRekeningnummers.ValueMember = "Id";
                    formulier.SegmentRekeningnummers.SelectedIndex = -1;
                    formulier.SegmentKostenplaatsen.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentKostenplaatsen.DisplayMember = "Naam";
                    formulier.SegmentKostenplaatsen.ValueMember = "Id";
                    formulier.SegmentKostenplaatsen.SelectedIndex = -1;

                    formulier.SegmentKostendragers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentKostendragers.DisplayMember = "Naam";
                    formulier.SegmentKostendragers.ValueMember = "Id";
                    formulier.SegmentKostendragers.SelectedIndex = -1;

                    formulier.SegmentLocaties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
                    formulier.SegmentLocaties.DisplayMember = "Naam";
                    formulier.SegmentLocaties.ValueMember = "Id";
                    formulier.SegmentLocaties.SelectedIndex = -1;
                }
                catch (Exception ex)
                {
                    // After a failure here, execution continues to the required-segment check and
                    // the administration query.
                    Logger.Write(ex);
                    MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "GeenOracleVerbinding") + " " + ex.Message,
                                    string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // Location is optional, but the other four segments must have text; the "" placeholder
            // counts as missing, while "-" passes.
            if (string.IsNullOrEmpty(formulier.SegmentAdministraties.Text) ||
                string.IsNullOrEmpty(formulier.SegmentRekeningnummers.Text) ||
                string.IsNullOrEmpty(formulier.SegmentKostenplaatsen.Text) ||
                string.IsNullOrEmpty(formulier.SegmentKostendragers.Text))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "SegmentenVerplicht"),
                                string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            try
            {
                // Administraties bepalen
                var administratieSegment = OracleEBSRoutines.Opvragen_Segmenten().FirstOrDefault(x => x.Naam == formulier.SegmentAdministraties.Text);
                if (administratieSegment != null)
                {
                    // Administraties ophalen
                    var strSQL =
                        String.Format("SELECT t2.FLEX_VALUE, t3.DESCRIPTION FROM APPLSYS.FND_FLEX_VALUE_SETS t1 " +
                                      "JOIN APPLSYS.FND_FLEX_VALUES t2 ON t2.FLEX_VALUE_SET_ID = t1.FLEX_VALUE_SET_ID " +
                                      "LEFT JOIN APPLSYS.FND_FLEX_VALUES_TL t3 ON t3.FLEX_VALUE_ID = t2.FLEX_VALUE_ID AND t3.LANGUAGE = 'NL' " +
                                      "WHERE t1.FLEX_VALUE_SET_ID = {0}", administratieSegment.Id);

                    using (var connection = new OdbcConnection(ConnectionString))
                    {
                        connection.Open();

                        using (var command = new OdbcCommand(strSQL, connection))
                        {
                            var reader = command.ExecuteReader();

                            while (reader.Read())
                            {
                                var administratieID = reader[0].ToString().Trim();
                                var administratieNaam = reader[1].ToString().Trim();

                                // When a flex value appears more than once, only the first row is
                                // kept.
                                if (administraties.ContainsKey(administratieID))
                                    continue;
                                // Display text is "name (value)", for example "Sales (01)";
                                // AdministratieID maps it back to "01".
                                administraties.Add(administratieID, string.Format("{0} ({1})", administratieNaam, administratieID));
                            }

                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and shown together with the exception message; any entries
                // added before the failure stay in the dictionary.
                Logger.Write(ex);
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, "GeenOracleVerbinding") + " " + ex.Message,
                                string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        #endregion

        #region Classes

        public class Segment
        {
            public string Naam { get; set; }
            public long Id { get; set; }
        }

        #endregion
    }
}
