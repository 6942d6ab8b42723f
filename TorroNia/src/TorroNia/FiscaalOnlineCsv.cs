/*
 * Builds a semicolon-separated CSV of RGS codes with amounts for a chosen year and the year
 * before, read from a client's source files or a consolidation's files picked on a Windows Forms
 * dialog. The Formulier property creates that dialog and must be fetched first, because Export
 * reads its choices: the selection, the year, single or consolidated mode and the target path.
 * Export converts the mapping codes through RGS35Conversie and checks that the year's final period
 * has been read in. It then loads the last file for that year and turns matching containers and
 * group remainders into items keyed by code, and does the same for the previous year. It rounds
 * the amounts, adjusts BEivGok when the two balance totals differ and writes one line per nonzero
 * code, with the dialog field and the RGSMapping list kept as instance state across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using BelvaRix;
using ValbeVel;

namespace TorroNia
{
    /// <summary>
    /// One instance keeps the dialog in formulier and a mutable RGSMapping across calls to Export.
    /// </summary>
    public class FiscaalOnlineCsv : ExportBase
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the dialog is disposed. Export and
        /// ValidationProvider read it directly, so Formulier must have been fetched, and the dialog
        /// must still be alive, before either is used, or a NullReferenceException follows.
        /// </summary>
        private FrmFiscaalOnlineCsvExport formulier;

        /// <summary>
        /// Maps a code to its replacement. A key may also be a code with an Id appended, and Export
        /// tries that form first: WFbeBwv with Id 1.11 matches the key WFbeBwv1.11 and becomes
        /// WWfaBwvFva, while WFbeBwv with Id 1.6 falls back to the plain key and becomes WBwvObw.
        /// No replacement value is itself a key, so applying the table again leaves the codes
        /// unchanged.
        /// </summary>
        public Dictionary<string, string> RGS35Conversie = new Dictionary<string, string>() { { "BMvaOmv", "BMvaObe" }, { "BSchBtw", "BSchBepBtw" }, { "BSchLhe", "BSchBepLhe" },              { "BSchSav", "BSchSapSp1Klp" }, { "BVorBtw", "BVorVbkTvoToi" }, { "WAfsOwi", "WBwvGwb" },              { "WAfsRvi", "WBwvGwb" }, { "WBbeBub", "WOvbBua" }, { "WBbeBul", "WOvbBua" },              { "WFbeBwv", "WBwvObw" }, { "WFbeBwv1.11", "WWfaBwvFva" }, { "WFbeOrb", "WFbeRlmAre" },              { "WFbeRof", "WFbeRlm" }, { "WPerOvp", "WBedOvp" }};

        /// <summary>
        /// Links each data container Id to an output code. An Id ending in .? stands for what
        /// remains of the group before it once the amounts of its mapped sub-Ids are taken off. A
        /// code may sit on several Ids, such as WKprKvg on 1.1.?, 1.1.0 and 1.1.1, and their
        /// amounts are then added into one output line. Export rewrites the Code values in place.
        /// </summary>
        public List<RGS> RGSMapping = new List<RGS>(){
            new RGS(){Code="BIvaOiv",Id="0.0.0.?"},new RGS(){Code="BIvaGoo",Id="0.0.0.3"},new RGS(){Code="BMvaOmv",Id="0.0.1.?"},
            new RGS(){Code="BMvaTer",Id="0.0.1.0"},new RGS(){Code="BMvaMei",Id="0.0.1.1"},new RGS(){Code="BFvaOvr",Id="0.0.2.?"},
            new RGS(){Code="BFvaDig",Id="0.0.2.0"},new RGS(){Code="BFvaVog",Id="0.0.2.1"},new RGS(){Code="BFvaVop",Id="0.0.2.2"},
            new RGS(){Code="BVrdHan",Id="0.0.3.0"},new RGS(){Code="BVrdOwe",Id="0.0.3.1"},new RGS(){Code="BVorOvr",Id="0.0.4.?"},
            new RGS(){Code="BVorDeb",Id="0.0.4.0"},new RGS(){Code="BVorBtw",Id="0.0.4.3.2"},new RGS(){Code="BEffAan",Id="0.0.5"},
            new RGS(){Code="BLimKas",Id="0.0.6"},new RGS(){Code="BEivGok",Id="0.1.0"},new RGS(){Code="BEivFir",Id="0.1.1"},
            new RGS(){Code="BEivOre",Id="0.1.2.?"},new RGS(){Code="BEivGok",Id="0.1.2.0"},new RGS(){Code="BEivAgi",Id="0.1.2.1"},
            new RGS(){Code="BEivHer",Id="0.1.2.2"},new RGS(){Code="BLasAcl",Id="0.1.3"},new RGS(){Code="BEivHer",Id="0.1.4"},
            new RGS(){Code="BVrzOvz",Id="0.1.5.?"},new RGS(){Code="BVrzVvp",Id="0.1.5.0"},new RGS(){Code="BLasOls",Id="0.1.6.?"},
            new RGS(){Code="BLasSak",Id="0.1.6.1"},new RGS(){Code="BLasCol",Id="0.1.6.2"},new RGS(){Code="BLasAoe",Id="0.1.6.3"},
            new RGS(){Code="BSchOvs",Id="0.1.7.?"},new RGS(){Code="BSchSav",Id="0.1.7.4"},new RGS(){Code="BSchCre",Id="0.1.7.6"},
            new RGS(){Code="BSchLhe",Id="0.1.7.7.10"},new RGS(){Code="BSchBtw",Id="0.1.7.7.2"},new RGS(){Code="WOmzNoo",Id="1.0.?"},
            new RGS(){Code="WOmzNop",Id="1.0.0"},new RGS(){Code="WWivWgp",Id="1.0.1"},new RGS(){Code="WWivWgp",Id="1.0.2"},
            new RGS(){Code="WKprKvg",Id="1.1.?"},new RGS(){Code="WKprKvg",Id="1.1.0"},new RGS(){Code="WKprKvg",Id="1.1.1"},
            new RGS(){Code="WKprKuw",Id="1.1.2"},new RGS(){Code="WKprKuw",Id="1.1.3"},new RGS(){Code="WOvbOvo",Id="1.2"},
            new RGS(){Code="WPerOvp",Id="1.3.?"},new RGS(){Code="WPerLes",Id="1.3.0"},new RGS(){Code="WPerSol",Id="1.3.1"},
            new RGS(){Code="WPerPen",Id="1.3.2"},new RGS(){Code="WAfsAiv",Id="1.4.0"},new RGS(){Code="WAfsAmv",Id="1.4.1"},
            new RGS(){Code="WAfsOwi",Id="1.5.0"},new RGS(){Code="WAfsRvi",Id="1.5.1"},new RGS(){Code="WFbeBwv",Id="1.6"},
            new RGS(){Code="WBedAlk",Id="1.7.?"},new RGS(){Code="WBedHui",Id="1.7.0"},new RGS(){Code="WBedEem",Id="1.7.1"},
            new RGS(){Code="WBedAut",Id="1.7.2"},new RGS(){Code="WBedVkk",Id="1.7.4"},new RGS(){Code="WFbeRof",Id="1.8"},
            new RGS(){Code="WFbeOrb",Id="1.9.0"},new RGS(){Code="WFbeOrl",Id="1.9.1"},new RGS(){Code="WFbeBwv",Id="1.11"},
            new RGS(){Code="WBbeBub",Id="1.14.0"},new RGS(){Code="WBbeBul",Id="1.14.1"},new RGS(){Code="WAadRav",Id="1.16"},new RGS(){Code="BEivOre",Id="1"}
            };


        public FiscaalOnlineCsv()
            : base()
        {
        }

        /// <summary>
        /// Delegates to the dialog, so it throws if Formulier has not yet created it.
        /// </summary>
        public override Noogen.Validation.ValidationProvider ValidationProvider
        {
            get { return formulier.ValidationProvider; }
        }

        /// <summary>
        /// Uses the runtime type, so a derived class reports its own name.
        /// </summary>
        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// The export is offered only under this one licence type.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.FiscaalOnlineDeclaratieOndersteuning;
            }
        }

        public override string Naam
        {
            get { return "Fiscaal Online (Csv)"; }
        }

        /// <summary>
        /// Also forms the status text key Genereren_FiscaalOnline_Csv in Export.
        /// </summary>
        public override string Id
        {
            get { return "FiscaalOnline_Csv"; }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        /// <summary>
        /// Walks a consolidation's daughters depth first. A daughter without Consolidatie_ID must
        /// match, by Handelsnaam, a Klantrelatie in Klantrelatielijst whose rights are not GEEN. A
        /// daughter with one must name a consolidation in Consolidatielijst that passes the same
        /// check. The first failure returns false, and an empty Dochters returns true.
        /// </summary>
        private bool ControleerRechtenConsolidatie(Consolidatie consolidatie)
        {
            foreach (Klantrelatie dochter in consolidatie.Dochters.Keys)
            {
                Klantrelatie kr;

                if (String.IsNullOrEmpty(dochter.Consolidatie_ID))
                {
                    // Only the first relation with that trade name is checked; a later relation
                    // with the same name is never consulted.
                    kr = Klantrelatielijst.Where(x => x.Handelsnaam == dochter.Handelsnaam).FirstOrDefault();
                    if (kr != null && ConfigMgr.BepaalRechtenGebruiker(kr.Gebruikersrechten) != ConfigMgr.Rechten.GEEN)
                    {
                        continue;
                    }
                    return false;
                }

                Consolidatie c = Consolidatielijst.Where(x => x.ConsolidatieNaam == dochter.Consolidatie_ID).FirstOrDefault();
                if (c == null || !ControleerRechtenConsolidatie(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Each access pushes the current Klantrelatie and Consolidatie onto the dialog, so the
        /// dialog reflects the selection as of the last call.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmFiscaalOnlineCsvExport();
                    // The handler clears the field so the next access builds a fresh dialog
                    // instead of returning a disposed one.
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                formulier.Klantrelatie = this.Klantrelatie;
                formulier.Consolidatie = this.Consolidatie;
                return formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Writes the CSV to formulier.FileToSave. A missing selection ends it silently, and a year
        /// whose final period is not read in ends it with a message; neither writes a file. No
        /// source files throws ExportException, and a non-numeric GekozenJaar makes Int32.Parse
        /// throw FormatException.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (formulier.Enkelvoudig)
            {
                if (formulier.Klantrelatie == null)
                {
                    return;
                }
            }
            else
            {
                if (formulier.Consolidatie == null)
                {
                    return;
                }
            }

            // Codes are converted before any lookup, so the items and the balance check below use
            // the converted codes. The combined Code+Id key wins over the plain code.
            foreach (var rgs in RGSMapping)
            {
                if (RGS35Conversie.ContainsKey(rgs.Code + rgs.Id))
                {
                    rgs.Code = RGS35Conversie[rgs.Code + rgs.Id];
                }
                else if (RGS35Conversie.ContainsKey(rgs.Code))
                {
                    rgs.Code = RGS35Conversie[rgs.Code];
                }
            }

            List<ExportItem> elements = new List<ExportItem>();

            //Initialiseer ProgressBar
            string statusLabel = Taalmodule.GetInstance().Melding(formulier.Name, String.Format("Genereren_{0}", Id));

            // The overall bar is set to done at once. The item bar moves through 0, then 0.5 after
            // the chosen year and 1 after the year before.
            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(1, statusLabel));
            }
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0, ""));
            }

            //Controleer AangeleverdeBronbestanden
            BronbestandPadLijst lijstBron = null;
            ConsolidatiebestandPadLijst lijstCon = null;
            if (formulier.Enkelvoudig)
            {
                //Haal in-te-lezen bronbestanden op
                lijstBron = new BronbestandPadLijst(formulier.Klantrelatie);
                // Inlezen fills the lists that the period check below reads.
                lijstBron.Inlezen();

                if (lijstBron == null || lijstBron.Count == 0)
                {
                    throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");
                }
            }
            else
            {
                //Haal in-te-lezen consolidatiebestanden op
                lijstCon = new ConsolidatiebestandPadLijst(formulier.Consolidatie.ConsolidatieNaam);
                lijstCon.Inlezen();

                if (lijstCon == null || lijstCon.Count == 0)
                {
                    throw new ExportException(formulier.Name, "Genereren_GeenBronbestand");
                }
            }

            int boekjaar = Int32.Parse(formulier.GekozenJaar);

            if (formulier.Enkelvoudig)
            {
                int jaar = boekjaar;
                // Works out the key of the year's last period in the form year_period. With 12
                // periods or fewer, StartPeriode decides: 0 gives Y_12, while 3 gives (Y+1)_03, so
                // the last period falls under the following year number. With more than 12
                // periods, such as 13, the count itself is used, giving Y_13.
                int periode = formulier.Klantrelatie.AantalPeriodes.Key;
                if (periode <= 12)
                {
                    periode = formulier.Klantrelatie.StartPeriode;
                    if (periode == 0)
                    {
                        periode = 12;
                    }
                    else
                    {
                        jaar++;
                    }
                }

                string laatsteperiode = jaar.ToString() + "_" + periode.ToString("00");

                // Both the year's file list and its final period must be present. Otherwise
                // nothing is exported and the user is told the year has not been read in.
                if (!lijstBron.BestandenBijBoekjaar.ContainsKey(boekjaar) || !lijstBron.LijstMetBeschikbarePeriodes.Any(x => x.Value == laatsteperiode))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                int jaar = boekjaar;
                // Same derivation as for a single client, using the consolidation's own period
                // count and start period.
                int periode = formulier.Consolidatie.AantalPeriodes;
                if (periode <= 12)
                {
                    periode = formulier.Consolidatie.StartPeriode;
                    if (periode == 0)
                    {
                        periode = 12;
                    }
                    else
                    {
                        jaar++;
                    }
                }

                string laatsteperiode = jaar.ToString() + "_" + periode.ToString("00");

                if (!lijstCon.BestandenBijBoekjaar.ContainsKey(boekjaar) || !lijstCon.LijstMetBeschikbarePeriodes.Any(x => x.Value == laatsteperiode))
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(formulier.Name, "Genereren_JaarNietIngelezen"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            IDataBestand db2 = null;
            if (formulier.Enkelvoudig)
            {
                // Only the last file listed for the year is read, and its flat container list
                // feeds both passes below.
                db2 = new Bronbestand(lijstBron.BestandenBijBoekjaar[boekjaar].Last());
                db2.Inlezen();
            }
            else
            {
                db2 = new ConsolidatieBestand(lijstCon.BestandenBijBoekjaar[boekjaar].Last());
                db2.Inlezen();
            }

            // Direct pass: a container with a nonzero corrected amount whose Id exactly equals a
            // mapping Id adds to the item for that code. Group Ids end in .? and so never match
            // here. When several mapping entries share an Id, only the first counts.
            foreach (var dc in db2.DataContainersAlsPlatteLijst.Values.Where(x => x.BedragNaCorrectie != 0))
            {
                RGS rgs = RGSMapping.FirstOrDefault(x => x.Id == dc.Id);
                if (rgs != null)
                {
                    // Items are kept unique by code, so amounts from different Ids with the same
                    // code are summed.
                    var element = elements.FirstOrDefault(x => x.Code == rgs.Code);
                    if (element == null)
                    {
                        element = new ExportItem() { Code = rgs.Code };
                        elements.Add(element);
                    }

                    element.BedragHJ += dc.BedragNaCorrectie;
                }
            }

            // The groups are found by their Id: a consolidation file's flat list is keyed by the path
            // of names in file mode.
            foreach (var rgs in RGSMapping.Where(x => x.Id.Contains("?")).ToList())
            {
                // Group pass: the group container's amount minus every mapped Id below it gives
                // the unmapped remainder. For 1.1.?, gid is 1.1, so 1.1.0 to 1.1.3 are subtracted,
                // but 1.14.0 is not, because the trailing dot in the prefix test keeps 1.14 out of
                // group 1.1. Deeper Ids such as 0.1.7.7.2 are also subtracted from group 0.1.7.
                string gid = rgs.Id.Replace(".?", "");
                decimal bedrag = 0;
                var groep = db2.DataContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == gid);
                if (groep != null)
                {
                    bedrag = groep.BedragNaCorrectie;
                }

                foreach (var rb in RGSMapping.Where(x => x.Id != gid && x.Id.StartsWith(gid + ".")))
                {
                    var onderdeel = db2.DataContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == rb.Id);
                    if (onderdeel != null)
                    {
                        bedrag -= onderdeel.BedragNaCorrectie;
                    }
                }

                // A zero remainder adds nothing, so a group fully covered by its mapped parts
                // contributes no amount of its own.
                if (bedrag != 0)
                {
                    var element = elements.FirstOrDefault(x => x.Code == rgs.Code);
                    if (element == null)
                    {
                        element = new ExportItem() { Code = rgs.Code };
                        elements.Add(element);
                    }

                    element.BedragHJ += bedrag;
                }
            }

            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0.5, ""));
            }

            boekjaar--;

            // The same two passes run for the year before and add into BedragVJ of the same items.
            // If there is no file for that year, the previous-year amounts simply stay 0.
            if (formulier.Enkelvoudig ? lijstBron.BestandenBijBoekjaar.ContainsKey(boekjaar) : lijstCon.BestandenBijBoekjaar.ContainsKey(boekjaar))
            {
                if (formulier.Enkelvoudig)
                {
                    db2 = new Bronbestand(lijstBron.BestandenBijBoekjaar[boekjaar].Last());
                    db2.Inlezen();
                }
                else
                {
                    db2 = new ConsolidatieBestand(lijstCon.BestandenBijBoekjaar[boekjaar].Last());
                    db2.Inlezen();
                }

                foreach (var dc in db2.DataContainersAlsPlatteLijst.Values.Where(x => x.BedragNaCorrectie != 0))
                {
                    RGS rgs = RGSMapping.FirstOrDefault(x => x.Id == dc.Id);
                    if (rgs != null)
                    {
                        var element = elements.FirstOrDefault(x => x.Code == rgs.Code);
                        if (element == null)
                        {
                            element = new ExportItem() { Code = rgs.Code };
                            elements.Add(element);
                        }

                        element.BedragVJ += dc.BedragNaCorrectie;
                    }
                }

                foreach (var rgs in RGSMapping.Where(x => x.Id.Contains("?")).ToList())
                {
                    string gid = rgs.Id.Replace(".?", "");
                    decimal bedrag = 0;
                    var groep = db2.DataContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == gid);
                    if (groep != null)
                    {
                        bedrag = groep.BedragNaCorrectie;
                    }

                    foreach (var rb in RGSMapping.Where(x => x.Id != gid && x.Id.StartsWith(gid + ".")))
                    {
                        var onderdeel = db2.DataContainersAlsPlatteLijst.Values.FirstOrDefault(x => x.Id == rb.Id);
                        if (onderdeel != null)
                        {
                            bedrag -= onderdeel.BedragNaCorrectie;
                        }
                    }

                    if (bedrag != 0)
                    {
                        var element = elements.FirstOrDefault(x => x.Code == rgs.Code);
                        if (element == null)
                        {
                            element = new ExportItem() { Code = rgs.Code };
                            elements.Add(element);
                        }

                        element.BedragVJ += bedrag;
                    }
                }
            }

            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(1, ""));
            }

            //Resultaat na belasting
            decimal brutoDvO_HJ = 0, resultaatVoorBelasting_HJ = 0;
            decimal brutoDvO_VJ = 0, resultaatVoorBelasting_VJ = 0;
            foreach (var exportitem in elements)
            {
                // Decimal Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and
                // 3.5 becomes 4. The totals below are taken from these rounded values.
                exportitem.BedragHJ = Math.Round(exportitem.BedragHJ, 0);
                exportitem.BedragVJ = Math.Round(exportitem.BedragVJ, 0);

                // Each item code comes from RGSMapping or is BEivGok, which is in it, so a match
                // is found. For a code on several Ids, the first entry's Id decides which total it
                // joins; for example, BEivGok counts under 0.1 through 0.1.0.
                RGS rgs = RGSMapping.FirstOrDefault(x => x.Code == exportitem.Code);
                // Items with Ids under 0.0 form one total and those under 0.1 another, kept
                // separately for each year.
                if (rgs.Id.StartsWith("0.0"))
                {
                    brutoDvO_HJ += exportitem.BedragHJ;
                    brutoDvO_VJ += exportitem.BedragVJ;
                }
                if (rgs.Id.StartsWith("0.1"))
                {
                    resultaatVoorBelasting_HJ += exportitem.BedragHJ;
                    resultaatVoorBelasting_VJ += exportitem.BedragVJ;
                }
            }

            // When the two totals differ in either year, BEivGok is reduced in each year by that
            // year's sum of the two totals. For example, with current-year totals 1000 and -900,
            // BEivGok drops by 100, and the previous-year column is adjusted by its own sum in the
            // same step.
            if (brutoDvO_HJ != resultaatVoorBelasting_HJ || brutoDvO_VJ != resultaatVoorBelasting_VJ)
            {
                var element = elements.FirstOrDefault(x => x.Code == "BEivGok");
                if (element == null)
                {
                    element = new ExportItem() { Code = "BEivGok" };
                    elements.Add(element);
                }

                element.BedragHJ -= (brutoDvO_HJ + resultaatVoorBelasting_HJ);
                element.BedragVJ -= (brutoDvO_VJ + resultaatVoorBelasting_VJ);
            }

            StringBuilder sb = new StringBuilder();

            // Lines are ordered by code and read code;previous year;current year. Items that are
            // zero in both years are left out, so an empty result writes an empty file.
            foreach (var exportitem in elements.OrderBy(x => x.Code))
            {
                if (exportitem.BedragHJ != 0 || exportitem.BedragVJ != 0)
                {
                    sb.AppendLine(exportitem.Code + ";" + exportitem.BedragVJ + ";" + exportitem.BedragHJ);
                }
            }

            // A write failure is logged and shown instead of the completion message.
            try
            {
                System.IO.File.WriteAllText(formulier.FileToSave, sb.ToString());
                MessageBox.Show(Taalmodule.GetInstance().Melding(formulier.Name, "Genereren_ExportVoltooid"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                // Only the exception message text is logged, not the exception itself.
                Microsoft.Practices.EnterpriseLibrary.Logging.Logger.Write(e.Message);
                MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// One mapping entry: Id is compared with the container Ids, and a trailing .? marks a
        /// group remainder.
        /// </summary>
        public class RGS
        {
            public string Code { get; set; }
            public string Id { get; set; }
        }

        /// <summary>
        /// One output line per code: BedragHJ collects the chosen year and BedragVJ the year
        /// before.
        /// </summary>
        public class ExportItem
        {
            public string Code { get; set; }
            public string Omschrijving { get; set; }
            public decimal BedragHJ { get; set; }
            public decimal BedragVJ { get; set; }
        }
    }
}
