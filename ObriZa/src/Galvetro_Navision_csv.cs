/*
 * Reads accounting CSV exports from a folder chosen on a form and turns them into a cumulative
 * trial balance per ledger account for a requested year and period. Formulier creates the form
 * that holds the folder path. VoorbereidenInlezen parses chart-of-accounts files and ledger-entry
 * files into the Rekeningen and Conversietabel lists. Inlezen then filters, groups and totals
 * Conversietabel into a debit/credit DataTable. Because Inlezen reads the list filled by
 * VoorbereidenInlezen, VoorbereidenInlezen must run first, and again whenever the folder contents
 * change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using BelvaRix;
using System.IO;
using ValbeVel;
using System.Runtime.InteropServices;
using System.Globalization;
using Noogen.Validation;

namespace ObriZa
{
    public class Galvetro_Navision_csv : PakketKoppelingBase
    {
        /// <summary>
        /// Chart of accounts from the last VoorbereidenInlezen run, used only to look up a
        /// description and a result/balance type for each ledger entry.
        /// </summary>
        private List<Rekening> Rekeningen;
        /// <summary>
        /// One record per dated ledger line; Inlezen aggregates from this list and nothing else.
        /// </summary>
        private List<Conversierecord> Conversietabel;
        public string ConnectionString
        {
            get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"; }
        }
        public override Form Formulier
        {
            // The form is created lazily and reused; its Disposed handler clears the field, so the
            // next access builds a fresh form with both handlers attached again.
            get { if (formulier == null) { formulier = new Forms.FrmImportmap(); formulier.Disposed += new EventHandler(formulier_Disposed); formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged); } return formulier; }
        }
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            // A settings change on the form is passed on to the base class notification.
            AdministratiesChanged();
        }
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        public override bool Beschikbaar
        {
            // The package is offered only when the licence list contains the RUYSCHNAV type.
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.RUYSCHNAV); }
        }
        public override bool? RequieresLogin
        {
            get { return false; }
        }
        public override List<string> Administraties
        {
            // There is one fixed administration entry, since the data comes from a folder rather
            // than from separate administrations.
            get { return new List<string> { "Leeg" }; }
        }
        public override string FinancieelPakket
        {
            get { return "Navision Galvetro International (.csv)"; }
        }
        public override string PakketID
        {
            get { return "Galvetro_Navision_csv"; }
        }
        public string ExtensiesImportbestand
        {
            get { return "CSV-Bestand,csv"; }
        }
        public override bool Importbestand
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Reads the folder stored on the form, so the form must have been created through
        /// Formulier before this runs. Any exception, including a malformed line, stops reading and
        /// is shown in a message box, leaving the lists partly filled.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            try
            {
                // Both lists are rebuilt on every call, so a second import does not add to the
                // first.
                Rekeningen = new List<Rekening>();
                Conversietabel = new List<Conversierecord>();
                if (Directory.Exists(formulier.Importmap))
                {
                    foreach (var bestand in Directory.GetFiles(formulier.Importmap, "*.csv").OrderBy(f => f.ToLower().Contains("t15") ? 0 : 1))
                    {
                        // A file whose lowercased name contains "t15" is treated as a chart of
                        // accounts. A name containing both markers is read by both blocks.
                        if (bestand.ToLower().Contains("t15"))
                        {
                            var data = File.ReadAllLines(bestand);
                            var isTitel = true;
                            foreach (var line in data)
                            {
                                if (isTitel)
                                {
                                    // The first line of each file is a header and is skipped.
                                    isTitel = false;
                                }
                                else
                                {
                                    var items = line.Split(';');
                                    // Columns are split on semicolons and surrounding quotes are
                                    // stripped: column 0 holds the code, 1 the description and 6
                                    // the type.
                                    var grootboeknr = items[0].Replace("\"", "");
                                    var omschrijving = items[1].Replace("\"", "");
                                    var rptype = items[6].Replace("\"", "");
                                    var rekening = new Rekening
                                    {
                                        Code = grootboeknr,
                                        Omschrijving = omschrijving,
                                        ResultaatBalans = rptype=="Resultatenrekening" ? "R" : "B"
                                    };
                                    Rekeningen.Add(rekening);
                                }
                            }
                        }
                        if (bestand.ToLower().Contains("t17"))
                        {
                            var data = File.ReadAllLines(bestand);
                            var isTitel = true;
                            foreach (var line in data)
                            {
                                if (isTitel)
                                {
                                    isTitel = false;
                                }
                                else
                                {
                                    var items = line.Split(';');
                                    // In ledger files, column 1 holds the account, 2 the booking
                                    // date and 7 the amount.
                                    var grootboeknr = items[1].Replace("\"", "");
                                    var boekdatum = items[2].Replace("\"", "");
                                    var bedrag = items[7].Replace("\"", "");

                                    // Rows whose date field contains "U" are left out of the
                                    // conversion entirely.
                                    if (!boekdatum.Contains("U"))
                                    {
                                        // The date must match dd-MM-yy exactly, otherwise parsing
                                        // throws and the whole import stops. For example,
                                        // "05-03-24" gives month 3 and a year taken from the
                                        // two-digit "24".
                                        var datum = DateTime.ParseExact(boekdatum, "dd-MM-yy", CultureInfo.InvariantCulture);
                                        var jaar = datum.Year;
                                        var periode = datum.Month;
                                        decimal saldo = 0;
                                        // The amount is parsed with the current culture; an
                                        // unparseable amount leaves saldo at 0 instead of failing.
                                        decimal.TryParse(bedrag, out saldo);
                                        saldo = Math.Round(saldo, 2);
                                        // An entry whose account is not in the chart gets an empty
                                        // description and counts as a balance account, which makes
                                        // it carry over from earlier years. Chart files are read
                                        // before ledger files, whatever the folder listing order.
                                        var rek = Rekeningen.FirstOrDefault(x => x.Code == grootboeknr);
                                        var rec = new Conversierecord
                                        {
                                            Jaar = jaar,
                                            Periode = periode,
                                            GrootboekNr = grootboeknr,
                                            Omschrijving = rek == null ? "" : rek.Omschrijving,
                                            Type = rek == null ? "B" : rek.ResultaatBalans,
                                            Saldo = saldo
                                        };
                                        Conversietabel.Add(rec);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private class Rekening
        {
            public string Code;
            public string Omschrijving;
            public string ResultaatBalans;
        }
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Type;
            public string Omschrijving;
            public decimal Saldo;
        }
        private Forms.FrmImportmap formulier;
        /// <summary>
        /// Builds the balance up to and including the given period. With jaar 2024 and periode 3, a
        /// balance account entry from 2023 counts, a result account entry from 2023 does not, an
        /// entry in 2024 month 2 counts and one in 2024 month 5 does not.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var conversiedata = new DataTable();
            conversiedata.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            var filteredData = Conversietabel.Where(x => (x.Type == "B" && x.Jaar < jaar) || (x.Jaar == jaar && x.Periode <= periode));
            // Grouping on both account and description keeps rows with the same account but a
            // different description apart. Groups are ordered by account code as a string.
            var grouppedData = filteredData.GroupBy(x => new { x.GrootboekNr, x.Omschrijving }).OrderBy(g => g.Key.GrootboekNr).Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Saldo) });
            foreach (var rec in grouppedData)
            {
                string gbn = rec.GrootboekNr;
                string omschrijving = rec.Omschrijving;
                // A positive total goes to Debet and anything else to Credit as an absolute value.
                // For example, −125.50 gives Debet "0" and Credit 125.50, and a zero total gives
                // "0" in both columns.
                string debet = rec.Saldo > 0 ? rec.Saldo.ToString() : "0";
                string credit = rec.Saldo > 0 ? "0" : Math.Abs(rec.Saldo).ToString();
                conversiedata.Rows.Add(gbn, omschrijving, debet, credit);
            }
            return conversiedata;
        }

        public override string Validate()
        {
            return "";
        }
        /// <summary>
        /// Calls ReleaseComObject repeatedly until the returned reference count is no longer above
        /// zero, then forces a garbage collection.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int i;
                do
                {
                    i = Marshal.ReleaseComObject(obj);
                } while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
}
