/*
 * Produces a semicolon-separated CSV of ledger balances for one chosen period, one row per
 * non-zero record. Formulier builds the options form lazily, pushes the current relation into it
 * and forgets it once it is disposed. Export therefore does nothing unless that form exists and
 * has a relation. Export gathers the qualifying relations and finds each relation's source file
 * for the period. It takes the year and period from the file name, reads every data container's
 * records, sorts the rows by administration then ledger number, writes the file and reports
 * progress.
 */
using Noogen.Validation;
using ValbeVel;
using ZenriMex;
using static BelvaRix.ConfigMgr;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace TorroNia
{
    public class HyperionActualsCsv : ExportBase
    {
        private FrmHyperionActualsCsv formulier;

        /// <summary>
        /// One output row. The properties follow the CSV column order.
        /// </summary>
        private class HyperionActualsItem
        {
            public int Jaar { get; set; }
            public int Periode { get; set; }
            public string Administratienummer { get; set; }
            public string GrootboekNr { get; set; }
            public string Omschrijving { get; set; }
            public decimal Saldo { get; set; }
            public string DataContainerId { get; set; }
        }

        #region Eigenschappen

        public override ValidationProvider ValidationProvider { get { return formulier.ValidationProvider; } }
        public string NaamKlasse { get { return GetType().Name; } }
        /// <summary>
        /// Offered only under the ZZPRapportage licence type.
        /// </summary>
        public override IEnumerable<LicentieType> BeschikbaarBijModule { get { yield return LicentieType.ZZPRapportage; } }
        public override string Naam { get { return "Hyperion Actuals (Csv)"; } }
        public override string Id { get { return "Hyperion_Actuals_Csv"; } }
        public override bool IsRadioButton { get { return false; } }
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmHyperionActualsCsv();
                    formulier.Disposed += formulier_Disposed;
                }

                // Every access reassigns the relation, and the form's setter then reloads the
                // period list.
                formulier.Klantrelatie = Klantrelatie;
                return formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Clearing the reference makes the next Formulier access build a fresh form instead of
            // returning the disposed one.
            formulier = null;
        }

        #endregion

        #region Methodes

        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (formulier == null || formulier.Klantrelatie == null)
            {
                // Returns without writing a file or showing any message.
                return;
            }

            string fileToSave = formulier.FileToSave;

            string melding = Taalmodule.GetInstance().Melding(formulier.Name, string.Format("Genereren_{0}", Id));

            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(0, melding));
            }

            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0, ""));
            }

            List<HyperionActualsItem> items = new List<HyperionActualsItem>();

            // Same filter as the form's checkbox handler. Without AlleAdministraties, only
            // relations sharing the chosen trade name are exported, and each must have an
            // administration number.
            List<Klantrelatie> klantrelaties = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen.Where(x => (formulier.AlleAdministraties || x.Handelsnaam == formulier.Klantrelatie.Handelsnaam) && !string.IsNullOrEmpty(x.Administratienummer)).ToList();
            // Doubles keep the division fractional: with 3 relations the item progress reports
            // 1/3, 2/3 and then 1. An empty list skips the loop, so it never divides by zero.
            double teller = 0;
            double klantrelatiesLengte = klantrelaties.Count();
            
            foreach (Klantrelatie klantrelatie in klantrelaties)
            {
                teller++;
                if (updateItemProgressStatus != null)
                {
                    updateItemProgressStatus(this, new ProgressArgs(teller / klantrelatiesLengte, ""));
                }

                BronbestandPadLijst pl = new BronbestandPadLijst(klantrelatie.Handelsnaam);
                pl.Inlezen();

                // Relations whose path list is empty or lacks the chosen period contribute no
                // rows.
                if (pl != null && pl.Count != 0 && pl.ContainsKey(formulier.GekozenPeriode))
                {
                    var fileName = pl[formulier.GekozenPeriode];
                    // Only names with exactly three underscore-separated parts are used. For
                    // example, name_12_3 gives Jaar 12 and Periode 3. int.Parse throws if either
                    // part is not a number.
                    var split = Path.GetFileNameWithoutExtension(fileName).Split(new char[] { '_' });

                    if (split.Count() == 3)
                    {
                        var jaar = int.Parse(split[1]);
                        var periode = int.Parse(split[2]);
                        Bronbestand b = new Bronbestand(fileName);
                        b.Inlezen();

                        foreach (DataContainer c in b.DataContainersAlsPlatteLijst.Values)
                        {
                            foreach (ImportRecord r in c.Rubricering.Values)
                            {
                                // Zero amounts are left out. Math.Round with no mode rounds
                                // midpoints to even, so 2.5 becomes 2 and 3.5 becomes 4.
                                if (r.Bedrag != 0)
                                {
                                    items.Add(new HyperionActualsItem() { Jaar = jaar, Periode = periode, Administratienummer = klantrelatie.Administratienummer, GrootboekNr = r.GrootboekNr, Omschrijving = r.Omschrijving, Saldo = Math.Round(r.Bedrag, 0), DataContainerId = c.Id });
                                }

                            }
                        }
                    }





                }
            }


            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Year;Period;Entity;Accountnumber;Account description;Amount (YTD);Data container");
            // Sorting happens once after all relations are read, so rows from different relations
            // interleave only by administration number.
            foreach (var item in items.OrderBy(x => x.Administratienummer).ThenBy(x => x.GrootboekNr))
            {
                sb.AppendLine(item.Jaar + ";" + item.Periode + ";" + item.Administratienummer + ";" + item.GrootboekNr + ";" + item.Omschrijving + ";" + item.Saldo + ";" + item.DataContainerId );
            }

            // WriteAllText creates or overwrites the file and writes UTF-8 without a byte order
            // mark.
            File.WriteAllText(fileToSave, sb.ToString());


            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(1, ""));
            }

            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(1, melding));
            }

            // Shown only after the write succeeds, because an exception above ends the method
            // first.
            MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion
    }
}
