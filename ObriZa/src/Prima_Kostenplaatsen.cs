/*
 * Reads cost-centre balances from the accounting package's Access databases through the Microsoft
 * Access ODBC driver. The list of administrations comes from the [Companies] section of DATA.INI
 * in the configured data directory. It is kept as folder id mapped to display text, and the base
 * class's Administratie holds that display text. For a requested year, ConnectionString picks the
 * BASE.MDB whose periodes table fits that year. Inlezen then sums bookings per account and cost
 * centre up to the chosen period. When the settings form reports a change, the list is rebuilt and
 * listeners are notified through AdministratiesChanged.
 */
namespace ObriZa
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Odbc;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using ObriZa.Forms;
    using BelvaRix;

    public class Prima_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// Key is the company folder id and value is "name (id)". Because the id is part of the
        /// value, each value points back to exactly one key.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();
        private FrmPrima formulier;

        public override Form Formulier
        {
            get
            {
                // The form is built on first access and reused. The Disposed handler clears the
                // field, so the next access builds a fresh form.
                if (formulier == null)
                {
                    formulier = new FrmPrima();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // The list is rebuilt before listeners are notified, so they read the new data
            // directory's companies.
            GetAdministraties();
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Returns "" when the selected display text is not in the list, or when no database for
        /// the year is found. Example: for id "A", COMPANY\A\BASE.MDB is tried first, then each GA*
        /// subfolder in the order GetDirectories returns; the first that passes wins.
        /// </summary>
        private string ConnectionString(int jaar)
        {
            if (!administraties.Values.Contains(Administratie)) return "";

            string adminID = administraties.Where(x => x.Value == Administratie).First().Key;
            
            //Controleer of de afdeling database op de normale manier staat opgeslagen
            string peildatabase = Path.Combine(Path.Combine(Path.Combine(SettingsDBKoppeling.PrimaDataDirectory, "COMPANY"), adminID), "BASE.MDB");
            bool peildatabasefound = ControleerPeriodetabel(peildatabase, jaar);

            //Controleer of de afdeling database in de GAX structuur zit
            if (!peildatabasefound)
            {
                string peildirpath = Path.Combine(Path.Combine(SettingsDBKoppeling.PrimaDataDirectory, "COMPANY"), adminID);
                DirectoryInfo di_peil = new DirectoryInfo(peildirpath);
                // The id folder was checked to exist when the list was built in GetAdministraties.
                foreach (DirectoryInfo di in di_peil.GetDirectories())
                {
                    if (di.Name.StartsWith("GA"))
                    {
                        peildatabase = Path.Combine(di.FullName, "BASE.MDB");
                        peildatabasefound = ControleerPeriodetabel(peildatabase, jaar);

                        if (peildatabasefound)
                        {
                            break;
                        }
                    }
                }
            }

            //Als de database niet gevonden is return dan geen connection string
            if (!peildatabasefound) return "";

            string connStr = "Driver={Microsoft Access Driver (*.mdb)};" +
                            "DBQ=" + peildatabase + ";";

            return connStr;
        }

        /// <summary>
        /// A database matches a year only when its periodes table has more than 10 rows whose
        /// totdat falls in that year. A missing file, or a count of 10 or fewer, gives false.
        /// Example: 12 monthly periods ending in the year gives 12 &gt; 10, so true.
        /// </summary>
        private bool ControleerPeriodetabel(string database, int jaar)
        {
            if (File.Exists(database))
            {
                using (OdbcConnection peilcon = new OdbcConnection("Driver={Microsoft Access Driver (*.mdb)};DBQ=" + database + ";"))
                {
                    string peilcheck = string.Format("SELECT COUNT(*) FROM periodes WHERE YEAR(totdat) = {0}", jaar);
                    peilcon.Open();
                    OdbcCommand peilcmd = new OdbcCommand(peilcheck, peilcon);
                    OdbcDataReader peilreader = peilcmd.ExecuteReader();
                    if (peilreader.Read())
                    {
                        string amount = peilreader[0].ToString();
                        int aantal = int.Parse(amount);
                        if (aantal > 10) return true;
                    }
                    peilreader.Close();
                    peilcon.Close();
                }
            }
            return false;
        }

        public override bool Beschikbaar
        {
            // Available when the licence list holds either the single-package licence type or the
            // all-packages type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBPRIMA || t == SettingsDBKoppeling.LicentieType.DBALLES); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }

        }

        public override List<string> Administraties
        {
            get
            {
                // Loads only when a data directory is set and the list is empty. An empty result
                // is therefore re-read on every access.
                if (!string.IsNullOrEmpty(SettingsDBKoppeling.PrimaDataDirectory) && (administraties == null || administraties.Count == 0))
                {
                    GetAdministraties();
                }

                // Returned sorted by display text, not in file order.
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
                                                       new DataColumn("Kostenplaatscode", typeof(string)),
                                                       new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                                                       new DataColumn("Debet", typeof(string)),
                                                       new DataColumn("Credit", typeof(string)) });

            // The year only selects the database file through ConnectionString; the query itself
            // filters on period number alone.
            using (OdbcConnection con = new OdbcConnection(ConnectionString(jaar)))
            {
                // Net amount (debet minus kredit) per account and cost centre, over bookings dated
                // inside periods up to the chosen one. The period is zero-padded and compared as
                // text, so 3 becomes '03'. The cost-centre description comes from the cost-centre table.
                string querystr = String.Format("SELECT t1.grbnr, t2.omschr, t1.kostenpl, t3.omschr, SUM (t1.debet - t1.kredit) " +
                       " FROM (((mutreg t1 INNER JOIN grtboek t2 ON t2.grbnr = t1.grbnr) " +
                       " INNER JOIN periodes t4 ON t1.datum >= t4.vandat AND t1.datum <= t4.totdat) " +
                       " LEFT JOIN kstplts t3 ON t3.kstplts = t1.kostenpl) WHERE t4.periode <= '{0}' " +
                       "GROUP BY t1.grbnr, t2.omschr, t1.kostenpl, t3.omschr " +
                       "ORDER BY t1.grbnr, t1.kostenpl", periode.ToString("00"));
                       
                con.Open();
                OdbcCommand cmd = new OdbcCommand(querystr, con);
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    decimal saldo = 0;
                    // A value that fails to parse stays 0, which yields "0" in both columns.
                    // Example: -125.456 rounds to -125.46, so Debet "0" and Credit "125.46". The
                    // strings use the current culture's decimal separator.
                    decimal.TryParse(reader[4].ToString(), out saldo);
                    saldo = Math.Round(saldo, 2);
                    string debet = saldo > 0 ? saldo.ToString() : "0";
                    string credit = saldo > 0 ? "0" : Math.Abs(saldo).ToString();

                    // The LEFT JOIN can leave the cost-centre description as DBNull, whose
                    // ToString is empty, so the row still gets added.
                    result.Rows.Add(reader[0].ToString().Trim(), reader[1].ToString().Trim(), reader[2].ToString().Trim(), reader[3].ToString().Trim(), debet, credit);
                }
                reader.Close();
                con.Close();
            }

            return result;
        }

        public override string Validate()
        {
            return null;
        }


        /// <summary>
        /// Replaces the dictionary instead of clearing it. In the [Companies] section, each line of
        /// the form id=name,... with exactly one '=' adds an entry, but only if COMPANY\id exists.
        /// A repeated id makes Add throw.
        /// </summary>
        private void GetAdministraties()
        {
            string primadirpath = SettingsDBKoppeling.PrimaDataDirectory;
            administraties = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(primadirpath) && File.Exists(primadirpath + "\\DATA.INI"))
            {
                string[] inifilelines = File.ReadAllLines(Path.Combine(primadirpath, "DATA.INI"));
                bool reading_admins = false;
                foreach (var line in inifilelines)
                {
                    // This check runs before the header test, so a later [Companies] line still
                    // switches reading back on.
                    if (reading_admins && line.StartsWith("[")) reading_admins = false;

                    if (line.Contains("[Companies]"))
                    {
                        reading_admins = true;
                    }
                    else
                    {
                        if (reading_admins)
                        {
                            string[] pair = line.Split(new char[]{'='});
                            if (pair.Count() == 2)
                            {
                                string adminid = pair[0];
                                // Only the text before the first comma is kept. Example:
                                // "A=Shop,1" becomes "Shop (A)".
                                string adminnaam = pair[1].Split(new char[] { ',' }).FirstOrDefault();
                                if (Directory.Exists(Path.Combine(Path.Combine(primadirpath, "COMPANY"), adminid)))
                                {
                                    administraties.Add(adminid, string.Format("{0} ({1})", adminnaam, adminid));
                                }
                            }
                        }
                    }
                }
            }

            // Defaults to the first entry added, which is the first valid company in the file.
            if (administraties.Count > 0 && string.IsNullOrEmpty(Administratie))
            {
                Administratie = administraties.First().Value;
            }
        }
    }
}
