/*
 * Reads MKBoek accounting data from Access .mdb files in a data directory chosen on the settings
 * form, one file per administratie. GetAdministraties lists those files and keeps each one whose
 * stamgegevens table yields a row, storing the file name without extension as both key and label.
 * The shared database field holds the file that ConnectionString points at. The scan sets it per
 * file, and Inlezen sets it from the selected Administratie before summing journal amounts per
 * account up to the given period.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using ObriZa.Forms;
using ValbeVel;
using System.IO;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class MKBoek : PakketKoppelingBase
    {
        #region Variables
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// File name without extension. ConnectionString appends ".mdb", so this must be set before
        /// any connection is built.
        /// </summary>
        private string database;
        private FrmMKBoek formulier;

        #endregion

        private string ConnectionString
        {
            get
            {
                // Reads formulier directly, so the settings form must exist. For example,
                // directory D and database "adm1" give DBQ=D\adm1.mdb;.
                return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" +
                      Path.Combine(formulier.MKBoekDataDirectory, database) + ".mdb;";
            }
        }
        
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmMKBoek();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        public override bool? RequieresLogin
        {
            get { return true; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Every read clears the map, rescans the directory and reopens each database.
                GetAdministraties();

                return administraties.Values.OrderBy(naam => naam).ToList();                
            }
        }

        public override string FinancieelPakket
        {
            get { return "MKBoek"; }
        }

        public override string PakketID
        {
            get { return "MKBoek_db"; }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override bool Beschikbaar
        {
            get { return Licentie.Any(t => t == LicentieType.DBMKBOEK || t == LicentieType.DBALLES); }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                                                  new DataColumn("Omschrijving", typeof(string)),
                                                  new DataColumn("Debet", typeof(string)),
                                                  new DataColumn("Credit", typeof(string)) });


            // First throws InvalidOperationException when no label equals Administratie, for
            // example when the list is empty.
            database = administraties.First(a => a.Value.Equals(Administratie)).Key;

            // Sums bedrag per account over journal lines with boekperiode at or below periode. The
            // LEFT JOIN keeps accounts missing from rekening, with an empty description.
            string sql = string.Format(
                "SELECT t1.reknr, " +
                "       t2.oms, " +
                "       SUM(t1.bedrag) " +
                "FROM journaal t1 " +
                "LEFT JOIN rekening t2 ON t2.reknr = t1.reknr " +
                "WHERE t1.boekperiode <= {0} " +
                "GROUP BY t1.reknr, t2.oms " +
                "ORDER BY t1.reknr",
                periode);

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
                    // After rounding to two decimals, a positive total goes to Debet and a
                    // negative one to Credit as its absolute value. Zero and unparseable totals
                    // are skipped.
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
            return null;
        }


        private void GetAdministraties()
        {
            administraties.Clear();
            // Without a form or a directory, the map stays empty.
            if (formulier != null && !string.IsNullOrEmpty(formulier.MKBoekDataDirectory))
            {
                string[] databases = System.IO.Directory.GetFiles(formulier.MKBoekDataDirectory, "*.mdb");

                foreach (string d in databases)
                {
                    // Setting the shared field makes ConnectionString point at this file.
                    database = System.IO.Path.GetFileNameWithoutExtension(d);
                    string company = "";
                    try
                    {
                        using (OdbcConnection connection = new OdbcConnection(ConnectionString))
                        {
                            connection.Open();

                            OdbcCommand cmd = new OdbcCommand("SELECT naam FROM stamgegevens", connection);

                            OdbcDataReader dr = cmd.ExecuteReader();

                            // A database is listed only if stamgegevens returns at least one row.
                            // Files that fail to open or query are passed over by the empty catch.
                            if (dr.Read())
                            {
                                company = dr[0].ToString().Trim();
                                administraties.Add(database, database);
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

    }
}
