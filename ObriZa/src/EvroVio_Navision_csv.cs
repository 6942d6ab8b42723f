/*
 * Imports a semicolon-separated ledger file chosen on a settings form and turns it into cumulative
 * account balances for a period. VoorbereidenInlezen must run first: it reads the file named by
 * the form into Conversietabel. Inlezen then filters and sums that list without reading the file
 * again. The file path lives in the form, so the form must exist before either call, and the
 * company list is a single placeholder entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObriZa.Forms;
using System.Data;
using Noogen.Validation;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Data.OleDb;
using BelvaRix;
using System.Runtime.InteropServices;

namespace ObriZa
{
    public class EvroVio_Navision_csv : PakketKoppelingBase
    {
        private FrmImportbestand formulier;

        public string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }



        /// <summary>
        /// Created on first access with the accepted extensions and the path held in Administratie.
        /// Disposal clears the field, so the next access builds a new form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                    formulier.OnSettingsChanged += new EventHandler(formulier_OnSettingsChanged);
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
            get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.TERHNNAVIM); }
        }

        public override bool? RequieresLogin
        {
            get { return false; }
        }

        public override List<string> Administraties
        {
            get
            {
                // A file import has no companies to choose from, so a single placeholder is
                // listed.
                return new List<string> { "Leeg" };

            }
        }

        public override string FinancieelPakket
        {
            get { return "Microsoft Navision EvroVio (.csv)"; }
        }

        public override string PakketID
        {
            get { return "EvroVio_Navision_csv"; }
        }

        public string ExtensiesImportbestand { get { return "CSV-Bestand,csv"; } }

        public override bool Importbestand { get { return true; } }
        /// <summary>
        /// Reads the path from the form, so the form must already have been created.
        /// </summary>
        public override string VolledigPadImportbestand { get { return formulier.Importbestand; } }

        private List<Conversierecord> Conversietabel;

        /// <summary>
        /// Each line is split on ';' and needs at least five fields: year, period, account number,
        /// description and amount. Lines whose account number does not parse as a non-zero integer,
        /// such as a header line, are skipped. A year, period or amount that fails to parse becomes
        /// 0, and a missing file leaves the list empty.
        /// </summary>
        public override void VoorbereidenInlezen()
        {
            Conversietabel = new List<Conversierecord>();
            if (File.Exists(formulier.Importbestand))
            {
                var regels = File.ReadAllLines(formulier.Importbestand);
                foreach (var regel in regels)
                {
                    var hokjes = regel.Split(new[] { ';' });
                    if (hokjes.Count() < 5) { continue; }
                    var sJaar = hokjes[0];
                    var sPeriode = hokjes[1];
                    var sNr = hokjes[2];
                    var sOmschr = hokjes[3];
                    var jaar = 0;
                    int.TryParse(sJaar, out jaar);
                    var periode = 0;
                    int.TryParse(sPeriode, out periode);
                    var debet = new Decimal();
                    var sDebet = hokjes[4];
                    // Parsed with the current culture and rounded to two decimals. A negative
                    // amount is kept and later lands in the Credit column.
                    decimal.TryParse(sDebet, out debet);
                    debet = Math.Round(debet, 2);
                    var nummeriekNr = 0;
                    int.TryParse(sNr, out nummeriekNr);
                    if (nummeriekNr == 0) { continue; }
                    Conversierecord recordsToAdd = new Conversierecord
                    {
                        Jaar = jaar,
                        Periode = periode,
                        GrootboekNr = sNr,
                        Omschrijving = sOmschr,
                        Debet = debet
                    };
                    Conversietabel.Add(recordsToAdd);
                }
            }
        }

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
        /// Sums every record up to and including the given period: all earlier years plus periods 1
        /// to periode of jaar. Example for jaar 2024 and periode 3: 2023 period 12 and 2024 periods
        /// 1-3 are included, but 2024 period 4 is not. Conversietabel must already be filled by
        /// VoorbereidenInlezen.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable t = new DataTable();
            t.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr", typeof(string)),
                new DataColumn("Omschrijving", typeof(string)),
                new DataColumn("Debet", typeof(string)),
                new DataColumn("Credit", typeof(string))});

            var saldi = Conversietabel.Where(x => ((x.Jaar < jaar) || ((x.Jaar == jaar) && (x.Periode <= periode))))
                .GroupBy(x => new { x.GrootboekNr, x.Omschrijving })
                .OrderBy(g => g.Key.GrootboekNr)
                .Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) });

            foreach (var saldo_Regel in saldi)
            {
                // A positive balance goes to Debet; a zero or negative one goes to Credit as its
                // absolute value. For example, -12.5 gives Debet "0" and Credit "12.5", and zero
                // gives "0" in both.
                var debetSaldo = saldo_Regel.Saldo > 0 ? saldo_Regel.Saldo.ToString() : "0";
                var creditSaldo = saldo_Regel.Saldo > 0 ? "0" : Math.Abs(saldo_Regel.Saldo).ToString();
                t.Rows.Add(saldo_Regel.GrootboekNr, saldo_Regel.Omschrijving, debetSaldo, creditSaldo);
            }
            return t;
        }

        /// <summary>
        /// Always reports no problem by returning an empty string.
        /// </summary>
        public override string Validate()
        {
            return "";
        }

        /// <summary>
        /// ReleaseComObject returns the remaining reference count, so the loop repeats until the
        /// count reaches zero, and then a garbage collection is forced.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                int i = 0;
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
