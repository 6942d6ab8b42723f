/*
 * Reads a semicolon-separated import file into an in-memory list, then builds cumulative balance
 * tables from that list. The settings form supplies the file path, so the Formulier getter must
 * run before VolledigPadImportbestand or VoorbereidenInlezen is used. VoorbereidenInlezen parses
 * every usable line into Conversietabel once. Each later Inlezen call filters, groups and sums
 * that list for one period. Inlezen depends on VoorbereidenInlezen having run first, because
 * Conversietabel is null until then.
 */
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ObriZa
{
    public class Lansarix_Navision_csv : PakketKoppelingBase
    {
        /// <summary>
        /// Filled by VoorbereidenInlezen and only read by Inlezen; each prepare call replaces it
        /// entirely.
        /// </summary>
        private List<Conversierecord> Conversietabel;

        public string ConnectionString {
            get 
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }

        private class Conversierecord
        {
		    public int Jaar { get; set; }
		    public int Periode { get; set; }
		    public string GrootboekNr { get; set; }
		    public string Omschrijving { get; set; }
		    public decimal Bedrag { get; set; }
        }

        private Forms.FrmImportbestand formulier = null;
        public override Form Formulier
        {
            get
            {
                // The form is created lazily and reused until it is disposed. formulier_Disposed
                // clears the field, so the next get builds a new form and attaches the handlers
                // again.
                if (formulier == null)
                {
                    formulier = new Forms.FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;

                    // Pre-fills the form's file path from the base class's Administratie value.
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        private void formulier_OnSettingsChanged(object sender, EventArgs e)
        {
            AdministratiesChanged();
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        public override bool Beschikbaar
        {
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DRIESNAVIM); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }
        public override List<string> Administraties
        {
            get 
            {
                // Returns a single fixed entry; the data itself comes from the file chosen on the
                // form.
                return new List<string>() { "Leeg" };
            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision Lansarix (.csv)"; }
        }

        public override string PakketID
        {
            get { return "Lansarix_Navision_csv"; }
        }

        public string ExtensiesImportbestand
        {
            get { return "CSV-Bestand,csv"; }
        }

        public override bool Importbestand
        {
            get { return true; }
        }
        public override string VolledigPadImportbestand
        {
            get
            {
                // formulier is only created in the Formulier getter, so reading this before that
                // getter runs throws NullReferenceException.
                return formulier.Importbestand;
            }
        }

        /// <summary>
        /// Only the year bounds filter rows; maandstart and maandtm play no part, so every period
        /// of each year from jaarstart to jaartm is kept.
        /// </summary>
        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            Conversietabel = new List<Conversierecord>();
            // A missing file leaves an empty list, so Inlezen then returns a table with columns
            // but no rows.
            if (File.Exists(formulier.Importbestand))
            {
                string[] lines = File.ReadAllLines(formulier.Importbestand);
                foreach (string line in lines)
                {
                   string[] newCols = line.Split(';');
                   // Only lines with exactly seven fields are used. For example, "a;b;c" splits
                   // into three fields and is skipped, as is any header with a different field
                   // count. Fields 5 to 7 are never read.
                   if (newCols.Count() != 7)
                       continue;

                   string pJaar = newCols[0];
                   string pPeriode = newCols[1];
                   string pGrootboekNr = newCols[2];
                   string pOmschrijving = newCols[3];

                   int Jaar = 0;
                   // A failed parse leaves 0, so a non-numeric year is dropped by the range check
                   // below unless jaarstart is 0 or less.
                   Int32.TryParse(pJaar, out Jaar);

                   int Periode = 0;
                   Int32.TryParse(pPeriode, out Periode);


                   if (Jaar < jaarstart || Jaar > jaartm)
                       continue;

                   decimal Bedrag = 0;
                   string pBedrag = newCols[4];
                   // decimal.TryParse uses the current culture's separators, and an unparseable
                   // amount stays 0 while the line is still kept. Math.Round defaults to banker's
                   // rounding: 12.345 becomes 12.34 and 12.355 becomes 12.36.
                   decimal.TryParse(pBedrag, out Bedrag);
                   Bedrag = Math.Round(Bedrag, 2);

                   int GrootboekNr = 0;
                   // The parsed number only serves as a filter: lines whose account field is zero
                   // or non-numeric are dropped. The original text is stored, so "0400" keeps its
                   // leading zero.
                   Int32.TryParse(pGrootboekNr, out GrootboekNr);

                   if (GrootboekNr != 0)
                   {
                       var record = new Conversierecord();
                       record.Jaar = Jaar;
                       record.Periode = Periode;
                       record.GrootboekNr = pGrootboekNr;
                       record.Omschrijving = pOmschrijving;
                       record.Bedrag = Bedrag;

                       Conversietabel.Add(record);
                   }
                }
            }
        }


        /// <summary>
        /// Totals are cumulative, covering all earlier years plus periods up to periode in jaar.
        /// Grouping uses account plus description, so one account with two descriptions yields two
        /// rows. Ordering is by string, so "10" sorts before "9".
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            var talesTable = new DataTable();
            talesTable.Columns.AddRange(new DataColumn[] { new DataColumn("GrootboekNr", typeof(string)), new DataColumn("Omschrijving", typeof(string)), new DataColumn("Debet", typeof(string)), new DataColumn("Credit", typeof(string)) });

            // groepeer tabel 
            var groepeer = Conversietabel
                .Where((x) => (x.Jaar < jaar) || (x.Jaar == jaar && x.Periode <= periode))
                .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                .OrderBy(g => g.Key.GrootboekNr)
                .Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Bedrag) });
            foreach (var item in groepeer)
            {
                string GrootboekNr = item.GrootboekNr;
                string Omschrijving = item.Omschrijving;
                // A positive sum goes to Debet and anything else, as an absolute value, to Credit.
                // For example, -150.25 gives Debet "0" and Credit "150.25", and a zero sum gives
                // "0" in both columns.
                string Debet = (item.Saldo > 0) ? item.Saldo.ToString() : "0";
                string Credit = (item.Saldo > 0) ? "0" : Math.Abs(item.Saldo).ToString();
                talesTable.Rows.Add(new Object[] { GrootboekNr, Omschrijving, Debet, Credit });
            }
            return talesTable;
        }

        public override string Validate()
        {
            string result = "";
            return result;
        }

        private void ReleaseObject(object obj)
        {
            try
            {
                int Ref = 0;
                do
                {
                    Ref = Marshal.ReleaseComObject(obj);
                } while (Ref > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
}
