/*
 * Reads a semicolon-separated ledger export chosen on a file-selection form and returns debit and
 * credit balances per account. VoorbereidenInlezen parses the whole file into an in-memory list of
 * records, taking the path from the form when it exists and otherwise from the stored
 * Administratie text. Inlezen then sums those records cumulatively up to a given year and period
 * without reading the file again. Only a fixed placeholder administration is offered, and
 * validation always reports no error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValbeVel;
using BelvaRix;

using System.Data;
using System.IO;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;

namespace ObriZa
{
    public class Plug_Navision_csv : PakketKoppelingBase
    {
        public string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }

        private List<Conversierecord> Conversietabel;

        private Forms.FrmImportbestand formulier;
        /// <summary>
        /// Pre-fills the form with the allowed extension and with the stored file path, which is
        /// held in Administratie.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new Forms.FrmImportbestand();
                    formulier.ExtensiesImportbestand = this.ExtensiesImportbestand;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
                    formulier.Importbestand = this.Administratie;
                }
                return formulier;
            }
        }
        void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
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
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.PLUGNAVIM);
            }
        }

        public override Boolean? RequieresLogin
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Always returns one fixed placeholder entry, since the file itself is the source.
        /// </summary>
        public override List<string> Administraties
        {
            get { return new List<string>() { "Leeg" }; }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Plug (.csv)"; }
        }


        public override string PakketID
        {
            get { return "Plug_Navision_csv"; }
        }

        /// <summary>
        /// Passed to the form as the allowed file type: a description and an extension separated by
        /// a comma.
        /// </summary>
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
        /// Reads the path from the form, so Formulier must have been accessed first.
        /// </summary>
        public override string VolledigPadImportbestand
        {
            get
            {
                return formulier.Importbestand;
            }
        }

        /// <summary>
        /// Rebuilds the record list on each call; when the file does not exist, the list stays
        /// empty and Inlezen returns an empty table.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            Conversietabel = new List<Conversierecord>();

            var importbestand = formulier != null ? formulier.Importbestand : this.Administratie;
            if (File.Exists(importbestand))
            {
                var lijnen = File.ReadAllLines(importbestand);

                foreach (var lijn in lijnen)
                {

                    // Expected columns are year;period;account;description;amount. Lines with
                    // fewer than five fields are skipped, and extra fields are ignored.
                    var kolommen = lijn.Split(';');
                    if (kolommen.Count() < 5)
                    { continue; }

                    var jaartekst = kolommen[0];
                    var periodetekst = kolommen[1];
                    var grootboeknummer = kolommen[2];
                    var omschrijving = kolommen[3];

                    // A year or period that does not parse becomes 0, so such a record is still
                    // kept and counts as an earlier year in Inlezen.
                    int jaar = 0;
                    int.TryParse(jaartekst, out jaar);

                    int periode = 0;
                    int.TryParse(periodetekst, out periode);

                    decimal bedrag = 0;
                    var bedragtekst = kolommen[4];
                    // Parsed with the current culture and rounded to two decimals; an unparseable
                    // amount becomes 0.
                    decimal.TryParse(bedragtekst, out bedrag);
                    bedrag = Math.Round(bedrag, 2);

                    int grootboekgetal = 0;
                    int.TryParse(grootboeknummer, out grootboekgetal);
                    // Lines whose account is not a non-zero integer, such as header lines, are
                    // skipped. The account text is kept as it is, so "0800" stays "0800".
                    if (grootboekgetal == 0)
                    {
                        continue;
                    }

                    Conversierecord record = new Conversierecord();
                    record.Jaar = jaar;
                    record.Periode = periode;
                    record.GrootboekNr = grootboeknummer;
                    record.Omschrijving = omschrijving;
                    // The signed amount is stored entirely in Debet and Credit stays 0, so Debet
                    // minus Credit in Inlezen equals the amount.
                    record.Debet = bedrag;
                    Conversietabel.Add(record);
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable tabel = new DataTable();
            tabel.Columns.AddRange(new DataColumn[] { 
            new DataColumn("GrootboekNr",typeof(string)),
            new DataColumn("Omschrijving",typeof(string)),
            new DataColumn("Debet",typeof(string)),
            new DataColumn("Credit",typeof(string)),
            });

            // Records from every earlier year are included, together with the periods of jaar up
            // to periode. Grouping is by number and description together, so one account with two
            // spellings yields two rows. For example, amounts 100 and -40 give saldo 60, which
            // becomes Debet "60" and Credit "0".
            var saldilijst = Conversietabel.Where(x => x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode))
                                           .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                                           .OrderBy(g => g.Key.GrootboekNr)
                                           .Select(g => new { GrootboekNr = g.Key.GrootboekNr, Omschrijving = g.Key.Omschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) });

            foreach (var saldiregel in saldilijst)
            {
                string grootboeknummer = saldiregel.GrootboekNr;
                string grootboekomschrijving = saldiregel.Omschrijving;
                string Debet = saldiregel.Saldo > 0 ? saldiregel.Saldo.ToString() : "0";
                string Credit = saldiregel.Saldo > 0 ? "0" : Math.Abs(saldiregel.Saldo).ToString();

                // Rows with a zero balance are added as well.
                tabel.Rows.Add(grootboeknummer, grootboekomschrijving, Debet, Credit);
            }

            return tabel;
        }

        /// <summary>
        /// Returns an empty key, the same value the other handlers treat as no error.
        /// </summary>
        public override string Validate()
        {
            return "";
        }

        #region Hulpmethoden
        private class Conversierecord
        {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public decimal Debet;
            public decimal Credit;
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches zero, then forces a garbage
        /// collection.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int i;
                do
                {
                    i = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                while (i > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
        #endregion
    }
}
