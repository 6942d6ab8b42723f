/*
 * Links the framework to an IBS Enterprise database reached through an ODBC DSN, using the user
 * name and password from the settings form. When the form reports changed settings, Validate
 * checks that a DSN is entered. On failure a translated message is shown; otherwise
 * GetAdministraties connects, picks the library prefix kept in as400lib and registers the DSN as
 * the administratie. Inlezen relies on that prefix. It builds a query that adds per-period balance
 * columns up to the requested period and unions a second balance table. It then returns rows with
 * non-zero rounded totals split into debit and credit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using ObriZa.Forms;
using System.Security;

using ValbeVel;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class IBSEnterprise : PakketKoppelingBase
    {
        #region Variables
        /// <summary>
        /// Created lazily; the current Administratie is copied into the DSN field when the form is
        /// built.
        /// </summary>
        private FrmIBSEnterprise formulier;
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;
        #endregion
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmIBSEnterprise();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    // Seeds the form with the stored administratie, which for this package is the
                    // DSN name.
                    if (!string.IsNullOrEmpty(Administratie))
                    {
                        formulier.IBSEnterpriseDSN = Administratie;
                    }
                    
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A non-null result is a message key, translated through Taalmodule before it is
            // shown. The list is rebuilt only when validation passes.
            string validateResult = Validate();

            if (!string.IsNullOrEmpty(validateResult))
            {
                MessageBox.Show(Taalmodule.GetInstance().Melding(PakketID, validateResult), string.Empty,
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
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
                // Goes through Formulier so the form exists before its fields are read. The DSN,
                // user and password are taken directly from those fields.
                FrmIBSEnterprise form = (FrmIBSEnterprise)Formulier;
                return "DSN=" + form.IBSEnterpriseDSN + ";UID=" + form.Gebruiker + ";PWD=" + form.Wachtwoord + ";";
            }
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
            // There is no lazy loading here: the list stays empty until the settings form triggers
            // GetAdministraties.
            get { return administraties.Values.OrderBy(naam => naam).ToList(); }
        }

        public override string FinancieelPakket
        {
            get { return "IBSEnterprise"; }
        }

        public override string PakketID
        {
            get { return "IBSEnterprise_db"; }
        }

        public override bool Beschikbaar
        {
            get { return Licentie.Any(t => t == LicentieType.DBIBS || t == LicentieType.DBALLES); }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                                                  new DataColumn("Omschrijving", typeof(string)),
                                                  new DataColumn("Debet", typeof(string)),
                                                  new DataColumn("Credit", typeof(string)) });


            // The inner SUM starts at 0 and appends one debit column and one credit column per
            // period. For periode 3 it becomes SUM(0 + t1.bada01 + t1.baca01 + t1.bada02 +
            // t1.baca02 + t1.bada03 + t1.baca03), with both columns added.
            string sql = "SELECT nr, oms, SUM(sld) FROM ( " +
                         "SELECT t2.kemk02 AS nr, t3.koacna AS oms, SUM(0";
            for (int p = 1; p <= periode; p++)
            {
                sql += " + t1.bada" + p.ToString("00") + " + t1.baca" + p.ToString("00");
            }
            // {0} is the library prefix and {1} the year. The second union branch adds the amounts
            // from anobob for the same year, and the outer query totals both branches per account
            // number and description.
            sql += ") AS sld FROM {0}anobal t1 " +
                   "JOIN {0}anostk t2 ON t2.kesuta = t1.basuta AND t2.kerefk = t1.barefk " +
                   "JOIN {0}srokto t3 ON t3.koatyp = 1 AND t3.kokont = 'Y' AND t3.koacno = t2.kemk02 " +
                   "WHERE t1.basuta = 'A11' AND t1.babatp = 301 AND t1.bayear = {1} " +
                   "GROUP BY t2.kemk02, t3.koacna " +
                   "UNION ALL " +
                   "SELECT t2.kemk02 AS nr, t3.koacna AS oms, SUM(t1.bodaob + t1.bocaob) AS sld from {0}anobob t1 " +
                   "JOIN {0}anostk t2 ON t2.kesuta = t1.bosuta AND t2.kerefk = t1.borefk " +
                   "JOIN {0}srokto t3 ON t3.koatyp = 1 AND t3.kokont = 'Y' AND t3.koacno = t2.kemk02 " +
                   "WHERE t1.bosuta = 'A11' AND t1.bobatp = 301 AND t1.boyear = {1} " +
                   "GROUP BY t2.kemk02, t3.koacna) tabel " +
                   "GROUP BY nr, oms ORDER BY nr";

            // as400lib is filled by GetAdministraties. While it is still empty, the table names
            // are used without a prefix.
            sql = string.Format(sql, as400lib, jaar);

            using (OdbcConnection connection = new OdbcConnection(ConnectionString))
            {
                connection.Open();

                OdbcCommand cmd = new OdbcCommand(sql, connection);

                OdbcDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    string grootboeknr = dr[0].ToString().Trim();
                    string omschrijving = dr[1].ToString().Trim();

                    decimal debetcredit = 0;
                    string debetcreditstr = dr[2].ToString().Trim();
                    // A total that cannot be parsed stays 0 and is dropped below. Rounding uses
                    // banker's rounding: -12.345 becomes -12.34, giving Debet "0" and Credit
                    // "12.34".
                    decimal.TryParse(debetcreditstr, out debetcredit);
                    debetcredit = Math.Round(debetcredit, 2);
                    string debet = debetcredit > 0 ? debetcredit.ToString() : "0";
                    string credit = debetcredit > 0 ? "0" : Math.Abs(debetcredit).ToString();

                    // Accounts whose rounded total is zero are left out.
                    if (debetcredit != 0)
                    {
                        dt.Rows.Add(new Object[] { grootboeknr, omschrijving, debet, credit });
                    }
                }
            }

            return dt;

        }

        public override string Validate()
        {
            string result = null;

            // Only the DSN is required; user and password may be empty.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(((FrmIBSEnterprise)Formulier).IBSEnterpriseDSN))
            {
                result = "GeenIBSEnterpriseServer";
            }

            return result;
        }


        /// <summary>
        /// Holds a library name followed by a dot, such as "LIB.". GetAdministraties sets it and
        /// Inlezen reads it.
        /// </summary>
        string as400lib = "";
        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                {
                    connection.Open();
                    var dt = connection.GetSchema("Tables");

                    List<string> sls = new List<string>();
                    foreach (DataRow row in dt.Rows)
                    {
                        // The second column of the schema table gives the library. Names are
                        // uppercased and each is kept once, in first-seen order.
                        var lib = row[1].ToString().ToUpper();
                        if (!sls.Any(x => x == lib))
                            sls.Add(lib);
                    }

                    if (sls.Count > 0)
                    {
                        // The first library wins, except that QGPL is passed over whenever it
                        // appears in the list.
                        as400lib = sls.First() + ".";
                        if (sls.Any(x => x == "QGPL"))
                            as400lib = sls.Where(x => x.ToUpper() != "QGPL").First() + ".";
                    }

                    // This count only serves to check that the chosen library holds anoskd. If
                    // opening or executing throws, the Add below is skipped and the map stays
                    // empty.
                    string sql = string.Format("SELECT count(*) FROM {0}anoskd", as400lib);

                    OdbcCommand cmd = new OdbcCommand(sql, connection);

                    OdbcDataReader dr = cmd.ExecuteReader();

                    // The DSN is both key and label, so the map holds at most one administratie.
                    administraties.Add(formulier.IBSEnterpriseDSN, formulier.IBSEnterpriseDSN);
                }
            }
            catch
            {
            }
        }
    }
}
