/*
 * Connects the accounting link framework to Handsoft Pro Access databases. These are stored as
 * .mdb files in subfolders of a configured directory. GetAdministraties scans those subfolders,
 * opens each database over ODBC and fills a map from relative file path to a display label built
 * from the administratie table. The Administraties list and ConnectionString both read that map.
 * The settings form is created lazily; when it raises OnSettingsChanged, the map is rebuilt and
 * AdministratiesChanged notifies the base class. Inlezen then uses the selected label to find the
 * file and returns one row per ledger account with its balance split into debit and credit
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Security;
using ObriZa.Forms;
using System.IO;
using ValbeVel;
using static ObriZa.SettingsDBKoppeling;
namespace ObriZa
{
    public class HandSoftPro_Access : PakketKoppelingBase
    {
        #region Variables
        /// <summary>
        /// Created on first access to Formulier and set back to null when the form is disposed, so
        /// the next access builds a fresh form.
        /// </summary>
        private FrmHandsoftProAccess formulier;
        /// <summary>
        /// Key is the database path relative to HandsoftProAccessDir; value is the label shown in
        /// the list and stored in Administratie.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        #endregion

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmHandsoftProAccess();
                    // Clearing the field on dispose means a closed form is never handed out again.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }

                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The map is rebuilt before notifying, so listeners that read Administraties see the
            // new set.
            GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        private string ConnectionString
        {
            get
            {
                if (!administraties.Values.Contains(Administratie))
                    return ""; //To prevent exception if the directory is set but no administraties are available!!!!
                
                // Reverses the map by finding the key whose label equals Administratie and joining
                // that relative path onto the directory. For example, a label ending in
                // "(A\data.mdb)" gives DBQ=<dir>\A\data.mdb.
                return "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + 
                      Path.Combine(SettingsDBKoppeling.HandsoftProAccessDir, administraties.Where(x => x.Value == Administratie).First().Key);
            }
        }

        public override bool Beschikbaar
        {
            // Available only when the licence list holds the Handsoft Access entry or the
            // all-packages entry.
            get { return Licentie.Any(t => t == LicentieType.DBHANDSACC || t == LicentieType.DBALLES);}
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            get
            {
                // Scans lazily, only when a directory is set and the map is still empty. A scan
                // that finds nothing leaves the map empty, so every later read scans again.
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProAccessDir) &&
                    (administraties == null ||
                     administraties.Count == 0))
                {
                    GetAdministraties();
                }

                // Labels are sorted as strings. Because they start with the six-digit zero-padded
                // code, this orders them by code.
                return administraties.Values.OrderBy(a => a).ToList();                
            }
        }

        public override string FinancieelPakket
        {
            get { return "Handsoft Pro Access"; }
        }

        public override string PakketID
        {
            get { return "HandsoftPro_Access"; }
        }

        public override System.Data.DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new DataColumn[] {new DataColumn("GrootboekNr", typeof(string)),
                                                  new DataColumn("Omschrijving", typeof(string)),
                                                  new DataColumn("Debet", typeof(string)),
                                                  new DataColumn("Credit", typeof(string)) });

            // Months are compared as yyyyMM numbers. For jaar 2023 and periode 4 the range is
            // 202300 to 202304, so month 00 is included along with months 1 through 4.
            var startstr = string.Format("{0}00", jaar);
            var eindstr = string.Format("{0}{1:00}", jaar, periode);

            using (var connection = new OdbcConnection(ConnectionString))
            {
                // The inner query nets the saldo columns and the period debit and credit per
                // account, treating nulls as zero. The outer query puts a positive net in Debet
                // and a negated negative net in Credit: a net of 150 gives Debet 150 and Credit 0,
                // and -40 gives Debet 0 and Credit 40.
                var sql =
                @"SELECT
                    GrootboekNr
                    ,Omschrijving
                    ,IIF(Saldo > 0, Saldo, 0) as Debet
                    ,IIF(Saldo < 0, Saldo * -1, 0) as Credit
                FROM 
                (
                        SELECT
                            S.Rekening as GrootboekNr
                            ,KorteTekst as Omschrijving
                            ,SUM( IIF(ISNULL(Debetsaldo),0,Debetsaldo)-IIF(ISNULL(Creditsaldo),0,Creditsaldo)+IIF(ISNULL(Debet),0,Debet)-IIF(ISNULL(Credit),0,Credit) ) as Saldo
                        FROM
                            [Grootboekrekeningensaldos] S 
                                LEFT JOIN [Grootboekrekeningen] R on R.Rekening = S.Rekening
                        WHERE 
                            Maand >= " + startstr + " and  Maand <= " + eindstr + @"
                        GROUP BY 
                            S.Rekening, KorteTekst
                ) TBL
                ORDER BY GrootboekNr";
                connection.Open();

                var cmd = new OdbcCommand(sql, connection);
                var dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Both amounts are cast to decimal and formatted with two decimals using the
                    // current culture. Rows with a zero balance are kept here, unlike in the other
                    // packages.
                    dt.Rows.Add(new object[] { dr[0].ToString(), dr[1].ToString(), ((decimal)dr[2]).ToString("F2"), ((decimal)dr[3]).ToString("F2") });
                }

                dr.Close();
                connection.Close();
            }

            return dt;
        }

        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // Starting from an empty map means databases that were removed drop out of the list.
            administraties.Clear();

            if (!string.IsNullOrEmpty(SettingsDBKoppeling.HandsoftProAccessDir))
            {
                // Only direct subfolders are searched, and only .mdb files directly inside each of
                // them.
                foreach (string d in Directory.GetDirectories(SettingsDBKoppeling.HandsoftProAccessDir))
                {
                    foreach (string f in Directory.GetFiles(d, "*.mdb"))
                    {
                        string naam = string.Empty;
                        string code = string.Empty;

                        using (var connection = new OdbcConnection(@"Driver={Microsoft Access Driver (*.mdb)};DBQ=[" +
                                                      Path.Combine(d, f) + "];"))
                        {
                            // The key is the file path with the configured directory prefix
                            // stripped. For example, <dir>\A\data.mdb becomes A\data.mdb.
                            var gef = Path.Combine(d, f).Replace(SettingsDBKoppeling.HandsoftProAccessDir + "\\", "");
                            try
                            {
                                connection.Open();

                                string sql = @"SELECT naam1, naam2, naam3, Nummer FROM administratie";

                                var cmd = new OdbcCommand(sql, connection);
                                var dr = cmd.ExecuteReader();
                                while (dr.Read())
                                {
                                    // The first two name columns are joined with " / ", and blank
                                    // values are skipped.
                                    for (int c = 0; c < 2; c++)
                                    {
                                        var x = dr[c].ToString().Trim();
                                        if (!string.IsNullOrEmpty(x))
                                        {
                                            if (!string.IsNullOrEmpty(naam))
                                            {
                                                naam += " / ";
                                            }
                                            naam += x;
                                        }
                                    }
                                    code = dr[3].ToString().Trim();
                                    // The label is the code padded to six digits, then the name,
                                    // then the relative path. For example, code 12, name "X / Y"
                                    // and path A\data.mdb give "000012 - X / Y (A\data.mdb)".
                                    administraties.Add(gef, string.Format("{0} - {1} ({2})", code.PadLeft(6, '0'), naam, gef));
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            // If nothing is selected yet, the first scanned database becomes the selection.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }
        }
    }
}
