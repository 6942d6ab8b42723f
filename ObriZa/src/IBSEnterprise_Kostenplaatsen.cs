/*
 * Reads account and cost-center balances for one year over ODBC and returns them as debit/credit
 * rows, using a DSN, user and password taken from a settings form. Formulier builds that form
 * lazily, and the form's settings-changed event drives the setup: it validates the connection,
 * then GetAdministraties picks a schema prefix and lists the DSN as the one administration.
 * Inlezen depends on that setup, because it puts the stored prefix (as400lib) in front of every
 * table name. Until GetAdministraties has succeeded, the prefix is empty and the table names go
 * unqualified.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public class IBSEnterprise_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        #region PROPERTIES

        /// <summary>
        /// Cached settings form; formulier_Disposed clears it so the next Formulier get builds a
        /// fresh one.
        /// </summary>
        private FrmIBSEnterprise formulier;
        private string administratie;
        /// <summary>
        /// Keyed and valued by the DSN; GetAdministraties adds at most this one entry after a
        /// successful probe.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Schema prefix ending in a dot, for example "FINLIB.", inserted as {0} into every table
        /// name in Inlezen and in the probe query.
        /// </summary>
        private string as400lib = "";

        public override Form Formulier
        {
            get
            {
                // Administratie is copied into the DSN field only when the form is created, not on
                // later gets.
                if (formulier == null)
                {
                    formulier = new FrmIBSEnterprise();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.IBSEnterpriseDSN = Administratie;
                    }
                }
                return formulier;
            }
        }

        /// <summary>
        /// The result of Validate is a message key, which Taalmodule turns into text for this
        /// package; only a valid configuration rebuilds the list and notifies the base class.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            string validateResult = Validate();
            if (!string.IsNullOrEmpty(validateResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateResult), string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        /// <summary>
        /// Is deze module beschikbaar voor gebruik
        /// </summary>
        public override bool Beschikbaar
        {
            get
            {
                // Available when the license list holds either the IBS database license or the
                // all-databases license.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBIBS || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        /// <summary>
        /// Reads the form fields; Formulier makes the form again when it was disposed.
        /// </summary>
        private string ConnectionString
        {
            get
            {
                FrmIBSEnterprise form = (FrmIBSEnterprise)Formulier;
                // For DSN "X", user "u" and password "p" this yields "DSN=X;UID=u;PWD=p;".
                return "DSN=" + form.IBSEnterpriseDSN + ";UID=" +
                                form.Gebruiker + ";PWD=" +
                                form.Wachtwoord + ";";
            }
        }

        

        #region PAKKETKOPPLING BASE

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
                // Returns the administration names sorted alphabetically, not in insertion order.
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }
        
        public override string FinancieelPakket
        {
            get { return "IBSEnterprise"; }
        }
        
        public override string PakketID
        {
            get { return "IBSEnterprise_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] {
                        new DataColumn("GrootboekNr",typeof(string)),
                        new DataColumn("Omschrijving",typeof(string)),
                        new DataColumn("Kostenplaatscode",typeof(string)),
                        new DataColumn("Kostenplaatsomschrijving",typeof(string)),
                        new DataColumn("Debet",typeof(string)),
                        new DataColumn("Credit",typeof(string))});

            // The inner query has two parts joined by UNION ALL. The first sums period columns per
            // account and cost center; its LEFT JOIN keeps rows whose cost-center code has no
            // match, leaving kpoms NULL. The second adds per-account amounts with an empty cost
            // center. The outer GROUP BY merges both parts into one signed balance per account and
            // cost-center pair.
            string sql = "SELECT nr, oms, kp, kpoms, SUM(sld) FROM ( "
                        + "SELECT t2.kemk02 AS nr, t3.koacna AS oms, t2.kemk03 AS kp, t4.koacna AS kpoms, "
                        + "SUM(0";
            // Each period adds its two columns, so periode 3 gives "SUM(0 + t1.bada01 + t1.baca01
            // + t1.bada02 + t1.baca02 + t1.bada03 + t1.baca03)". A periode of 0 or less leaves
            // "SUM(0)".
            for (int p = 1; p <= periode; p++) sql += " + t1.bada" + p.ToString("00") + " + t1.baca" + p.ToString("00");
            sql += ") AS sld "
                + "FROM {0}anobal t1 JOIN {0}anostk t2 ON t2.kesuta = t1.basuta AND t2.kerefk = t1.barefk "
                + "JOIN {0}srokto t3 ON t3.koatyp = 1 AND t3.kokont = 'Y' AND t3.koacno = t2.kemk02 "
                + "LEFT JOIN {0}srokto t4 ON t4.koatyp = 2 AND t4.kokont = 'Y' AND t4.koacno = t2.kemk03 "
                + "WHERE t1.basuta = 'A11' AND t1.babatp = 301 AND t1.bayear = {1} "
                + "GROUP BY t2.kemk02, t3.koacna, t2.kemk03, t4.koacna "
                + "UNION ALL "
                + "SELECT t2.kemk02 AS nr, t3.koacna AS oms, '' AS kp, '' AS kpoms, "
                + "SUM(t1.bodaob + t1.bocaob) AS sld "
                + "from {0}anobob t1 JOIN {0}anostk t2 ON t2.kesuta = t1.bosuta AND t2.kerefk = t1.borefk "
                + "JOIN {0}srokto t3 ON t3.koatyp = 1 AND t3.kokont = 'Y' AND t3.koacno = t2.kemk02 "
                + "WHERE t1.bosuta = 'A11' AND t1.bobatp = 301 AND t1.boyear = {1} "
                + "GROUP BY t2.kemk02, t3.koacna) tabel "
                + "GROUP BY nr, oms, kp, kpoms ORDER BY nr, kp";


            // {0} becomes the schema prefix found by GetAdministraties and {1} becomes the year.
            sql = string.Format(sql, as400lib, jaar);
            using (OdbcConnection myCon = new OdbcConnection(ConnectionString))
            {
                myCon.Open();
                OdbcCommand myCmd = new OdbcCommand(sql, myCon);
                OdbcDataReader myReader = myCmd.ExecuteReader();
                while (myReader.Read())
                {
                    string kpnr = myReader[0].ToString().Trim();
                    string kpoms = myReader[1].ToString().Trim();
                    string kpcd = myReader[2].ToString().Trim();
                    string kpcdoms = myReader[3].ToString().Trim();
                    // Each output column is built from the customer's format template, filled with
                    // the account number, account name, cost-center code and cost-center name; the
                    // last two template inputs are empty.
                    string grootboeknr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningnummer, kpnr, kpoms, kpcd, kpcdoms, string.Empty, string.Empty);
                    string rekomschr = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakRekeningomschrijving, kpnr, kpoms, kpcd, kpcdoms, string.Empty, string.Empty);
                    string kpcod = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatscode, kpnr, kpoms, kpcd, kpcdoms, string.Empty, string.Empty);
                    string kpcodoms = DataUtilities.BepaalWaardeViaOpmaak(KlantRelatie.OpmaakKostenplaatsomschrijving, kpnr, kpoms, kpcd, kpcdoms, string.Empty, string.Empty);
                    decimal saldo = 0.0M;
                    string saldostr = myReader[4].ToString().Trim();
                    // A value that does not parse leaves saldo at 0, and the row is then skipped
                    // below.
                    decimal.TryParse(saldostr, out saldo);
                    saldo = Math.Round(saldo, 2);
                    // Positive balances go to Debet and the rest to Credit as an absolute value.
                    // For example, 12.345 rounds to 12.34 because Math.Round rounds halves to
                    // even, and -7.25 gives Debet "0" and Credit "7.25".
                    string deb = saldo > 0 ? saldo.ToString() : "0";
                    string cred = saldo > 0 ? "0" : Math.Abs(saldo).ToString();
                    // Balances that round to zero produce no row.
                    if (saldo != 0) result.Rows.Add(grootboeknr, rekomschr, kpcod, kpcodoms, deb, cred);
                }
            }
            return result;
        }


        /// <summary>
        /// Returns a message key on failure, or null when the settings are usable. The connection
        /// itself is tested only when both user and password are filled in; otherwise only the DSN
        /// is checked.
        /// </summary>
        public override string Validate()
        {
            string result = null;
            FrmIBSEnterprise form = (FrmIBSEnterprise)Formulier;
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(form.IBSEnterpriseDSN)) result = "GeenIBSEnterpriseServer";
            if (string.IsNullOrEmpty(result) && !string.IsNullOrEmpty(form.Gebruiker) && !string.IsNullOrEmpty(form.Wachtwoord))
            {
                try
                {
                    using (OdbcConnection myCon = new OdbcConnection(ConnectionString))
                    {
                        myCon.Open();
                        // Fetching the table schema makes the test go through the opened
                        // connection; any exception from opening or reading becomes the connection
                        // error key.
                        DataTable schema = myCon.GetSchema("Tables");
                    }
                }
                catch
                {
                    result = "GeenIBSEnterpriseVerbinding";
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds the administration list and the schema prefix. Every exception is swallowed,
        /// which leaves the list empty and as400lib at its previous value.
        /// </summary>
        private void GetAdministraties()
        {
            administraties.Clear();
            try
            {
                // Getting ConnectionString goes through Formulier, so the formulier field is
                // non-null when it is used further down.
                using (OdbcConnection myCon = new OdbcConnection(ConnectionString))
                {
                    myCon.Open();

                    List<string> Libraries = new List<string>();
                    DataTable schema = myCon.GetSchema("Tables");

                    foreach (DataRow row in schema.Rows)
                    {
                        // Column 1 of the ODBC Tables schema is the schema name; the names are
                        // uppercased and collected without duplicates.
                        string lib = row[1].ToString().ToUpper();
                        if (!Libraries.Any(x => x == lib)) Libraries.Add(lib);
                    }

                    if (Libraries.Count > 0)
                    {
                        as400lib = Libraries.First() + ".";
                        // For the schemas [QGPL, FINLIB], the prefix first becomes "QGPL." and
                        // then "FINLIB.". When QGPL is the only schema, Where(...).First() throws,
                        // and the catch leaves the list empty.
                        if (Libraries.Any(x => x == "QGPL")) as400lib = Libraries.Where(x => x.ToUpper() != "QGPL").First() + ".";
                    }

                    // Serves as a probe: if the anoskd table cannot be queried under the chosen
                    // prefix, the call throws and the DSN is not added.
                    OdbcCommand myCmd = new OdbcCommand(string.Format("SELECT count(*) FROM {0}anoskd", as400lib), myCon);
                    OdbcDataReader myReader = myCmd.ExecuteReader();
                    administraties.Add(formulier.IBSEnterpriseDSN, formulier.IBSEnterpriseDSN);
                }
            }
            catch
            {
            }
        }

        #endregion

        #endregion
    }
}
