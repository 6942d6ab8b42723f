/*
 * Turns a cost-centre CSV export into cumulative balances per ledger and per cost centre for the
 * package integration base class. The settings form is created lazily by Formulier and holds the
 * file path. VoorbereidenInlezen must run first; it parses that file into the in-memory
 * Conversietabel. Inlezen then filters, groups and sums those records for a given period and year.
 * Each output row's fields are rebuilt through the client's format settings, and the balance is
 * split into separate debit and credit text columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using ObriZa.Forms;
using BelvaRix;

namespace ObriZa
{
    public partial class Finall_csv_Kostenplaatsen : PakketKoppelingBaseKostenplaatsen
    {
        /// <summary>
        /// One parsed CSV line. Debet carries the signed, rounded amount from the seventh field, so
        /// a negative amount stays negative here. It only becomes a credit in Inlezen, which sums
        /// Debet minus Credit.
        /// </summary>
        private class Conversierecord
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public string Kostenplaatscode { get; set; }
            public string Kostenplaatsomschrijving { get; set; }
            public decimal Debet { get; set; }
            public decimal Credit { get; set; }
        }

        /// <summary>
        /// Filled anew by each VoorbereidenInlezen call. Inlezen reads it without a null check, so
        /// it must be prepared first for the current file.
        /// </summary>
        private List<Conversierecord> Conversietabel;
        /// <summary>
        /// Created on first access to Formulier and reset to null when the form is disposed, so the
        /// next access builds a fresh form.
        /// </summary>
        private FrmImportbestand formulier;

        public string ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }
        #region Properties

        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmImportbestand();
                    formulier.ExtensiesImportbestand = ExtensiesImportbestand;
                    formulier.Disposed += formulier_Disposed;
                    formulier.OnSettingsChanged += formulier_OnSettingsChanged;
                    // Starts the form with the path stored as Administratie.
                    // VolledigPadImportbestand and VoorbereidenInlezen later read the path back
                    // from the form.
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
            get
            {
                // True when the licence list contains either the package-specific licence type or
                // the all-packages type.
                return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBFINALL || t == SettingsDBKoppeling.LicentieType.DBALLES);
            }
        }

        public override bool? RequieresLogin
        {
            get
            {
                return false;
            }

        }

        public override List<string> Administraties
        {
            // A new single-entry list on every call, so exactly one fixed administration is
            // offered whatever file is chosen.
            get { return new List<string>() { "Leeg" }; }
        }

        public override string FinancieelPakket
        {
            get
            {
                return "Finall (.csv)";
            }
        }

        public override string PakketID
        {
            get
            {
                return "Finall_csv";
            }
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

        public override string VolledigPadImportbestand
        {
            get
            {
                // Reads the form field directly, so Formulier must have been accessed first or
                // this throws a NullReferenceException.
                return formulier.Importbestand;
            }
        }


        #endregion Properties

        public override void VoorbereidenInlezen()
        {
            Conversietabel = new List<Conversierecord>();

            // A missing file is not an error: the table stays empty and Inlezen returns a table
            // with no rows.
            if (File.Exists(formulier.Importbestand))
            {
                string[] tekstRegels = File.ReadAllLines(formulier.Importbestand);

                foreach (string tekstRegel in tekstRegels)
                {
                    string[] elementen = SplitsCsvRegel(tekstRegel);
                    // Lines with fewer than seven fields are skipped. Longer lines are accepted
                    // and their extra fields are ignored.
                    if (elementen.Count() < 7)
                        continue;

                    string jaar = elementen[0];
                    string periode = elementen[1];
                    string grootboekNr = elementen[2];
                    string omschrijving = elementen[3];
                    string kostenplaatscode = elementen[4];
                    string kostenplaatsomschrijving = elementen[5];

                    int jaarInt = 0;
                    // A failed parse leaves 0. A year of 0 counts as earlier than any requested
                    // year in Inlezen, so such a line is always included.
                    int.TryParse(jaar, out jaarInt);

                    int periodeInt = 0;
                    int.TryParse(periode, out periodeInt);

                    decimal bedrag = 0;
                    string bedragtekst = elementen[6];
                    // decimal.TryParse uses the current culture here, so the file's decimal
                    // separator must match the machine's settings. An unparseable amount becomes
                    // 0.
                    decimal.TryParse(bedragtekst, out bedrag);
                    // Math.Round defaults to banker's rounding: 12.345 becomes 12.34 and 12.355
                    // becomes 12.36.
                    bedrag = Math.Round(bedrag, 2);

                    int gbNr = 0;
                    int.TryParse(grootboekNr, out gbNr);
                    // Lines whose ledger number is not a non-zero integer are dropped, which also
                    // removes a text header line. The original string is stored rather than gbNr,
                    // so leading zeros survive and "0100" and "100" group separately.
                    if (gbNr == 0)
                        continue;

                    Conversierecord regel = new Conversierecord();
                    regel.Jaar = jaarInt;
                    regel.Periode = periodeInt;
                    regel.GrootboekNr = grootboekNr;
                    regel.Omschrijving = omschrijving;
                    regel.Kostenplaatscode = kostenplaatscode;
                    regel.Kostenplaatsomschrijving = kostenplaatsomschrijving;
                    regel.Debet = bedrag;

                    Conversietabel.Add(regel);
                }
            }
        }

        public override DataTable Inlezen(int periode, int jaar)
        {
            DataTable dt = new DataTable();
            dt.Columns.AddRange(new[]{
                                         new DataColumn("GrootboekNr", typeof (string)),
                                         new DataColumn("Omschrijving", typeof (string)),
                                         new DataColumn("Kostenplaatscode", typeof (string)),
                                         new DataColumn("Kostenplaatsomschrijving", typeof (string)),
                                         new DataColumn("Debet", typeof (string)),
                                         new DataColumn("Credit", typeof (string)),
                                     });

            // Bepaal alleen de waarden voor de afgesloten periodes / jaren
            var unieke_waarden =
                from x in Conversietabel
                where (x.Jaar < jaar) || (x.Jaar == jaar && x.Periode <= periode)
                group x by new { x.GrootboekNr, x.Omschrijving, x.Kostenplaatscode, x.Kostenplaatsomschrijving } into g
                orderby g.Key.GrootboekNr
                select new { g.Key.GrootboekNr, g.Key.Omschrijving, g.Key.Kostenplaatscode, g.Key.Kostenplaatsomschrijving, Saldo = g.Sum(x => x.Debet - x.Credit) };

            // The query is cumulative. With periode 3, all earlier years count, plus periods 1 to
            // 3 of the requested year, while period 4 is left out. Grouping uses all four text
            // fields, so one ledger number with two descriptions gives two rows. Ordering is by
            // the ledger number as text, so "10" comes before "9".
            foreach (var u in unieke_waarden)
            {
                // Codes a to d expose the ledger number, ledger description, cost-centre code and
                // cost-centre description to the client's format settings.
                // BepaalWaardeViaOpmaakExtra builds each output column from those settings.
                List<Opmaakgegeven> waarden = new List<Opmaakgegeven>();
                waarden.Add(new Opmaakgegeven() { Code = "a", Waarde = u.GrootboekNr });
                waarden.Add(new Opmaakgegeven() { Code = "b", Waarde = u.Omschrijving });
                waarden.Add(new Opmaakgegeven() { Code = "c", Waarde = u.Kostenplaatscode });
                waarden.Add(new Opmaakgegeven() { Code = "d", Waarde = u.Kostenplaatsomschrijving });

                string grootboeknr = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningnummer, waarden);
                string grootboekomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakRekeningomschrijving, waarden);
                string kostenplaatscode = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatscode, waarden);
                string kostenplaatsomschrijving = DataUtilities.BepaalWaardeViaOpmaakExtra(KlantRelatie.OpmaakKostenplaatsomschrijving, waarden);

                decimal bedrag = Math.Round(u.Saldo, 2);

                // A positive balance goes to debit; anything else goes to credit as its absolute
                // value. For example, a balance of -45.10 gives debit "0" and credit "45.10".
                // Amounts are formatted with the current culture.
                string debet = bedrag > 0 ? bedrag.ToString() : "0";
                string credit = bedrag > 0 ? "0" : Math.Abs(bedrag).ToString();

                // Groups whose balance nets to exactly zero produce no row.
                if (bedrag != 0)
                {
                    dt.Rows.Add(grootboeknr, grootboekomschrijving, kostenplaatscode, kostenplaatsomschrijving, debet, credit);
                }
            }

            return dt;
        }

        public override string Validate()
        {
            // No settings are checked; an empty string is returned.
            return "";
        }
    }
}
