/*
 * Reads summed amounts per grbknr and kplnr from an ODBC data source and returns them as a
 * DataTable with separate Debet and Credit columns. Formulier creates the settings form lazily.
 * When the form reports changed settings, the DSN is validated and the administraties dictionary
 * is refilled from asdivi. Administraties exposes that dictionary's sorted keys, and Inlezen looks
 * the selected Administratie up in it to filter its query, so settings must have been applied
 * before reading. ConnectionString and Validate read the form directly, so Formulier must be
 * accessed first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Linq;
using ValbeVel;
using ObriZa.Forms;
using Taalmodule = ValbeVel.Taalmodule;

namespace ObriZa
{
    public class Unas_Kostenplaats : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Maps the display text "asdivn - oms" to the bare asdivn value. Keys are shown for
        /// selection, and values are bound into the Inlezen query.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Null until Formulier is first read, and null again after the form is disposed.
        /// </summary>
        private FrmUnas formulier;

        #region overriden methods

        /// <summary>
        /// Builds the form on first access, hooks its events and seeds UnasDSN from the stored
        /// settings. Later reads return the same instance until it is disposed.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnas();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    formulier.UnasDSN = SettingsDBKoppeling.UnasDSN;
                }
                return formulier;
            }
        }

        /// <summary>
        /// On an error code from Validate, shows the localized message for that code. Otherwise it
        /// reloads the administraties before calling AdministratiesChanged, so that call works with
        /// the new list.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string code = Validate();
            if (!string.IsNullOrEmpty(code))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, code), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error,
                            MessageBoxDefaultButton.Button1, (MessageBoxOptions)0);
            }
            else
            {
                GetAdministraties();
                AdministratiesChanged();
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next Formulier read build a fresh form instead of
            // returning the disposed one.
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                // Built from the live form values, so it dereferences formulier and fails if the
                // form has not been created.
                return "DSN=" + formulier.UnasDSN + ";" +
                       "UID=" + formulier.Gebruiker + ";" +
                       "PWD=" + formulier.Wachtwoord + ";";
            }
        }
        public override bool Beschikbaar
        {
            get
            {
                // True only when the licence list contains DBUNAS or DBALLES.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBUNAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get { return null; }
        }

        public override List<string> Administraties
        {
            get
            {
                // A sorted copy of the display keys, ordered by the default string comparison
                // rather than by asdivn.
                return administraties.Keys.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Unas"; }
        }

        public override string PakketID
        {
            get { return "Unas_db"; }
        }

        /// <summary>
        /// Returns one row per grbknr and kplnr combination whose rounded sum is non-zero. jaar and
        /// periode are formatted into the SQL text, while the administratie value is passed as a
        /// parameter.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable resultaat = new DataTable();
            resultaat.Columns.AddRange(new[]
            {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Kostenplaatscode", typeof (string)),
                new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))
            });

            // {1} is the period, and the sum is beginb plus astdNN minus astcNN for every NN up to
            // it. For periode 3 that is beginb + (astd01-astc01) + (astd02-astc02) +
            // (astd03-astc03). Periode 0 gives beginb alone, and 13 includes every column. The
            // LEFT join keeps rows without a kstpls match and leaves kstpl null.
            const string strQueryFormat = "SELECT askpdj.grbknr, " +
                                          "       grootb.oms, " +
                                          "       askpdj.kplnr, " +
                                          "       kstpls.kstpl, " +
                                          "       SUM( askpdj.beginb " +
                                          "         + CASE WHEN {1} >= 1 THEN askpdj.astd01 - askpdj.astc01 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 2 THEN askpdj.astd02 - askpdj.astc02 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 3 THEN askpdj.astd03 - askpdj.astc03 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 4 THEN askpdj.astd04 - askpdj.astc04 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 5 THEN askpdj.astd05 - askpdj.astc05 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 6 THEN askpdj.astd06 - askpdj.astc06 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 7 THEN askpdj.astd07 - askpdj.astc07 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 8 THEN askpdj.astd08 - askpdj.astc08 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 9 THEN askpdj.astd09 - askpdj.astc09 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 10 THEN askpdj.astd10 - askpdj.astc10 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 11 THEN askpdj.astd11 - askpdj.astc11 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 12 THEN askpdj.astd12 - askpdj.astc12 ELSE 0 END " +
                                          "         + CASE WHEN {1} >= 13 THEN askpdj.astd13 - askpdj.astc13 ELSE 0 END " +
                                          "       ) " +
                                          "FROM askpdj " +
                                          "INNER JOIN grootb ON askpdj.grbknr = grootb.grbknr " +
                                          "LEFT OUTER JOIN kstpls ON askpdj.kplnr  = kstpls.kplnr " +
                                          "WHERE askpdj.asdivk = ? AND " +
                                          "      askpdj.asjaar = '{0}' " +
                                          "GROUP BY askpdj.asdivk, askpdj.grbknr, askpdj.asjaar, grootb.oms, askpdj.kplnr, kstpls.kstpl";

            // Argument order matters here: jaar fills {0} in the WHERE clause, and periode fills
            // {1} in the CASE tests.
            string strQuery = string.Format(strQueryFormat, jaar, periode);
            using (OdbcConnection con = new OdbcConnection(ConnectionString))
            {
                con.Open();
                OdbcCommand sqlCmd = new OdbcCommand(strQuery, con);
                // ODBC binds ? placeholders by position, so the parameter name plays no part. The
                // indexer throws KeyNotFoundException if Administratie is not a key loaded by
                // GetAdministraties.
                sqlCmd.Parameters.AddWithValue("@asdivk", administraties[this.Administratie]);
                OdbcDataReader reader = sqlCmd.ExecuteReader();

                while (reader.Read())
                {
                    string grbknr = reader[0].ToString().Trim();
                    string grootbomschrijving = reader[1].ToString().Trim();
                    string kpl = reader[2].ToString().Trim();
                    // A DBNull from the outer join becomes an empty string through ToString.
                    string kplomschrijving = reader[3].ToString().Trim();

                    // Each output text comes from the matching KlantRelatie format setting applied
                    // to the same four raw values. The last two arguments are always empty here.
                    string strRekeningnummer = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, grbknr, grootbomschrijving, kpl, kplomschrijving, string.Empty, string.Empty);
                    string strRekeningomschr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, grbknr, grootbomschrijving, kpl, kplomschrijving, string.Empty, string.Empty);
                    string strKpl = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, grbknr, grootbomschrijving, kpl, kplomschrijving, string.Empty, string.Empty);
                    string strKplomschrijving = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, grbknr, grootbomschrijving, kpl, kplomschrijving, string.Empty, string.Empty);

                    Decimal saldo = 0;
                    String strBedrag = reader[4].ToString().Trim();

                    // An amount that does not parse under the current culture leaves saldo at 0,
                    // so its row is dropped below.
                    Decimal.TryParse(strBedrag, out saldo);
                    // Math.Round uses banker's rounding by default, so 12.345 becomes 12.34 and
                    // 12.355 becomes 12.36.
                    saldo = Math.Round(saldo, 2);

                    // A positive sum goes to Debet and anything else to Credit as an absolute
                    // value. For example, -5.5 gives Debet "0" and Credit 5.5.
                    string Debet = saldo > 0 ? saldo.ToString() : "0";
                    string Credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // Zero sums, including unparseable amounts, add no row.
                    if (saldo != 0)
                    {
                        resultaat.Rows.Add(strRekeningnummer, strRekeningomschr, strKpl, strKplomschrijving, Debet, Credit);
                    }
                }
            }
            return resultaat;
        }

        #endregion

        #region validators

        /// <summary>
        /// Returns "GeenServer" when the form's DSN is null or empty, and null otherwise. The
        /// caller treats any non-empty result as an error code. It needs formulier to exist.
        /// </summary>
        public override string Validate()
        {
            string foutcode = null;

            // foutcode is still null at this point, so only the DSN test decides the result.
            if (string.IsNullOrEmpty(foutcode) && string.IsNullOrEmpty(formulier.UnasDSN))
            {
                foutcode = "GeenServer";
            }

            return foutcode;
        }

        #endregion

        private void GetAdministraties()
        {
            // Cleared first, so a reload against a new DSN never keeps entries from the previous
            // one.
            administraties.Clear();
            // Any connection or query exception is caught without a message, and the dictionary
            // keeps whatever was added before the failure.
            try
            {
                using (OdbcConnection con = new OdbcConnection(ConnectionString))
                {
                    con.Open();
                    OdbcCommand sqlCmd = new OdbcCommand("SELECT asdivn, oms FROM asdivi ", con);
                    OdbcDataReader reader = sqlCmd.ExecuteReader();

                    while (reader.Read())
                    {
                        // Add throws on a duplicate display key, and the catch then ends the load
                        // with only the rows read before it.
                        administraties.Add(string.Format("{0} - {1}", reader[0], reader[1]), reader[0].ToString());
                    }
                }
            }
            catch
            {
            }
        }
    }
}
