/*
 * Imports cost-centre ledger balances from a semicolon-separated export file chosen in an import
 * form. The form is created lazily by Formulier and holds the file path, so Formulier must be read
 * before VoorbereidenInlezen or VolledigPadImportbestand, which both dereference it.
 * VoorbereidenInlezen parses the file once into Conversietabel for a range of years. Each later
 * Inlezen call sums those records cumulatively up to a period and turns every account and
 * cost-centre group into one debit-or-credit row. Output labels are built through the customer's
 * format settings.
 */
namespace ObriZa {
    using ValbeVel;
    using ObriZa.Forms;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Data;
    using System.Data.OleDb;

    public class Lansarix_Navision_csv_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen {
        /// <summary>
        /// Parsed file lines, rebuilt on every VoorbereidenInlezen call; Inlezen reads this list
        /// and throws if it was never built.
        /// </summary>
        private List<Conversierecord> Conversietabel;
        private FrmImportbestand formulier;

        public string ConnectionString {
            get {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }
        
        public override System.Windows.Forms.Form Formulier {
            get {
                // Created on first access; the Disposed handler clears the field, so a closed form
                // is replaced by a new one the next time it is read.
                if (formulier == null) {
                    formulier = new FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // Seeds the form's file path with the stored Administratie value.
                    formulier.Importbestand = Administratie;
                }
                return formulier;
            }
        }

        void formulier_OnSettingsChanged(object sender, System.EventArgs e) {
            AdministratiesChanged();
        }

        void formulier_Disposed(object sender, System.EventArgs e) {
            formulier = null;
        }

        /// <summary>
        /// Offered only when the licence list contains this licence type.
        /// </summary>
        public override bool Beschikbaar => SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DRIESNAVIM);

        public override bool? RequieresLogin => false;

        public override List<string> Administraties
        {
            get
            {
                // A file-based import has one fixed entry rather than a list read from a source.
                return new List<string> { "Leeg" };
            }
        }

        public override string FinancieelPakket {
            get { return "Microsoft Navision Lansarix (.csv)"; }
        }
        public override string PakketID {
            get { return "Lansarix_Navision_csv"; }
        }
        public string ExtensiesImportbestand {
            get {
                return "CSV-Bestand,csv";
            }
        }

        public override bool Importbestand {
            get { return true; }
        }
        public override string VolledigPadImportbestand {
            get {
                return formulier.Importbestand;
            }
        }

