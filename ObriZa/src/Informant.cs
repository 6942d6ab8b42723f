/*
 * Reads ledger balances from Informant bookkeeping data through ODBC file DSNs and returns them as
 * a four-column table of account, description, debit and credit strings. The settings form
 * supplies a directory. GetAdministraties scans that directory for .dsn files and maps each file
 * path to a display name, and Administraties lists those names sorted. Inlezen looks the current
 * Administratie name back up to choose the DSN file, then builds a balance query for the year. It
 * puts each non-zero rounded total in the debit or the credit column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.Odbc;

namespace ObriZa
{
    public class Informant : PakketKoppelingBase
    {
        /// <summary>
        /// Created on first access to Formulier and reset to null on Disposed; Administraties,
        /// GetAdministraties and the settings handler read its directory, so Formulier must have
        /// been read before them.
        /// </summary>
        Forms.FrmInformant formulier;
        /// <summary>
        /// Path of the .dsn file chosen in Inlezen; ConnectionString reads it, so it is set before
        /// the connection is opened.
        /// </summary>
        string dsnconnection;
        /// <summary>
        /// Key is the full .dsn file path and value is the display name; display names can repeat,
        /// but keys cannot.
        /// </summary>
        Dictionary<string, string> administraties = new Dictionary<string, string>();
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBINFORM || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override Form Formulier
        {
            get
            {
                // The handlers are attached once per form instance; after disposal a new form is
                // created and wired again.
                if (formulier == null)
                {
                    formulier = new Forms.FrmInformant();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// If the directory is empty the old list is kept, but listeners are still notified.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(formulier.InformantDirectory))
            {
                administraties = new Dictionary<string, string>();
                GetAdministraties();
            }
            AdministratiesChanged();
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        private string ConnectionString
        {
            get
            {
               // Points the ODBC driver at a file DSN by its path rather than at a named system
               // DSN.
               return string.Format(@"FILEDSN={0};", dsnconnection);


            }
        }

        public override List<string> Administraties
        {
            get
            {
                // The scan runs only when the map is empty, so a filled map is reused until the
                // settings change.
                if (!string.IsNullOrEmpty(formulier.InformantDirectory) && (administraties == null || administraties.Count == 0))
                {
                    GetAdministraties();
                }
                var result = administraties
                    .OrderBy(admin => admin.Value)
                    .Select(admin => admin.Value)
                    .ToList();

                return result;
            }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Informant";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Informant_db";
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            var mutaties = new DataTable();
            mutaties.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof (string)),
                new DataColumn("Omschrijving", typeof (string)),
                new DataColumn("Debet", typeof (string)),
                new DataColumn("Credit", typeof (string))});
            // First throws InvalidOperationException when no entry carries the current
            // Administratie name; with duplicate names the first match wins.
            dsnconnection = administraties.First(a => a.Value.Equals(Administratie)).Key;
            var maxPeriode = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, the sum runs through
            // Debet_periode_15 and Credit_periode_15.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                maxPeriode = 15;
            // Net opening balance plus each period's net; for periode 2 this appends "+
            // Debet_periode_01 - Credit_periode_01 + Debet_periode_02 - Credit_periode_02", and
            // PadLeft gives the two-digit suffix.
            string sql = @"SELECT Grootboekrekeningnr, Rekening_omschrijving, Beginbalans_debet - Beginbalans_credit ";
            for (int i = 1; i <= maxPeriode; i++)
                sql += "+ Debet_periode_" + i.ToString().PadLeft(2, '0') + " - Credit_periode_" + i.ToString().PadLeft(2, '0') + " ";
            sql += @"FROM Balansen WHERE Jaar='{0}'";
            // {0} is the only format placeholder in the built text, so the year is inserted as a
            // quoted string.
            sql = string.Format(sql, jaar);
            using (OdbcConnection sqlConnection = new OdbcConnection(ConnectionString))
            {
                sqlConnection.Open();
                OdbcCommand sqlCommand = new OdbcCommand(sql, sqlConnection);
                // A timeout of 0 lets the query wait without limit.
                sqlCommand.CommandTimeout = 0;
                OdbcDataReader reader = sqlCommand.ExecuteReader();
                while (reader.Read())
                {
                    // Removes NUL characters as well as surrounding whitespace from each field.
                    var grboekkRek = reader[0].ToString().Trim().Replace("\0", "");
                    var omschrijving = reader[1].ToString().Trim().Replace("\0", "");
                    var balransPositie = 0M;
                    var bedrag = reader[2].ToString().Trim().Replace("\0", "");
                    // An unparsable amount leaves 0, so that row is skipped below; parsing uses
                    // the current culture.
                    decimal.TryParse(bedrag, out balransPositie);
                    balransPositie = Math.Round(balransPositie, 2);
                    // Positive totals go to Debet and others to Credit as absolute values; -12.345
                    // rounds to -12.34 (midpoint to even), giving Debet "0" and Credit "12.34".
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
            var sqlFiles = Directory.GetFiles(formulier.InformantDirectory, "*.dsn");
            administraties.Clear();
            foreach (string file in sqlFiles)
            {
                var filename = Path.GetFileNameWithoutExtension(file);
                // The match is case-sensitive, and the first 14 characters of the name are
                // dropped; a matching name shorter than 14 characters makes Substring throw.
                if (filename.Contains("informant"))
                    administraties.Add(file, filename.Substring(14));
            }
        }
    }
}
