/*
 * Imports ledger balances from a semicolon-separated text file chosen on an import form instead of
 * from a database. VoorbereidenInlezen reads the file named on the form into Conversietabel, and
 * Inlezen then sums that list per account into cumulative debit and credit balances for a period.
 * Both, like VolledigPadImportbestand, read the path from the form field, so Formulier must have
 * been accessed first and the form must not be disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static ObriZa.SettingsDBKoppeling;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa {
    public class Vista_Navision_csv : PakketKoppelingBase {

        #region /// Database ///

        public string ConnectionString {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

        public override bool Beschikbaar {
            get {
                return SettingsDBKoppeling.Licentie.Any(t => t == LicentieType.VISTANAVIM);
            }
        }

        #endregion


        #region /// Pakketkoppeling /// 

        public override bool? RequieresLogin {
            get { return false; }
        }

        /// <summary>
        /// There are no companies to choose from, so a single placeholder entry is returned.
        /// </summary>
        public override List<string> Administraties {
            get {
                return new List<string>() { "Leeg" };
            }
        }

        FrmImportbestand formulier;
        /// <summary>
        /// Created lazily and reset to null on dispose; a new form starts with the path kept in
        /// Administratie.
        /// </summary>
        public override Form Formulier {
            get {
                if (formulier == null) {
                    formulier = new FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    //Nodig om bij het openen van het formulier de variable vanaf dit object te kunnen gebruiken
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, EventArgs e) {
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, EventArgs e) {
            formulier = null;
        }

        public override string FinancieelPakket {
            get { return "Microsoft Navision Vista (.csv)"; }
        }

        public override string PakketID {
            get { return "Vista_Navision_csv"; }
        }

        public string ExtensiesImportbestand {
            get { return "CSV-Bestand,csv"; }
        }

        public override bool Importbestand {
            get { return true; }
        }

        public override string VolledigPadImportbestand {
            get { return formulier.Importbestand; }
        }

        /// <summary>
        /// Rebuilds Conversietabel on every call, leaving it empty when the file does not exist.
        /// </summary>
        public override void VoorbereidenInlezen() {
            Conversietabel = new List<Conversierecord>();
            if (System.IO.File.Exists(formulier.Importbestand)) {
                string[] regels = File.ReadAllLines(formulier.Importbestand);
                foreach (string regel in regels) {
                    // Fields are split on every semicolon with no quoting, so a description
                    // containing one gives more than five fields and the line is skipped.
                    string[] waarden = regel.Split(';');
                    if (waarden.Count() != 5) {
                        continue;
                    }
                    string str_jaar = waarden[0];
                    string str_periode = waarden[1];
                    string str_grootboeknummer = waarden[2];
                    string str_grootboekOmschrijving = waarden[3];
                    // Year, period and amount become 0 when they do not parse, because TryParse
                    // sets its output to zero on failure; the amount is parsed with the current
                    // culture and rounded to two decimals.
                    int int_jaar = 0;
                    Int32.TryParse(str_jaar, out int_jaar);
                    int int_periode = 0;
                    Int32.TryParse(str_periode, out int_periode);
                    decimal decimal_bedrag = 0;
                    string str_bedrag = waarden[4];
                    decimal.TryParse(str_bedrag, out decimal_bedrag);
                    decimal_bedrag = Math.Round(decimal_bedrag, 2);
                    int hasGrootboek;

                    // Lines whose account number is not an integer or is 0, such as a header line,
                    // are dropped.
                    if (Int32.TryParse(str_grootboeknummer, out hasGrootboek)) {
                        if (hasGrootboek != 0) {
                            Conversierecord rec = new Conversierecord();
                            rec.Jaar = int_jaar;    //int
                            rec.Periode = int_periode; //int
                            rec.GrootboekNr = str_grootboeknummer;  //string
                            rec.Omschrijving = str_grootboekOmschrijving;  //string
                            // The signed amount goes into Debet and Credit stays 0, so Debet minus
                            // Credit in Inlezen equals the amount from the file.
                            rec.Debet = decimal_bedrag; //decimal

                            Conversietabel.Add(rec);
                        }
                    }
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar) {

            var grootboektabel = new DataTable();
            grootboektabel.Columns.AddRange(new[]{
                new DataColumn("GrootboekNr", typeof(string)), 
                new DataColumn("Omschrijving", typeof(string)), 
                new DataColumn("Debet", typeof(string)), 
                new DataColumn("Credit", typeof(string)) 
            });

            // Every earlier year plus the given year up to and including periode are summed,
            // giving a running balance for each account.
            var saldi = from x in Conversietabel
                        where x.Jaar < jaar || (x.Jaar == jaar && x.Periode <= periode)
                        group x by new {
                            // Rows with the same account number but different descriptions form
                            // separate groups and thus separate output rows.
                            x.GrootboekNr,
                            x.Omschrijving
                        } into g
                        orderby g.Key.GrootboekNr
                        select new {
                            GrootboekNr = g.Key.GrootboekNr,
                            Omschrijving = g.Key.Omschrijving,
                            Saldo = g.Sum(x => x.Debet - x.Credit)
                        };
            foreach (var saldo in saldi) {
                //GrootboekNr, Omschrijving, Debet, Credit
                var grootboekNr = saldo.GrootboekNr;
                var omschrijving = saldo.Omschrijving;
                // A positive sum goes to Debet; zero or negative goes to Credit as its absolute
                // value, so amounts of 100 and -250 give Debet "0" and Credit "150", and a zero
                // sum gives "0" in both.
                var debet = saldo.Saldo > 0 ? saldo.Saldo.ToString() : "0";
                var credit = saldo.Saldo > 0 ? "0" : Math.Abs(saldo.Saldo).ToString();
                grootboektabel.Rows.Add(grootboekNr, omschrijving, debet, credit);
            }


            return grootboektabel;
        }

        public override string Validate() {
            return "";
        }

        #endregion
        /// <summary>
        /// Calls ReleaseComObject until the runtime reference count reaches zero, then forces a
        /// garbage collection; clearing obj only affects the local parameter.
        /// </summary>
        void ReleaseObject(object obj) {
            try {
                int refLeft=0;
                do {
                    refLeft=Marshal.ReleaseComObject(obj);
                } while (refLeft > 0);

            }
            finally {
                obj = null;
                GC.Collect();
            }
        }
        #region /// Private ///

        #region conversietabel
        private List<Conversierecord> Conversietabel;
        class Conversierecord {
            public int Jaar;
            public int Periode;
            public string GrootboekNr;
            public string Omschrijving;
            public decimal Debet;
            public decimal Credit;
        }
        #endregion

        #endregion
    }
}
