/*
 * Reads Ysa bookkeeping stored as dBASE files through the Microsoft dBASE ODBC driver. Each
 * subdirectory of the configured data directory is one administration, and its tables are named
 * after the directory plus a suffix letter (A, B, R). The database field selects both the
 * subdirectory that ConnectionString opens and the table prefix. GetAdministraties and Inlezen
 * both overwrite it before they connect. Inlezen computes per-account balances up to the last day
 * of the given month by booking each amount on its account and its negation on the contra account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.Odbc;
using System.IO;

namespace ObriZa
{
    public class Ysa : PakketKoppelingBase
    {
        /// <summary>
        /// Key is the subdirectory name, value is "bedrijf (subdirectory)".
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        /// <summary>
        /// Shared across calls: the last value written by GetAdministraties or Inlezen decides
        /// where ConnectionString points.
        /// </summary>
        private string database;
        private string ConnectionString
        {
            get
            {
                // Doubled braces escape string.Format, so the driver name appears in single
                // braces; Dbq is the data directory combined with the subdirectory.
                return string.Format("Driver={{Microsoft dBASE Driver (*.dbf)}};DriverID=277;Dbq={0};", Path.Combine(formulier.YsaDataDirectory, database));
            }
        }
        private Forms.FrmYsa formulier;
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmYsa();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

 

        public override List<string> Administraties
        {
            get
            {
                 // Rescans every subdirectory on each read and opens one connection per
                 // subdirectory; formulier must already exist.
                 GetAdministraties();
                var result = administraties
                        .Values
                        .OrderBy(naam => naam)
                        
                            .ToList();
                return result;

            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Ysa";
            }
    }

        public override string PakketID
        {
            get
            {
                return "Ysa_db";
            }
        }

        /// <summary>
        /// Rebuilds the list and then notifies listeners, without validating first.
        /// </summary>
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
            get
            {
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBYSA ||
                                         t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var mutaties = new DataTable();
            mutaties.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))});

            // Throws InvalidOperationException when no entry has the current Administratie name;
            // setting database here makes ConnectionString point at that subdirectory.
            database = administraties.First(a => a.Value.Equals(Administratie)).Key;
            // periode is used as the month, and DaysInMonth throws outside 1–12; jaar 2023 and
            // periode 2 give "2023-02-28".
            var datum = string.Format("{0}-{1,2:D2}-{2}", jaar, periode, DateTime.DaysInMonth(jaar, periode));
            // The first half books BEDRAG on REKEN, and the second books -BEDRAG on a non-zero
            // TEGEN_REKE. So 100 from account 1000 with contra 2000 adds +100 to 1000 and -100 to
            // 2000. LEFT JOIN keeps postings whose account has no name. {{d'...'}} becomes the
            // ODBC date literal {d'2023-02-28'}.
            string sql = string.Format(@"SELECT REKEN, NAAMREKENI, ROUND(SUM(BEDRAG), 2) FROM ( SELECT STR({0}B.REKEN) AS REKEN, {0}R.NAAMREKENI, {0}B.BEDRAG FROM {0}B LEFT JOIN {0}R ON {0}R.REKEN = {0}B.REKEN WHERE {0}B.DATUM <= {{d'{1}'}} UNION ALL SELECT STR({0}B.TEGEN_REKE) AS REKEN, {0}R.NAAMREKENI, {0}B.BEDRAG * -1 FROM {0}B LEFT JOIN {0}R ON {0}R.REKEN = {0}B.TEGEN_REKE WHERE {0}B.TEGEN_REKE <> 0 AND {0}B.DATUM <= {{d'{1}'}} ) GROUP BY REKEN, NAAMREKENI ORDER BY REKEN ", database, datum);

            using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
            {
                sqlConnection.Open();
                OdbcCommand sqlCommand = new OdbcCommand(sql, sqlConnection);
                OdbcDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // STR turns the account number into text, which Trim tidies before use.
                    var grboekkRek = reader[0].ToString().Trim();
                    var omschrijving = reader[1].ToString().Trim();
                    var bedrag = reader[2].ToString().Trim();
                    var balransPositie = 0M;
                    // A sum that fails to parse stays 0, and the row is skipped.
                    decimal.TryParse(bedrag, out balransPositie);
                    balransPositie = Math.Round(balransPositie, 2);
                    // Positive sums are debit and the rest are credit, as absolute values.
                    var amountD = balransPositie > 0 ? balransPositie.ToString() : "0";
                    var amountC = balransPositie > 0 ? "0" : Math.Abs(balransPositie).ToString(); ;
                    if (balransPositie != 0)
                    {
                        mutaties.Rows.Add(new[] { grboekkRek, omschrijving, amountD, amountC });
                    }
                }
            }
            return mutaties;
        }

        public override string Validate()
        {
            return null;
        }

        private void GetAdministraties()
        {
            // Without a data directory, the list stays empty.
            administraties.Clear();
            if (!string.IsNullOrEmpty(formulier.YsaDataDirectory))
            {
                var dirs = Directory.GetDirectories(formulier.YsaDataDirectory);
                foreach (string dir in dirs)
                {
                    // The last path segment is both the subdirectory and the table prefix.
                    this.database = dir.Split(Path.DirectorySeparatorChar).Last();
                    string naam = "";
                    using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
                    {
                        sqlConnection.Open();
                        // Reads the company name from the first row of the "<name>A" table; with
                        // no row, the name stays empty. Errors here propagate to the caller.
                        OdbcCommand sqlCommand = new OdbcCommand("SELECT bedrijf FROM " + database + "A", sqlConnection);
                        OdbcDataReader reader = sqlCommand.ExecuteReader();
                        if (reader.Read())
                            naam = reader[0].ToString().Trim();
                    }
                    administraties.Add(database, string.Format("{0} ({1})", naam, database));
                }
            }
        }
    }
}
