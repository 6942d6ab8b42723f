/*
 * Connects to Profin data held in Visual FoxPro databases under a folder chosen on the settings
 * form. A system database in the "systeem" subfolder lists the administraties in prf_admn.
 * GetAdministraties reads that table into a map from subfolder to a "name (folder)" label.
 * Validate checks that the folder is set and that the system database can be queried. Inlezen
 * parses the folder back out of the selected label, points ConnectionStringDatabase at that
 * folder's profin.dbc and sums debit minus credit per account for the year up to the period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Security;
using ObriZa.Forms;
using ValbeVel;
using System.IO;
using BelvaRix;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Profin : PakketKoppelingBase
    {
        #region Variables
        /// <summary>
        /// Created lazily and set back to null on dispose. Several members read this field
        /// directly, so the form must exist before they run.
        /// </summary>
        private FrmProfin formulier;
        /// <summary>
        /// Key is the folder from prf_admn.dir; value is the label "&lt;om&gt; (&lt;dir&gt;)" that
        /// Inlezen parses back.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private string administratie;
        #endregion

        public override Form Formulier
        {
            get 
            {
                if (formulier == null)
                {
                    formulier = new FrmProfin();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is rebuilt and announced only after both the folder check and the test
            // query succeed. Otherwise the translated error is shown and the old list stays.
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

        private string ConnectionStringSysteem
        {
            get 
            {
                // Doubled braces escape string.Format so the driver name keeps its braces. For
                // example, folder M gives M\systeem\systeem.dbc.
                return string.Format(@"Driver={{Microsoft Visual FoxPro Driver}};SourceType=DBC;SourceDB={0};",
                    Path.Combine(Path.Combine(formulier.AdministratieMap, "systeem"), "systeem.dbc"));
            }
        }

        /// <summary>
        /// Folder of the selected administratie, set by Inlezen before ConnectionStringDatabase is
        /// read.
        /// </summary>
        string profinadmin = "";
        private string ConnectionStringDatabase
        {
            get 
            {
                // When profinadmin is already a rooted path, Path.Combine returns it unchanged, so
                // the base folder is not added twice.
                return string.Format(@"Driver={{Microsoft Visual FoxPro Driver}};SourceType=DBC;SourceDB={0};",
                    Path.Combine(Path.Combine(formulier.AdministratieMap, profinadmin), "profin.dbc"));
            }
        }

        public override string Administratie
        {
            get { return administratie; }
            set { administratie = value; }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Scanning happens only when the folder is set and the map is empty.
                if (!string.IsNullOrEmpty(formulier.AdministratieMap) &&
                    (administraties == null ||
                     administraties.Count == 0))
                {
                    GetAdministraties();
                }

                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Profin"; }
        }

        public override string PakketID
        {
            get { return "Profin_db"; }
        }

        public override bool Beschikbaar
        {
            get { return Licentie.Any(t => t == LicentieType.DBPROFIN || t == LicentieType.DBALLES); }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                                                  new DataColumn("Omschrijving", typeof(string)),
                                                  new DataColumn("Debet", typeof(string)),
                                                  new DataColumn("Credit", typeof(string)) });

            // Splits the label on parentheses: "Firm (adm01)" gives "Firm ", "adm01" and "", so
            // index 1 is the folder. A label without parentheses leaves profinadmin unchanged.
            string[] splitted = Administratie.Split(new char[] { '(', ')' });
            if (splitted.Count() > 1)
                profinadmin = Path.Combine(formulier.AdministratieMap, splitted[1]);
            

            // VAL converts boekjaar and periode to numbers before comparing. Debit minus credit is
            // summed per account for jaar and all periods up to periode, and the inner JOIN drops
            // totals whose account is missing from fin_grbk.
            string sql = string.Format(
                "SELECT t1.rekening, " +
                "       t2.om, " +
                "       SUM(t1.debet - t1.credit) " +
                "FROM fin_tota t1 " +
                "JOIN fin_grbk t2 ON t2.grbkrek = t1.rekening " +
                "WHERE VAL(t1.boekjaar) = {0} AND VAL(t1.periode) <= {1} " +
                "GROUP BY t1.rekening " +
                "ORDER BY t1.rekening",
                jaar, periode);

            using (OdbcConnection connection = new OdbcConnection(ConnectionStringDatabase))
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
                    // Unparseable totals stay 0 and are skipped. 250.005 rounds to 250.00 and goes
                    // to Debet; -3.5 goes to Credit as 3.5.
                    decimal.TryParse(debetcreditstr, out debetcredit);
                    debetcredit = Math.Round(debetcredit, 2);
                    string debet = debetcredit > 0 ? debetcredit.ToString() : "0";
                    string credit = debetcredit > 0 ? "0" : Math.Abs(debetcredit).ToString();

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

            // Each check runs only while result is still null, so the key of the first failing
            // check is returned.
            if (string.IsNullOrEmpty(result) && string.IsNullOrEmpty(formulier.AdministratieMap))
            {
                result = "GeenProfinServer";
            }

            if (string.IsNullOrEmpty(result))
            {
                try
                {
                    using (OdbcConnection connection = new OdbcConnection(ConnectionStringSysteem))
                    {
                        connection.Open();

                        // The query only shows that prf_admn is reachable; any exception from
                        // opening or querying becomes GeenProfinVerbinding.
                        string sql = string.Format("SELECT COUNT(*) FROM prf_admn");

                        OdbcCommand cmd = new OdbcCommand(sql, connection);

                        OdbcDataReader dr = cmd.ExecuteReader();
                    }
                }
                catch
                {
                    result = "GeenProfinVerbinding";
                }
            }

            return result;
        }

        private void GetAdministraties()
        {
            administraties.Clear();

            try
            {
                using (OdbcConnection connection = new OdbcConnection(ConnectionStringSysteem))
                {
                    connection.Open();

                    OdbcCommand cmd = new OdbcCommand("SELECT dir, om FROM prf_admn", connection);

                    OdbcDataReader dr = cmd.ExecuteReader();

                    while (dr.Read())
                    {
                        string dir = dr[0].ToString().Trim();
                        string naam = dr[1].ToString().Trim();

                        // A repeated dir makes Add throw, which ends the scan at that row; the
                        // entries read before it stay in the map.
                        administraties.Add(dir, string.Format("{0} ({1})", naam, dir));
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged through the Enterprise Library logger rather than shown to
                // the user.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(ex);
            }
        }
    }
}
