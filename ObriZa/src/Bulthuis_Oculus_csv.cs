/*
 * Reads general-ledger balances for one administration from semicolon-separated GRBKBUL<year>.CSV
 * files in a folder chosen on an FrmImportmap form. When the folder setting changes,
 * GetAdministraties reads the newest matching file to build the code-to-display-name map. That map
 * fills the administration list and AdministratieID. VoorbereidenInlezen must run before Inlezen:
 * it loads each year's file into Conversietabel as one record per account per period, and Inlezen
 * then groups that table into a debit/credit DataTable for a single period. Every column lookup
 * goes through BepaalWaarde, which finds values by header name rather than by fixed position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Globalization;

namespace ObriZa
{
    public class Bulthuis_Oculus_csv : PakketKoppelingBase
    {
        /// <summary>
        /// Filled by VoorbereidenInlezen and read by Inlezen; it is null until VoorbereidenInlezen
        /// has run at least once.
        /// </summary>
        List<Conversierecord> Conversietabel;

        /// <summary>
        /// Maps the administration code from the BDFNR column to the text shown to the user, for
        /// example "Name (01)"; AdministratieID performs the reverse lookup.
        /// </summary>
        private Dictionary<string, string> administraties = new Dictionary<string, string>();

        private Forms.FrmImportmap formulier = null;
        /// <summary>
        /// Creates the form lazily and wires its events once; when the form is disposed the field
        /// is cleared, so the next access builds a new form with fresh handlers.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmImportmap();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                }
                return formulier;
            }
        }

        /// <summary>
        /// An empty folder clears the map instead of scanning; in both cases listeners are told
        /// through AdministratiesChanged so the list can refresh.
        /// </summary>
        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(formulier.Importmap)) administraties = new Dictionary<string, string>();
            else GetAdministraties();
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }


        /// <summary>
        /// Reverse lookup from the selected display text to its code; it yields null when no entry
        /// matches, and then no row in VoorbereidenInlezen passes the administration filter.
        /// </summary>
        private string AdministratieID
        {
            get
            {
                return administraties
                    .Where(admin => admin.Value.Equals(this.Administratie))
                    .Select(admin => admin.Key)
                    .FirstOrDefault();
            }
        }


        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.BULTHSOCUL); }
        }
        public override bool? RequieresLogin
        {
            get { return false; }
        }
        /// <summary>
        /// Reads the form field directly, so the form must already exist through Formulier. The map
        /// is rebuilt only when it is empty, and the names are returned sorted alphabetically.
        /// </summary>
        public override List<string> Administraties
        {
            get
            {
                if (!string.IsNullOrEmpty(formulier.Importmap))
                {
                    if ((administraties == null) || (administraties.Count == 0))
                    {
                        GetAdministraties();
                    }
                }
                return administraties.Values.OrderBy(naam => naam).ToList();
            }
        }

        public override string FinancieelPakket
        {
            get { return "Oculus Bulthuis (.csv)"; }
        }

        public override string PakketID
        {
            get { return "Bulthuis_Oculus_csv"; }
        }


        public override bool Importbestand
        {
            get { return false; }
        }

        /// <summary>
        /// Years are taken inclusively, so 2021 to 2022 reads GRBKBUL2021.CSV and GRBKBUL2022.CSV;
        /// a year with no file is passed over.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            Conversietabel = new List<Conversierecord>();
            for (int jaar = jaarstart; jaar <= jaartm; jaar++)
            {
                var bestandsnaam = "GRBKBUL" + jaar.ToString() + ".CSV";
                var volledig_pad = Path.Combine(formulier.Importmap, bestandsnaam);
                if (File.Exists(volledig_pad))
                {
                    string[] st = File.ReadAllLines(volledig_pad);
                    string kopregel = "";
                    foreach (string regel in st)
                    {
                        // The first line is the header, and its column names are passed to every
                        // BepaalWaarde call for the lines that follow.
                        if (string.IsNullOrEmpty(kopregel))
                        {
                            kopregel = regel;
                            continue;
                        }
                        var administratiecode = BepaalWaarde("BDFNR", kopregel, regel);
                        // Rows belonging to any administration other than the selected one are
                        // skipped.
                        if (administratiecode != AdministratieID) continue;

                        var rekeningnr = BepaalWaarde("GBRNR", kopregel, regel);
                        var omschrijving = BepaalWaarde("GROMS", kopregel, regel);

                        Decimal begindebet = 0;
                        var waarde = BepaalWaarde("BBBDR", kopregel, regel);
                        // Parsed with Dutch formatting, so "1.234,56" becomes 1234.56; a value
                        // that fails to parse leaves 0.
                        Decimal.TryParse(waarde, NumberStyles.Currency, new CultureInfo("nl-NL"), out begindebet);
                        begindebet = Math.Round(begindebet, 2);

                        // Each account yields 13 records, one per period, and each holds the
                        // opening balance plus that period's DMPnn minus CMPnn. For example,
                        // opening 100 with DMP03 40 and CMP03 10 gives 130 for period 3.
                        for (int periode = 1; periode <= 13; periode++)
                        {
                            Decimal debet = 0;
                            waarde = BepaalWaarde(string.Format("DMP{0:00}", periode), kopregel, regel);
                            Decimal.TryParse(waarde, NumberStyles.Currency, new CultureInfo("nl-NL"), out debet);
                            debet = Math.Round(debet, 2);

                            Decimal credit = 0;
                            waarde = BepaalWaarde(string.Format("CMP{0:00}", periode), kopregel, regel);
                            Decimal.TryParse(waarde, NumberStyles.Currency, new CultureInfo("nl-NL"), out credit);
                            credit = Math.Round(credit, 2);

                            Decimal totaaldebet = begindebet + debet - credit;

                            Int32 tirekeningnr = 0;
                            Int32.TryParse(rekeningnr, out tirekeningnr);
                            // Rows whose GBRNR is not a nonzero integer, such as "0" or text, are
                            // not recorded.
                            if (tirekeningnr != 0)
                            {
                                var conversie = new Conversierecord();
                                conversie.Jaar = jaar;
                                conversie.Periode = periode;
                                conversie.GrootboekNr = rekeningnr;
                                conversie.Omschrijving = omschrijving;
                                conversie.Debet = totaaldebet;
                                Conversietabel.Add(conversie);
                            }
                        }
                    }
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable table = new DataTable();
            table.Columns.AddRange(new DataColumn[] 
            { 	new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string))
            });


            var qperiode = periode;
            // A request for period 12 is served from the period-13 records, so December uses the
            // thirteenth column pair.
            if (periode == 12) qperiode = 13;
            var adminid = AdministratieID;

            // Grouping by number and description merges repeated rows for the same account.
            // Ordering is by the number as a string, so "1000" sorts before "200".
            var totalen = Conversietabel
                                .Where(x => x.Jaar == jaar && x.Periode == qperiode)
                                .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                                .OrderBy(g => g.Key.GrootboekNr)
                                .Select(g => new
                                                {
                                                    GrootboekNr = g.Key.GrootboekNr,
                                                    Omschrijving = g.Key.Omschrijving,
                                                    Saldo = g.Sum(x => x.Debet - x.Credit)
                                                });
            foreach (var q in totalen)
            {
                var grootboekNummer = q.GrootboekNr;
                var grootboekOmschrijving = q.Omschrijving;
                // A positive balance goes to Debet; anything else goes to Credit as its absolute
                // value. For example, 150 gives 150/0, -75 gives 0/75 and 0 gives 0/0.
                var saldo = q.Saldo > 0 ? q.Saldo.ToString() : "0";
                var saldo2 = q.Saldo > 0 ? "0" : Math.Abs(q.Saldo).ToString();
                table.Rows.Add(grootboekNummer, grootboekOmschrijving, saldo, saldo2);
            }

            return table;
        }

        public override string Validate()
        {
            return "";
        }

        /// <summary>
        /// Calls ReleaseComObject until the reported reference count reaches zero, then forces a
        /// garbage collection.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int refCount = 0;
                do
                {
                    refCount = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                } while (refCount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }


        /// <summary>
        /// Any exception is logged rather than thrown, and the map keeps whatever was added before
        /// the failure.
        /// </summary>
        private void GetAdministraties()
        {
            administraties = new Dictionary<string, string>();
            try
            {
                // Sorting the names in descending order puts the latest year first; only that
                // file's rows are read, because the loop breaks after the first matching name.
                var files = Directory
                          .GetFiles(formulier.Importmap, "*.CSV")
                          .OrderByDescending(x => x);
                if (files == null || files.Count() == 0) return;

                foreach (var filename in files)
                {
                    // A 15-character name fits GRBKBUL plus a four-digit year plus .CSV. The
                    // StartsWith and EndsWith checks are case-sensitive.
                    if (System.IO.Path.GetFileName(filename).Length == 15 &&
                        System.IO.Path.GetFileName(filename).StartsWith("GRBKBUL") &&
                        System.IO.Path.GetFileName(filename).EndsWith(".CSV"))
                    {
                        var regels = File.ReadAllLines(filename);
                        string kopregel = "";
                        foreach (string regel in regels)
                        {
                            if (string.IsNullOrEmpty(kopregel))
                            {
                                kopregel = regel;
                                continue;
                            }
                            var adminid = BepaalWaarde("BDFNR", kopregel, regel);
                            var adminnaam = BepaalWaarde("ADMID", kopregel, regel);
                            // Empty codes are skipped, and the first name seen for a code is kept.
                            if (string.IsNullOrEmpty(adminid) || administraties.ContainsKey(adminid)) continue;
                            administraties.Add(adminid, string.Format("{0} ({1})", adminnaam, adminid));
                        }
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        /// <summary>
        /// Splits the header and the row on every semicolon and returns the row field at the
        /// header's index. For example, header "BDFNR;GBRNR" with row "01;1000" gives "1000" for
        /// GBRNR. An unknown column or a row that is too short gives an empty string.
        /// </summary>
        private string BepaalWaarde(string code, string kopregel, string regel)
        {
            var niets = "";
            var kopregels = kopregel.Split(';').ToList();
            var index = kopregels.IndexOf(code);
            if (index < 0) return niets;
            var regels = regel.Split(';').ToList();
            if (index > regels.Count() - 1) return niets;
            return regels[index];
        }

        /// <summary>
        /// One account balance for one year and period, with the signed balance held in Debet.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public decimal Debet { get; set; }
            public decimal Credit { get; set; }
        }
    }

}
