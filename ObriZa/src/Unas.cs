/*
 * Reads cumulative ledger balances through an ODBC data source and returns them as a four-column
 * table of account number, description, debit and credit. The Formulier getter creates the form
 * once and seeds its DSN from the stored settings. A settings change validates the DSN, then loads
 * the list of divisions and notifies listeners. Inlezen maps the selected display name back to a
 * division code and binds that code as a query parameter. The period and year are formatted into
 * the SQL text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Linq;
using ValbeVel;
using ObriZa.Forms;

namespace ObriZa
{
    /// <summary>Koppeling to UNAS</summary>
    public class Unas : PakketKoppelingBase
    {
        #region Propertes

        /// <summary>Formulier met instellingen pakketkoppeling</summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmUnas();

                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // The DSN comes from the stored settings on creation, so a reopened form shows
                    // the last saved value.
                    formulier.UnasDSN = SettingsDBKoppeling.UnasDSN;
                }

                return formulier;
            }
        }

        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmUnas formulier;

        #endregion

        #region Private procedures

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            var validate = Validate();

            if (!string.IsNullOrEmpty(validate))
            {
                System.Windows.Forms.MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validate), string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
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

        #endregion

        #region Public procedures

        private string ConnectionString
        {
            get
            {
                // Assembled from the form's current values on every access, so changes apply to
                // the next connection.
                return "DSN=" + formulier.UnasDSN + ";UID=" + formulier.Gebruiker + ";PWD=" + formulier.Wachtwoord + ";";
            }
        }

        /// <summary>Antwoordt de vraag of de koppeling beschikbaar is</summary>
        public override bool Beschikbaar
        {
            get
            {
                // Usable with this package's own licence type or with the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBUNAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <inheritdoc />
        public override bool? RequieresLogin
        {
            get
            {
                return null;
            }
        }

        /// <inheritdoc />
        public override List<string> Administraties
        {
            get
            {
                // The keys are the combined "code - description" display strings. The values hold
                // the bare division code that Inlezen needs.
                return administraties.Keys.OrderBy(naam => naam).ToList();
            }
        }

        /// <inheritdoc />
        public override string FinancieelPakket
        {
            get
            {
                return "Unas";
            }
        }

        /// <inheritdoc />
        public override string PakketID
        {
            get
            {
                return "Unas_db";
            }
        }

        /// <inheritdoc />
        public override DataTable Inlezen(int periode, int jaar)
        {
            var resultaat = new DataTable();

            resultaat.Columns.AddRange(new[]
                                           {
                                               new DataColumn("GrootboekNr", typeof (string)),
                                               new DataColumn("Omschrijving", typeof (string)),
                                               new DataColumn("Debet", typeof (string)),
                                               new DataColumn("Credit", typeof (string)),
                                           });

            // Per account, sums the opening balance plus debit minus credit for each of the 13
            // period columns up to periode. For example, periode 3 adds beginb and the differences
            // for 01, 02 and 03. Periode 0 gives only the opening balance, and 13 or more adds all
            // 13 periods. The year is compared as a quoted string.
            const string sql = @"SELECT askpdj.grbknr,
        grootb.oms ,
        SUM( askpdj.beginb
          + CASE WHEN {2} >= 1 THEN askpdj.astd01 - askpdj.astc01 ELSE 0 END
          + CASE WHEN {2} >= 2 THEN askpdj.astd02 - askpdj.astc02 ELSE 0 END
          + CASE WHEN {2} >= 3 THEN askpdj.astd03 - askpdj.astc03 ELSE 0 END
          + CASE WHEN {2} >= 4 THEN askpdj.astd04 - askpdj.astc04 ELSE 0 END
          + CASE WHEN {2} >= 5 THEN askpdj.astd05 - askpdj.astc05 ELSE 0 END
          + CASE WHEN {2} >= 6 THEN askpdj.astd06 - askpdj.astc06 ELSE 0 END
          + CASE WHEN {2} >= 7 THEN askpdj.astd07 - askpdj.astc07 ELSE 0 END
          + CASE WHEN {2} >= 8 THEN askpdj.astd08 - askpdj.astc08 ELSE 0 END
          + CASE WHEN {2} >= 9 THEN askpdj.astd09 - askpdj.astc09 ELSE 0 END
          + CASE WHEN {2} >= 10 THEN askpdj.astd10 - askpdj.astc10 ELSE 0 END
          + CASE WHEN {2} >= 11 THEN askpdj.astd11 - askpdj.astc11 ELSE 0 END
          + CASE WHEN {2} >= 12 THEN askpdj.astd12 - askpdj.astc12 ELSE 0 END
          + CASE WHEN {2} >= 13 THEN askpdj.astd13 - askpdj.astc13 ELSE 0 END
          )
FROM askpdj
INNER JOIN grootb ON askpdj.grbknr = grootb.grbknr
WHERE askpdj.asdivk = {0}
      AND askpdj.asjaar = '{1}'
GROUP BY askpdj.asdivk,
    askpdj.grbknr,
    askpdj.asjaar,
    grootb.oms";

            // Throws KeyNotFoundException if the selected display name is not in the dictionary,
            // so the list must have been loaded and a name chosen first.
            var administratieCode = administraties[Administratie];
            // Slot 0 becomes the ODBC "?" placeholder, while the year and the period are written
            // into the SQL text.
            string sqlquery = string.Format(sql, "?", jaar, periode);

            using (var connectie = new OdbcConnection(ConnectionString))
            {
                connectie.Open();
                var commando = new OdbcCommand(sqlquery, connectie);
                // ODBC binds parameters by position, so this value fills the single "?" whatever
                // name it is given.
                commando.Parameters.AddWithValue("@asdivk", administratieCode);
                var datareader = commando.ExecuteReader();

                while (datareader.Read())
                {
                    var grootboeknr = datareader[0].ToString().Trim();
                    var omschrijving = datareader[1].ToString().Trim();
                    decimal bedrag = 0;

                    var str = datareader[2].ToString().Trim();
                    // A value that does not parse in the current culture leaves bedrag at 0, and
                    // the row is skipped below.
                    decimal.TryParse(str, out bedrag);

                    bedrag = Math.Round(bedrag, 2);

                    // Positive balances go to Debet. Negative balances go to Credit as absolute
                    // values. Zero balances are not added.
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag != 0)
                    {
                        resultaat.Rows.Add(grootboeknr, omschrijving, debet, credit);
                    }
                }
            }

            return resultaat;
        }

        /// <inheritdoc />
        public override string Validate()
        {
            string foutmelding = null;

            // Only the DSN is required. User and password may stay empty, and no test connection
            // is made.
            if (string.IsNullOrEmpty(foutmelding) && string.IsNullOrEmpty(formulier.UnasDSN))
            {
                foutmelding = "GeenServer";
            }

            return foutmelding;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (var connectie = new OdbcConnection(ConnectionString))
                {
                    connectie.Open();

                    var commando = new OdbcCommand("SELECT asdivn, oms FROM asdivi ", connectie);
                    var datareader = commando.ExecuteReader();

                    while (datareader.Read())
                    {
                        // The display string "code - description" is the key and the code is the
                        // value. A duplicate display string makes Add throw, which lands in the
                        // catch and keeps the entries read before it.
                        administraties.Add(string.Format("{0} - {1}", datareader[0], datareader[1]), datareader[0].ToString());
                    }
                }
            }
            catch
            {
                // controle heeft al gewaarschuwd
            }
        }
        #endregion Public procedures
    }
}
