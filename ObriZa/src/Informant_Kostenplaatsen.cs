/*
 * Reads ledger and cost-centre amounts for one year from Informant administrations through ODBC
 * file DSNs and returns them as debit/credit rows. The settings form, created lazily by Formulier,
 * holds the directory that is scanned for *.dsn files. Those files fill a map from DSN path to
 * display name, which Administraties exposes as sorted names. Inlezen maps the chosen
 * Administratie back to its DSN path, runs a balance query and an exploitation query, merges the
 * rows, nets ledger totals against their cost-centre rows, and converts each amount to a debit or
 * credit. Administraties and the settings handler read the form's directory, so Formulier has to
 * be accessed before them.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using Microsoft.Win32;

#endregion

namespace ObriZa
{
    public class Informant_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Cleared by formulier_Disposed, so the next Formulier access builds a fresh form and
        /// subscribes to its events again.
        /// </summary>
        private Forms.FrmInformant formulier;
        /// <summary>
        /// Full path of the .dsn file of the administration being read; set at the start of each
        /// Inlezen call and used by ConnectionString.
        /// </summary>
        private string dsnconnection;

        /// <summary>
        /// True only when the licence list holds DBINFORM or DBALLES.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBINFORM || t == SettingsDBKoppeling.LicentieType.DBALLES);
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new Forms.FrmInformant();
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                }

                return formulier;
            }
        }

        /// <summary>
        /// A non-empty directory triggers a rescan; AdministratiesChanged is raised even when the
        /// directory is empty.
        /// </summary>
        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(formulier.InformantDirectory)) {

                administraties = new Dictionary<string, string>();
                GetAdministraties();
            }

            AdministratiesChanged();
        }

        public override bool? RequieresLogin => false;

        private string ConnectionString => "FILEDSN=" + dsnconnection + ";";
        /// <summary>
        /// Key is the full .dsn path and value is the display name, so two files can share a
        /// display name.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        /// <summary>
        /// Rescans only while the map is empty, so a directory holding no matching files is scanned
        /// again on each read.
        /// </summary>
        public override List<string> Administraties {
            get {
                //Het installatiepad mag niet leeg zijn
                if (!string.IsNullOrEmpty(formulier.InformantDirectory) && (administraties == null || administraties.Count == 0)) {
                    GetAdministraties();
                }

                return administraties.OrderBy(admin => admin.Value).Select(admin => admin.Value).ToList();
            }
        }



        public override string FinancieelPakket => "Informant";

        public override string PakketID => "Informant_db";

        #region eventhandlers

        private void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        #endregion

        public override DataTable Inlezen(int periode, int jaar) {
            var dtbl = new DataTable();
            dtbl.Columns.AddRange(new[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Kostenplaatscode", typeof(string)),
                new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))
            });


            // First throws InvalidOperationException when no administration has this display name;
            // with duplicate names, the first match in map order wins.
            dsnconnection = administraties.First(a => a.Value.Equals(Administratie)).Key;

            int aantal_periodes = periode;
            // When periode equals KlantRelatie.AantalPeriodes.Key, 15 period columns are summed
            // instead of periode.
            if (KlantRelatie.AantalPeriodes.Key == periode)
                aantal_periodes = 15;

            // Balans
            var strbalans = "SELECT Grootboekrekeningnr, Rekening_omschrijving, '', '', Beginbalans_debet - Beginbalans_credit ";

            // With aantal_periodes = 2 this appends "+ Debet_periode_01 - Credit_periode_01 +
            // Debet_periode_02 - Credit_periode_02 ", so each row's fifth column is opening
            // balance plus net movement.
            for (int i = 1; i <= aantal_periodes; i++)
                strbalans += "+ Debet_periode_" + i.ToString().PadLeft(2, '0') + " - Credit_periode_" +
                             i.ToString().PadLeft(2, '0') + " ";

            strbalans += "FROM Balansen WHERE Jaar='{0}'";
            strbalans = string.Format(strbalans, jaar);

            // Budget
            var strbudget = "SELECT Exploitatie_Kostensoortnummer, Exploitatie_Kostensoort_Omschr, Exploitatie_Begroting_Complex, Complexomschrijving, ";

            for (int i = 1; i <= aantal_periodes; i++)
                strbudget += "+ Exploitatie_Geboekt_periode_" + i.ToString().PadLeft(2, '0') + " ";
            
            strbudget += "FROM Exploitatie  WHERE Exploitatie_Begroting_Jaar='{0}'";
            strbudget = string.Format(strbudget, jaar);
            
            using (var cnn = new OdbcConnection(ConnectionString)) {
                cnn.Open();
                // Five untyped columns default to string, which lets the lambda below read them
                // with Field<string>. Balance rows fill columns two and three with empty strings.
                var tbl = new System.Data.DataTable();
                tbl.Columns.Add();
                tbl.Columns.Add();
                tbl.Columns.Add();
                tbl.Columns.Add();
                tbl.Columns.Add();

                var cmd = new OdbcCommand(strbalans, cnn);
                var reader = cmd.ExecuteReader();
                // Values are stripped of NUL characters and trimmed before being stored.
                while (reader.Read())
                    tbl.Rows.Add(new object[] { reader[0].ToString().Replace("\0", "").Trim(), reader[1].ToString().Replace("\0", "").Trim(), reader[2].ToString().Replace("\0", "").Trim(), reader[3].ToString().Replace("\0", "").Trim(), reader[4].ToString().Replace("\0", "").Trim() });

                var cmd2 = new OdbcCommand(strbudget, cnn);
                var reader2 = cmd2.ExecuteReader();
                while (reader2.Read())
                    tbl.Rows.Add(new object[] { reader2[0].ToString().Replace("\0", "").Trim(), reader2[1].ToString().Replace("\0", "").Trim(), reader2[2].ToString().Replace("\0", "").Trim(), reader2[3].ToString().Replace("\0", "").Trim(), reader2[4].ToString().Replace("\0", "").Trim() });

                
                // Sorting by ledger, description and cost-centre code keeps each ledger's rows
                // together in the output.
                var qr = from k in tbl.AsEnumerable()
                    orderby k[0], k[1], k[2]
                    select k;

                foreach (var x in qr.ToList()) {
                    // informant gebruikt decimal(18, 15) en wij gebruiken decimal(18, 2)
                    var rekening = new Rekening {GrootboekNr = x[0].ToString()};
                    var omschrijving = x[1].ToString();
                    var kostenplaatscode = x[2].ToString();
                    var kostenplaatsomschrijving = x[3].ToString();
                    var bedrag = new decimal();
                    string s = x[4].ToString();
                    // A value that fails to parse stays 0 and that row is later skipped. Parsing
                    // follows the current culture.
                    decimal.TryParse(s, out bedrag);
                    bedrag = Math.Round(bedrag, 2);
                    // Only rows without a cost-centre code are netted. For example, a ledger total
                    // of 1000 with cost-centre rows of 300 and 200 on that ledger gives 500.
                    if (string.IsNullOrEmpty(kostenplaatscode)) {
                        //Het bedrag in Lanlerix is exclusief de bedragen per kostenplaats, de bedragen in Informant inclusief.
                        //Daarom moeten we in Informant van het opgehaalde bedrag het bedrag per kostenplaats aftrekken.
                        decimal bedragPerkostenplaats = qr.Where(r => r.Field<string>(0) == rekening.GrootboekNr && !string.IsNullOrEmpty(r.Field<string>(2))).Sum(r =>
                                                             {
                                                                 decimal bedr = new decimal();
                                                                 decimal.TryParse(r[4].ToString(), out bedr);
                                                                 bedr = Math.Round(bedr, 2);
                                                                 return bedr;
                                                             });
                        bedrag -= bedragPerkostenplaats;
                    }

                    // A positive amount goes to debit, a negative one to credit as its absolute
                    // value, and the other column is set to "0".
                    var debet = bedrag > 0 ? bedrag.ToString() : "0";
                    var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                    if (bedrag != 0)
                        dtbl.Rows.Add(rekening.GrootboekNr, omschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }
            return dtbl;
        }

        /// <summary>
        /// Always returns null.
        /// </summary>
        public override string Validate() {
            return null;
        }

        private void GetAdministraties() {
            // Only the given directory is searched, not its subdirectories.
            var odbcfiles = Directory.GetFiles(formulier.InformantDirectory, "*.dsn");

            administraties.Clear();
            foreach (var odbcfile in odbcfiles) {
                //Is het dan wel een informant-bestand, met informant in de bestandsnaam kun je ook het verkeerde bestand selecteren
                string bestand = Path.GetFileNameWithoutExtension(odbcfile);
                // Contains is case-sensitive, so only names with lowercase "informant" are kept.
                // The first 14 characters are dropped for the display name, and Substring throws
                // ArgumentOutOfRangeException if the name is shorter than that.
                if (bestand.Contains("informant"))
                    administraties.Add(odbcfile, bestand.Substring(14));
            }
        }

        /// <summary>
        /// Holds only the ledger number of the row being processed.
        /// </summary>
        private sealed class Rekening
        {
            public string GrootboekNr;
        }
    }
}