        public override void VoorbereidenInlezen(int maandstart, int jaarstart, int maandtm, int jaartm)
        {
            Conversietabel = new List<Conversierecord>();

            // A missing file leaves Conversietabel empty instead of throwing, so Inlezen then
            // returns a table with columns only.
            if (File.Exists(formulier.Importbestand))
            {
                string[] regels = File.ReadAllLines(formulier.Importbestand);
                foreach (string regel in regels)
                {
                    string[] regelsplit = regel.Split(';');
                    // Lines that do not split into exactly seven fields, such as blank lines or
                    // lines with a semicolon inside a name, are skipped.
                    if (regelsplit.Count() != 7)
                        continue;
                    // Jaar;Periode;Grootboekrekening;Grootboeknaam;Bedrag;Kostenplaatscode;Kostenplaatsnaam

                    string jaarstr = regelsplit[0];
                    string periodestr = regelsplit[1];
                    string grootboekrekening = regelsplit[2];
                    string grootboeknaam = regelsplit[3];
                    string kostenplaatscode = regelsplit[5];
                    string kostenplaatsnaam = regelsplit[6];
                  
                    int periode = 0; int jaar = 0;
                    // An unparsable year or period becomes 0; a year of 0 then falls outside the
                    // range below and the line is dropped.
                    int.TryParse(jaarstr, out jaar);
                    int.TryParse(periodestr, out periode);

                    // Only the year range is checked here; periods are filtered later in Inlezen.
                    // Example: the range Y-1 to Y keeps the years Y-1 and Y.
                    if (jaar < jaarstart || jaar > jaartm)
                        continue;

                    decimal bedrag = 0;
                    string bedragstr = regelsplit[4];

                    // Parsing follows the current culture's decimal separator, and an amount that
                    // fails to parse counts as 0. Rounding goes to even at a midpoint, so 1.005
                    // becomes 1.00.
                    decimal.TryParse(bedragstr, out bedrag);
                    bedrag = System.Math.Round(bedrag, 2);

                    int grootboek = 0;
                    int.TryParse(grootboekrekening, out grootboek);
                    // Drops lines whose account is not a nonzero integer, such as a header row;
                    // the original text is stored, not the parsed number.
                    if (grootboek == 0)
                        continue;

                    Conversietabel.Add(new Conversierecord()
                    {
                        Jaar = jaar,
                        Periode = periode,
                        GrootboekNr = grootboekrekening,
                        Omschrijving = grootboeknaam,
                        Kostenplaatscode = kostenplaatscode,
                        Kostenplaatsomschrijving = kostenplaatsnaam,
                        Bedrag = bedrag
                    });
                }
            }
        }
        /// <summary>
        /// Returns the cumulative balance through the given period. Records from earlier years
        /// count in full, plus those of this year up to periode. With jaar Y and periode 3, Y-1/12
        /// and Y/3 are included and Y/4 is not.
        /// </summary>
        public override DataTable Inlezen(int periode, int jaar) {
            DataTable dtt = new DataTable();
            dtt.Columns.AddRange(new DataColumn[] {
                new DataColumn("GrootboekNr",typeof(string)),
                new DataColumn("Omschrijving",typeof(string)),
                new DataColumn("Kostenplaatscode",typeof(string)),
                new DataColumn("Kostenplaatsomschrijving",typeof(string)),
                new DataColumn("Debet",typeof(string)),
                new DataColumn("Credit",typeof(string))
            });

            // Groups by all four text fields, so the same account with a different name or cost
            // centre yields separate rows. Ordering compares account numbers as strings, so "100"
            // comes before "20".
            var gegroepeerd = Conversietabel.Where(x => x.Jaar < jaar || (x.Jaar == jaar && (x.Periode <= periode))).GroupBy(x => new { x.GrootboekNr, x.Omschrijving, x.Kostenplaatscode, x.Kostenplaatsomschrijving }).OrderBy(g => g.Key.GrootboekNr).Select(g => new { g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaatscode, g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Bedrag) });
            foreach (var regel in gegroepeerd)
            {
              List<Opmaakgegeven> opmaakgegevens = new List<Opmaakgegeven>();

              // Codes a to d expose the four fields to the customer's format strings, which decide
              // how each output column is composed.
              opmaakgegevens.Add(new Opmaakgegeven() { Code = "a", Waarde = regel.GrootboekNr });
              opmaakgegevens.Add(new Opmaakgegeven() { Code = "b", Waarde = regel.Omschrijving });
              opmaakgegevens.Add(new Opmaakgegeven() { Code = "c", Waarde = regel.Kostenplaatscode });
              opmaakgegevens.Add(new Opmaakgegeven() { Code = "d", Waarde = regel.Kostenplaatsomschrijving });


              string rekeningnummer = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, opmaakgegevens);
              string rekeningomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, opmaakgegevens);
              string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, opmaakgegevens);
              string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, opmaakgegevens);

              // A positive balance goes to Debet; zero or a negative balance goes to Credit as its
              // absolute value. So -75.50 gives Debet "0" and Credit "75.50", and 0 gives "0" in
              // both.
              var debet = regel.Saldo > 0 ? regel.Saldo.ToString() : "0";
              var credit = regel.Saldo > 0 ? "0" : System.Math.Abs(regel.Saldo).ToString();

              dtt.Rows.Add(rekeningnummer, rekeningomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
            }

            return dtt;
        }

        public override string Validate() {
            // There are no settings to check, so an empty string is returned.
            return "";
        }

        /// <summary>
        /// Calls ReleaseComObject until the reference count reaches zero, then forces a garbage
        /// collection.
        /// </summary>
        private void ReleaseObject(object obj) {
            try {
                int count = 0;
                do {
                    count = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                }
                while (count > 0);
            }
            finally {
                obj = null;
                System.GC.Collect();
            }
        }

        /// <summary>
        /// One parsed file line; Bedrag is already rounded to two decimals.
        /// </summary>
        private class Conversierecord {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostenplaatsomschrijving { get; set; }
            public decimal Bedrag { get; set; }
        }



    }
}
