/*
 * Exports budget figures as a semicolon-separated CSV file for the scenario and period range
 * chosen on the form. For each administration in scope, it reads that administration's budget
 * source file for every selected period and adds the rounded saldi. It then subtracts the saldi of
 * the period before, so each cell holds the difference between the two. The lazily built form
 * supplies every choice and the target file, so Export writes nothing unless the form exists and
 * has a client. Figures gather in private HyperionBudgetItem rows keyed by year, administration
 * and account, and the period labels collected in reks fix the header and each row's column order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using BelvaRix;

namespace TorroNia
{
    public class HyperionBudgetCsv : ExportBase
    {
        #region members
        /// <summary>
        /// Cached form instance; formulier_Disposed clears it so the next Formulier access builds a
        /// fresh one.
        /// </summary>
        private FrmHyperionBudgetCsv formulier; 
        #endregion

        #region ctor/destr

        public HyperionBudgetCsv()
            : base()
        {
        }
        #endregion

        #region properties
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.AnalyseWorkspaces;
            }
        }

        public override global::Noogen.Validation.ValidationProvider ValidationProvider
        {
            get { return formulier.ValidationProvider; }
        }

        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        public override string Naam
        {
            get
            {
                return "Hyperion Budget (Csv)";
            }
        }

        public override string Id
        {
            get
            {
                return "Hyperion_Budget_Csv";
            }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        
        /// <summary>
        /// The form is created only once, but Klantrelatie is copied onto it on every access so it
        /// follows the current client.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmHyperionBudgetCsv();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                formulier.Klantrelatie = Klantrelatie;
                return formulier;
            }
        } 
        #endregion

        #region events
        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        } 
        #endregion

        #region methods

        /// <summary>
        /// Reads all choices from the cached form, so Formulier must have been accessed first;
        /// otherwise this returns silently without writing a file.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (formulier == null || formulier.Klantrelatie == null)
                return;

            var tfs = formulier.FileToSave;
            string sMsg = Taalmodule.GetInstance().Melding(formulier.Name, string.Format("Genereren_{0}", this.Id));

            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(0, sMsg));

            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // This first list, for the form's own client, only checks that source files exist and
            // turns the chosen period indexes into period values.
            var egbpl = new BudgetbestandPadLijst(formulier.Klantrelatie.Handelsnaam);
            egbpl.Inlezen(formulier.GekozenScenario);

            if (egbpl == null || egbpl.Count == 0)
                throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");

            string vanperiode = egbpl.LijstMetBeschikbarePeriodes[formulier.GekozenPeriode1];
            string tmtperiode = egbpl.LijstMetBeschikbarePeriodes[formulier.GekozenPeriode2];
            // A reversed range shows an error and returns before any file is written, leaving
            // progress at 0.
            if (tmtperiode.CompareTo(vanperiode) < 0)
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(formulier.Name, "VanDatumNaTMTDatum"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            } 

            // Keys of all periods whose value lies in the inclusive range, ordered by value; these
            // keys are then looked up in every administration's own list.
            var periodes = egbpl.LijstMetBeschikbarePeriodes.Where(x => x.Value.CompareTo(vanperiode) >= 0 && x.Value.CompareTo(tmtperiode) <= 0).OrderBy(x => x.Value).Select(x => x.Key).ToList();

            var reks = new List<string>();

            var HyperionBudgetItems = new List<HyperionBudgetItem>();

            // With AlleAdministraties set, every user client with an administration number is
            // exported; otherwise only those sharing the form client's trade name.
            var aditkl = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen.Where(x => (formulier.AlleAdministraties || x.Handelsnaam == formulier.Klantrelatie.Handelsnaam) && !string.IsNullOrEmpty(x.Administratienummer)).ToList();

            // pgb is a double so pgb / pgt gives a fraction rather than integer division.
            var pgb = 0.0;
            var pgt = aditkl.Count;

            foreach (var kl in aditkl)
            {
                pgb++;

                if (updateItemProgressStatus != null)
                    updateItemProgressStatus(this, new ProgressArgs(pgb / pgt, ""));

                egbpl = new BudgetbestandPadLijst(kl.Handelsnaam);
                egbpl.Inlezen(formulier.GekozenScenario);
                if (egbpl == null || egbpl.Count == 0)
                    continue;
                foreach (var periode in periodes)
                {
                    if (!egbpl.ContainsKey(periode))
                        continue;

                    var fp = egbpl[periode];
                    // Only file names with exactly three underscore-separated parts count; a name
                    // like a_2023_4 gives jaar 2023, df 4 and column label "04-2023".
                    var onderdelen = Path.GetFileNameWithoutExtension(fp).Split('_');
                    if (onderdelen.Count() != 3)
                        continue;

                    int jaar = int.Parse(onderdelen[1]);
                    int df = int.Parse(onderdelen[2]);
                    string fv = $"{df:00}-{jaar}";
                    // Labels keep the order in which they are first met across administrations,
                    // not a sorted order.
                    if (!reks.Contains(fv))
                        reks.Add(fv);

                    // If reading fails, the exception is swallowed; the period's column still
                    // exists, so affected rows show 0 there.
                    try
                    {
                        var ebr = new BudgetBronbestand(kl, df, jaar, formulier.GekozenScenario);
                        ebr.Inlezen();
                        foreach (var br in ebr.BudgetRecords)
                        {
                            // A row is identified by year, administration and account;
                            // Omschrijving takes the value of the last record seen.
                            var bit = HyperionBudgetItems.FirstOrDefault(x => x.Jaar == jaar && x.Administratienummer == kl.Administratienummer && x.GrootboekNr == br.GrootboekNr);
                            if (bit == null)
                            {
                                bit = new HyperionBudgetItem();
                                HyperionBudgetItems.Add(bit);
                            }
                            bit.Jaar = jaar;
                            bit.Administratienummer = kl.Administratienummer;
                            bit.GrootboekNr = br.GrootboekNr;
                            bit.Omschrijving = br.Omschrijving;

                            // Each saldo is rounded to whole units before it is added, so sums are
                            // of rounded values.
                            if (!bit.Saldi.ContainsKey(fv))
                                bit.Saldi.Add(fv, Math.Round(br.Saldo, 0));
                            else
                                bit.Saldi[fv] = bit.Saldi[fv] + Math.Round(br.Saldo, 0);
                        }
                    }
                    catch
                    {
                    }

                    //nu de beg balans
                    int begjaar = jaar;
                    // The preceding period wraps across the year: df 1 in 2024 becomes the last
                    // period of 2023, that last number being taken from the form client's
                    // AantalPeriodes, not from kl's.
                    int begdf = df - 1;
                    if (begdf == 0)
                    {
                        begjaar--;
                        begdf = formulier.Klantrelatie.AantalPeriodes.Key;
                    }
                    try
                    {
                        var ebr = new BudgetBronbestand(kl, begdf, begjaar, formulier.GekozenScenario);
                        ebr.Inlezen();
                        foreach (var br in ebr.BudgetRecords)
                        {
                            // The row is keyed by the current jaar, not begjaar, so the preceding
                            // period's amount is subtracted in the same row and column as the
                            // current figure.
                            var bit = HyperionBudgetItems.FirstOrDefault(x => x.Jaar == jaar && x.Administratienummer == kl.Administratienummer && x.GrootboekNr == br.GrootboekNr);
                            if (bit == null)
                            {
                                bit = new HyperionBudgetItem();
                                HyperionBudgetItems.Add(bit);
                            }
                            bit.Jaar = jaar;
                            bit.Administratienummer = kl.Administratienummer;
                            bit.GrootboekNr = br.GrootboekNr;
                            bit.Omschrijving = br.Omschrijving;

                            // Negating and adding makes the cell hold the current saldo minus the
                            // preceding one, e.g. 500 and 300 give 200.
                            if (!bit.Saldi.ContainsKey(fv))
                                bit.Saldi.Add(fv, Math.Round(br.Saldo, 0) * -1);
                            else
                                bit.Saldi[fv] = bit.Saldi[fv] + (Math.Round(br.Saldo, 0) * -1);
                        }
                    }
                    catch { }
                }
            }

            // One header column per label in reks, in the same order the rows use below.
            string kopregel = "Year;Entity;Accountnumber;Account description";
            foreach (var pk in reks)
            {
                kopregel = kopregel + ";" + pk;
            }
            var sbfile = new System.Text.StringBuilder();
            sbfile.AppendLine(kopregel); 

            // Rows are sorted by year, then administration number and account number as strings.
            foreach(var bit in HyperionBudgetItems.OrderBy(x => x.Jaar).ThenBy(x => x.Administratienummer).ThenBy(x => x.GrootboekNr))
            {
                var rk = bit.Jaar.ToString() + ";" + bit.Administratienummer + ";" + bit.GrootboekNr + ";" + bit.Omschrijving;
                foreach(var pk in reks)
                {
                    // Periods with no figure for this row are written as 0; decimal.ToString uses
                    // the current culture's number format.
                    decimal s = 0;
                    if (bit.Saldi.ContainsKey(pk))
                        s = bit.Saldi[pk];
                    rk = rk + ";" + s.ToString();
                }
                sbfile.AppendLine(rk);
            }

            // Overwrites the chosen file with the whole text at once.
            File.WriteAllText(tfs, sbfile.ToString());

            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(1, ""));
            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(1, sMsg));

            MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name,"Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        } 
        #endregion

        /// <summary>
        /// One output row: Saldi maps a period label such as "04-2023" to its summed amount.
        /// </summary>
        private class HyperionBudgetItem
        {
            public HyperionBudgetItem()
            {
                this.Saldi = new Dictionary<string, decimal>();
            }

            public int Jaar { get; set; }
            public string Administratienummer { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public Dictionary<string, decimal> Saldi { get; set; }
            public string DataContainerId { get; set; }
        }
    }
}
