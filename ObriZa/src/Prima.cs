/*
 * Reads ledger balances for a Prima company from Access BASE.MDB files through ODBC.
 * GetAdministraties parses the [Companies] section of DATA.INI in the Prima data directory and
 * keeps only the companies that have a folder under COMPANY. For a given year, ConnectionString
 * picks the company's own BASE.MDB or the first GA* subfolder database whose periodes table holds
 * more than ten periods ending in that year. Inlezen then sums the bookings per account up to a
 * period. The chosen file fixes the year, and the query itself has no year filter.
 */
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
    public class Prima : PakketKoppelingBase
    {
        FrmPrima formulier;

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmPrima();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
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

        /// <summary>
        /// Returns an empty string when the selection is not a listed company or when no database
        /// covers the year. Inlezen then returns an empty table.
        /// </summary>
        private string ConnectionString(int jaar)
        {
            if (!administraties.Values.Contains(this.Administratie)) return "";

            // The key is the company number, so the folder is PrimaDataDirectory\COMPANY\number.
            var key = administraties.Where(x => x.Value == this.Administratie).First().Key;
            var dir = Path.Combine(Path.Combine(SettingsDBKoppeling.PrimaDataDirectory, "COMPANY"), key);
            var database = Path.Combine(dir, "BASE.MDB");
            var checkPeriod = ControleerPeriodetabel(database, jaar);

            if (!checkPeriod)
            {
                // The GA* subfolders are searched only when the main database fails the check. The
                // first matching folder, in the order GetDirectories returns them, is used.
                var subdir = new DirectoryInfo(dir).GetDirectories();
                foreach (var d in subdir)
                {
                    if (d.Name.StartsWith("GA"))
                    {
                        database = Path.Combine(d.FullName, "BASE.MDB");
                        checkPeriod = ControleerPeriodetabel(database, jaar);
                        if (checkPeriod)
                        {
                            break;
                        }
                    }
                }
            }
            if (!checkPeriod) return "";
            return string.Concat("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + database + ";");
        }

        /// <summary>
        /// Returns false for a missing file or too few periods. Errors while opening or querying
        /// the database are passed on to the caller.
        /// </summary>
        private bool ControleerPeriodetabel(string database, int jaar)
        {
            if (File.Exists(database))
            {
                using (OdbcConnection conn = new OdbcConnection(string.Concat("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + database + ";")))
                {
                    var query = string.Format("SELECT COUNT(*) FROM periodes WHERE YEAR(totdat) = {0}", jaar);
                    conn.Open();
                    OdbcCommand command = new OdbcCommand(query, conn);
                    OdbcDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        var countText = reader[0].ToString();
                        int count = int.Parse(countText);
                        // The count must exceed 10, so twelve periods ending in the year pass,
                        // while ten do not.
                        if (count > 10) return true;
                    }
                    reader.Close();
                    conn.Close();
                }
            }
            return false;
        }

        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.DBPRIMA || t == LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        private Dictionary<string, string> administraties = new Dictionary<string,string>();

        public override List<string> Administraties
        {
            get
            {
                // The list is reloaded whenever it is empty and a data directory is set. When no
                // companies are found, every access therefore reads DATA.INI again.
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.PrimaDataDirectory) && (administraties == null || administraties.Count == 0))
                {
                    GetAdministraties();
                }

                return administraties.Values.OrderBy(a => a).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Prima"; }
        }

        public override string PakketID
        {
            get { return "Prima_db"; }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable result = new DataTable();
            result.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            var connectionString = ConnectionString(jaar);
            if (!string.IsNullOrEmpty(connectionString))
            {
                using (var conn = new OdbcConnection(connectionString))
                {
                    // The period is padded to two digits because t3.periode is compared as text:
                    // '03' <= '12' holds, while '3' would sort after '12'. Each booking is matched
                    // to the period whose date range contains its date, and debet minus kredit is
                    // summed per account.
                    var query = string.Format("SELECT t1.grbnr, t2.omschr, SUM (t1.debet - t1.kredit) "+
                    "FROM ((mutreg t1 INNER JOIN grtboek t2 ON t2.grbnr = t1.grbnr) "+
                    "INNER JOIN periodes t3 ON t1.datum >= t3.vandat AND t1.datum <= t3.totdat) "+
                    "WHERE t3.periode <= '{0}' "+
                    "GROUP BY t1.grbnr, t2.omschr ORDER BY t1.grbnr", periode.ToString("00"));
                    conn.Open();
                    OdbcCommand command = new OdbcCommand(query, conn);
                    OdbcDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        decimal bedrag = new decimal(0);
                        // A failed parse leaves 0. The sign then picks the column, as in the other
                        // packages: 80.456 gives Debet "80.46", and -80 gives Credit "80".
                        decimal.TryParse(reader[2].ToString(), out bedrag);
                        bedrag = Math.Round(bedrag, 2);
                        var debet = bedrag > 0 ? bedrag.ToString() : "0";
                        var credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();
                        result.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(),
                            debet, credit);
                    }
                    reader.Close();
                    conn.Close();
                }
            }
            return result;
        }

        public override string Validate()
        {
            return null;
        }

        void GetAdministraties()
        {
            var primaMap = SettingsDBKoppeling.PrimaDataDirectory;
            // A new dictionary replaces the old one, so companies that have disappeared from
            // DATA.INI drop out.
            administraties = new Dictionary<string, string>();
            if (!string.IsNullOrEmpty(primaMap))
            {
                if (File.Exists(primaMap+@"\DATA.INI"))
                {
                    var regels = File.ReadAllLines(Path.Combine(primaMap, "DATA.INI"));
                    bool bedrijvenSectie = false;
                    foreach (var regel in regels)
                    {
                        // The section end is checked before the header test, so any later line
                        // starting with "[" stops the reading of companies.
                        if (bedrijvenSectie && regel.StartsWith("[")) bedrijvenSectie = false;

                        if (regel.Contains("[Companies]"))
                        {
                            bedrijvenSectie = true;
                            continue;//Ga naar de volgende regel
                        }
                        if (bedrijvenSectie)
                        {
                            // Only lines with exactly one '=' are taken. For "12=Name,x" the key
                            // is "12" and the display value is "Name (12)", taken from the text
                            // before the first comma.
                            var regelsplitsing = regel.Split('=');
                            if (regelsplitsing.Count() == 2)
                            {
                                var administratienummer = regelsplitsing[0];
                                var administratienaam = regelsplitsing[1].Split(',').FirstOrDefault();
                                // Companies listed without a COMPANY subfolder are ignored. A
                                // duplicate number makes Add throw, and nothing here catches that.
                                if (Directory.Exists(Path.Combine(Path.Combine(primaMap, "COMPANY"), administratienummer)))
                                {
                                    administraties.Add(administratienummer, string.Format("{0} ({1})", administratienaam, administratienummer));
                                }
                            }
                        }
                    }
                }
            }
            if (administraties.Count > 0 && string.IsNullOrEmpty(this.Administratie))
            {
                // When nothing is selected yet, the first parsed company is chosen.
                this.Administratie = administraties.First().Value;
            }
        }
    }
}
