/*
 * Exercises the TorroNia exporters and report forms against files written to disk, then reads the
 * produced files back and checks their contents. Klant writes one relation's source file for
 * 11/2023, and Groep builds a two-subsidiary consolidation for 12/2023. Template writes a minimal
 * workbook for the exporters to fill, Kiezen drives a form the way the report screen does, and
 * Waarden reads the cell texts of one sheet of the output. The static constructor puts a folder of
 * stub shell scripts in front of PATH before any test runs. Every test shares the "ValbeVel"
 * collection, whose saved lists and DataUtilities caches all tests read and reset.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelvaRix;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using TorroNia;
using ValbeVel;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
    /// <summary>
    /// TorroNia: exports and reports through the exporter and its form, the way the report screen
    /// (FrmOpenenRapportage) and the batch drive them, on data of one client relation with one period
    /// (November 2023: group 0.0.0 holding ledger 0100 with 2500 debit). PDFs are made by LibreOffice.
    /// </summary>
    [Collection("ValbeVel")]
    public class TorroNiaTests
    {
        /// <summary>
        /// One folder per run, unique because of the Guid ("N" gives 32 hex digits without dashes).
        /// It holds the stub scripts and sits first on PATH, so a stub shadows an installed program
        /// of the same name.
        /// </summary>
        private static readonly string Programmas = Path.Combine(Path.GetTempPath(), "torronia-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// There is no desktop here: the program that opens reports (xdg-open) is a script that does nothing.
        /// </summary>
        static TorroNiaTests()
        {
            Programma("xdg-open", 0);
            // Prepending with a ':' separator assumes a Unix-style PATH. The change lasts for the
            // whole process, so every later program lookup sees the stubs first.
            Environment.SetEnvironmentVariable("PATH", Programmas + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Writes a shell script that only exits with the given code, overwriting any earlier
        /// script of that name. It then marks the script executable, so a failing stub such as
        /// soffice can be swapped in for one test.
        /// </summary>
        private static void Programma(string naam, int exitcode)
        {
            Directory.CreateDirectory(Programmas);
            File.WriteAllText(Path.Combine(Programmas, naam), "#!/bin/sh\nexit " + exitcode + "\n");
            // Waiting for chmod matters: without it, the export could try to run the script before
            // it is executable.
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(Programmas, naam)).WaitForExit();
        }

        /// <summary>
        /// Creates a relation and saves its 11/2023 source file, with one debit group 0.0.0 holding
        /// ledger 0100, Software, 2500 debit. Passing a parent name makes the relation a cost
        /// centre of that parent.
        /// </summary>
        private static Klantrelatie Klant(string naam, string moederbedrijf = null)
        {
            // Both the parent ID and the cost-centre code stay null for a plain relation; a cost
            // centre gets code "100".
            Klantrelatie klant = Testhulp.Klant(naam, k => { k.Moederbedrijf_ID = moederbedrijf; k.Kostenplaatscode = moederbedrijf == null ? null : "100"; });
            // A cost centre keeps its files in its own folder under the parent relation.
            string pad = DirectoryMgr.VolledigPadVanBronbestand(naam, 11, 2023);
            if (moederbedrijf != null)
                pad = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsbestanden(klant), Path.GetFileName(pad));
            var bron = new Bronbestand(pad) { Klantrelatie = klant, Maand = 11, Jaar = 2023, FinancieelPakket = "Excel" };
            // The group is keyed by its Id in Datacontainers, and the ledger by its number in
            // Rubricering, as the lines below add them.
            var groep = new DataContainer(bron) { Id = "0.0.0", Naam = "Overige immateriele vaste activa", IsDebet = true };
            groep.Rubricering.Add("0100", new ImportRecord { GrootboekNr = "0100", Omschrijving = "Software", Debet = 2500 });
            bron.Datacontainers.Add(groep.Id, groep);
            bron.Opslaan();
            // Cleared after each new relation is saved; the twin-relation test does the same
            // before its form opens.
            DataUtilities.KlantrelatiesGebruikerBasis = null;
            return klant;
        }

        /// <summary>
        /// A template as the report exporters take it: a Rapport sheet with a formula on the Bron sheet.
        /// </summary>
        private static void Template(string pad)
        {
            // The template folders may not exist yet in a fresh data folder.
            Directory.CreateDirectory(Path.GetDirectoryName(pad));
            using (var document = SpreadsheetDocument.Create(pad, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                // One font, two fills, one border and one cell format: a minimal stylesheet, so
                // style index 0 points at something.
                workbookPart.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(new Fonts(new Font()), new Fills(new Fill(), new Fill()), new Borders(new Border()), new CellFormats(new CellFormat()));
                // An empty shared string table is added so that Waarden, which reads
                // SharedStringTablePart without a null check, can always open the result.
                workbookPart.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable();
                var sheets = new Sheets();
                // Sheet ids count up from 1, so Rapport gets 1 and Bron gets 2.
                uint id = 1;
                foreach (string naam in new[] { "Rapport", "Bron" })
                {
                    var sheetPart = workbookPart.AddNewPart<WorksheetPart>();
                    var data = new SheetData();
                    if (naam == "Rapport")
                        data.Append(new Row(new Cell { CellReference = "A1", CellFormula = new CellFormula("SUM(Bron!A3:ZZ3)") }) { RowIndex = 1 });
                    sheetPart.Worksheet = new Worksheet(data);
                    sheets.Append(new Sheet { Id = workbookPart.GetIdOfPart(sheetPart), SheetId = id++, Name = naam });
                }
                workbookPart.Workbook = new Workbook(sheets, new CalculationProperties());
            }
        }

        /// <summary>
        /// Returns the text of every cell that has a value, in document order. Shared-string cells
        /// are resolved through the table by index, and all others give their stored text, so a
        /// number comes back as, for example, "2500".
        /// </summary>
        private static List<string> Waarden(string pad, string blad)
        {
            using (var document = SpreadsheetDocument.Open(pad, false))
            {
                var workbookPart = document.WorkbookPart;
                // First throws when no sheet has that name, which makes a missing sheet fail the
                // test.
                var sheet = workbookPart.Workbook.Descendants<Sheet>().First(s => s.Name == blad);
                var strings = workbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().Select(x => x.InnerText).ToList();
                return ((WorksheetPart)workbookPart.GetPartById(sheet.Id)).Worksheet.Descendants<Cell>().Where(c => c.CellValue != null)
                    .Select(c => c.DataType != null && c.DataType == CellValues.SharedString ? strings[int.Parse(c.CellValue.Text)] : c.CellValue.Text).ToList();
            }
        }

        /// <summary>
        /// Shows the exporter's form as the report screen and the batch do, then picks the template and year.
        /// </summary>
        private static Form Kiezen(ExportBase export, string template)
        {
            export.Formulier.Show();
            // Showing binds the relation list; the screen then hands its relation to the form again.
            Form formulier = export.Formulier;
            // The template is chosen by its name without extension, and the year is set as text
            // "2023".
            Veld<ComboBox>(formulier, "cmbRapportages").Text = template;
            Veld<ComboBox>(formulier, "cmbJaarPeriode").Text = "2023";
            return formulier;
        }

        [Fact]
        public void Brugstaat_SchrijftGrootboekEnBedragVanDePeriode()
        {
            Klantrelatie klant = Klant("Brug B.V.");
            var export = new Brugstaat { Klantrelatie = klant };
            // The first period in the list is chosen. Klant only wrote an 11/2023 source file for
            // this relation.
            Veld<ComboBox>(export.Formulier, "cmbPeriode1").SelectedIndex = 0;

            // Called as an event handler would be, with no sender and no event arguments.
            export.Export(null, null);

            var waarden = Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage(klant.Handelsnaam, "Brugstaat.xlsx"), "Brugstaat");
            // The first three cells of the Brugstaat sheet are the ledger number, the description
            // and the amount from Klant's source file.
            Assert.Equal(new[] { "0100", "Software", "2500" }, waarden.Take(3));
        }

        [Fact]
        public void Unit4FiscaalExport_SchrijftBedragBijDeUnit4Code()
        {
            Klantrelatie klant = Klant("Fiscaal B.V.");
            var export = new Unit4FiscaalExport { Klantrelatie = klant };
            Form formulier = export.Formulier;
            Veld<ComboBox>(formulier, "cmbPeriode1").SelectedIndex = 0;
            // The output is written inside the ValbeVel data folder.
            string bestand = Path.Combine(ConfigMgr.VolledigPadValbeVel, "unit4.txt");
            Veld<TextBox>(formulier, "txtExportLocatie").Text = bestand;

            // The export ends with a message box.
            Wegklikken(() => export.Export(null, null));

            // A header line, then one line with the group name, the code in brackets and the 2500
            // amount.
            Assert.Equal(new[] { "Lanlerix;2.0;2023", "Overige immateriele vaste activa;[TN29];2500" }, File.ReadAllLines(bestand));
        }

        [Fact]
        public void EnkelvoudigRapport_VultBronbladEnMaaktPdfZoalsDeBatch()
        {
            Klantrelatie klant = Klant("Enkel B.V.");
            // The template lies in the plain report template folder and is chosen as "MO_Balans".
            Template(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), "MO_Balans.xlsx"));
            var export = new EnkelvoudigRapport { Klantrelatie = klant };
            var formulier = (FrmEnkelvoudigRapport)Kiezen(export, "MO_Balans");
            formulier.AanmakenPDFDocument = true;
            // Emptied first, so the assertion below proves that this export set the path.
            ConfigMgr.LaatstAangemaaktPDFDocument = "";

            export.Export(null, null);

            string rapport = DirectoryMgr.MaakBestandsnaamExcelRapportage(klant.Handelsnaam, "MO_Balans.xlsx");
            Assert.Contains("2500", Waarden(rapport, "Bron"));
            // The PDF sits beside the Excel report, with the same name and a .pdf extension.
            Assert.Equal(Path.ChangeExtension(rapport, ".pdf"), ConfigMgr.LaatstAangemaaktPDFDocument);
            // A real, non-empty file must exist, which needs a working LibreOffice on the machine.
            Assert.True(new FileInfo(ConfigMgr.LaatstAangemaaktPDFDocument).Length > 0);
        }

        [Fact]
        public void EnkelvoudigRapport_ZonderPdf_LaatLaatstAangemaaktPDFDocumentLeegVoorDeBatch()
        {
            Klantrelatie klant = Klant("Geen Pdf B.V.");
            Template(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), "MO_Resultaat.xlsx"));
            var export = new EnkelvoudigRapport { Klantrelatie = klant };
            ((FrmEnkelvoudigRapport)Kiezen(export, "MO_Resultaat")).AanmakenPDFDocument = true;
            ConfigMgr.LaatstAangemaaktPDFDocument = "";
            // LibreOffice that makes no PDF.
            Programma("soffice", 1);
            try
            {
                // The export fails with an ExportException whose message is the key
                // "Genereren_PDFMislukt".
                Assert.Equal("Genereren_PDFMislukt", Assert.Throws<ExportException>(() => export.Export(null, null)).Message);
            }
            finally
            {
                // The stub is removed even when the assertion fails, so later PDF tests reach the
                // real soffice again.
                File.Delete(Path.Combine(Programmas, "soffice"));
            }
            // After a failed PDF the path stays empty, so a batch reading it finds no document.
            Assert.Equal("", ConfigMgr.LaatstAangemaaktPDFDocument);
        }

        [Theory]
        [InlineData("Balans_2023_05_01.xlsm", "Balans_Standaard")]
        [InlineData("Balans_2023_13_01.xlsm", "Balans_2023_13_01_Standaard")]
        [InlineData("Balans_Standaard.xlsm", "Balans_Standaard")]
        public void BepaalStandaardRapportnaam_LaatDatumdelenWegEnVoegtStandaardToe(string template, string verwacht)
        {
            // From the cases: "Balans_2023_05_01.xlsm" drops its date parts and extension and
            // becomes "Balans_Standaard". "Balans_2023_13_01" with month 13 keeps its parts and
            // only gains "_Standaard". A name already ending in "_Standaard" is not extended
            // again.
            Assert.Equal(verwacht, ExportBase.BepaalStandaardRapportnaam(template));
        }

        [Fact]
        public void ConsolidatieRapport_VultBronbladMetBedragNaEliminatie()
        {
            Klantrelatie dochter = Klant("Dochter B.V.");
            var dochters = new LDictionary<Klantrelatie, decimal>();
            // The subsidiary takes part for 100.
            dochters.Add(dochter, 100m);
            var consolidatie = new Consolidatie("Groep", dochters);
            ConsolidatieLijst consolidaties = DataUtilities.Consolidatielijst;
            consolidaties.Add(consolidatie);
            consolidaties.Opslaan();
            // Cleared after the consolidation list is saved, as Klant does for the relation cache.
            DataUtilities.ConsolidatiesGebruiker = null;
            var bestand = new ConsolidatieBestand(DirectoryMgr.VolledigPadVanConsolidatieBestand("Groep", 11, 2023, false)) { Maand = 11, Jaar = 2023 };
            // The elimination credits 300 against the subsidiary's 2500 on group 0.0.0.
            var eliminatie = new EliminatieContainer(bestand) { Id = "0.0.0", Naam = "Overige immateriele vaste activa", MagKoppelen = true, Credit = 300 };
            eliminatie.DochterBedrag.Add(dochter.Handelsnaam, 2500m);
            bestand.Eliminaties.Add(eliminatie.Id, eliminatie);
            bestand.Opslaan();
            Template(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), "MO_Groep.xlsx"));
            var export = new ConsolidatieRapport { Consolidatie = consolidatie };
            Kiezen(export, "MO_Groep");

            export.Export(null, null);

            // 2500 from the subsidiary minus the 300 credit gives the 2200 expected on the Bron
            // sheet.
            Assert.Contains("2200", Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage("Groep", "MO_Groep.xlsx"), "Bron"));
        }

        [Fact]
        public void KostenplaatsRapport_MaaktEenRapportPerKostenplaats()
        {
            Klantrelatie klant = Klant("Kosten B.V.");
            // The second relation names the first, by its trading name, as its parent, so its
            // source file lands in the cost-centre folder.
            Klant("Kostenplaats Noord", klant.Handelsnaam);
            Template(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates(), "MO_Kosten.xlsx"));
            var export = new KostenplaatsRapport { Klantrelatie = klant };
            Kiezen(export, "MO_Kosten");

            export.Export(null, null);

            // The report is named after the cost centre; no report is written under the parent's
            // name.
            Assert.Contains("2500", Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage("Kostenplaats Noord", "MO_Kosten.xlsx"), "Bron"));
            Assert.False(File.Exists(DirectoryMgr.MaakBestandsnaamExcelRapportage(klant.Handelsnaam, "MO_Kosten.xlsx")));
        }

        [Fact]
        public void EnkelvoudigRapport_VanuitDeBatch_VultJaarMetDeVullingVanDeBatch()
        {
            Klantrelatie klant = Klant("Batch B.V.");
            // The template that ships in the data folder.
            string template = Path.Combine(DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates(), "MO_Standaard.xlsx");
            // No relation is set on the export; the relation comes through the form, as in the
            // batch.
            var export = new EnkelvoudigRapport();
            // AutoRapporten past its licence check: the hidden form shown, then the batch's own two fills.
            var formulier = (FrmEnkelvoudigRapport)export.Formulier;
            formulier.Visible = false;
            formulier.Klantrelatie = klant;
            formulier.Show();
            // The relation's source file paths are read, as the batch passes them to the fill.
            var bronnen = new BronbestandPadLijst(klant);
            bronnen.Inlezen();
            // The private static overloads named VullenFormulierveldenEnkelvoudig are found by
            // reflection and sorted by parameter count. Index 0 is then the overload with two
            // parameters (controls, template), and index 1 the one with twelve.
            var vullen = typeof(DalviVan.BatchMgr).GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Where(m => m.Name == "VullenFormulierveldenEnkelvoudig").OrderBy(m => m.GetParameters().Length).ToList();
            vullen[0].Invoke(null, new object[] { formulier.Controls, template });
            // Month 11 and year 2023, with the eight remaining integer arguments passed as 0.
            vullen[1].Invoke(null, new object[] { bronnen, formulier.Controls, 11, 2023, 0, 0, 0, 0, 0, 0, 0, 0 });

            export.Export(null, null);

            Assert.Contains("2500", Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage(klant.Handelsnaam, "MO_Standaard.xlsx"), "Bron"));
        }

        /// <summary>
        /// A consolidation of two relations read in for 12/2023 (0.0 debit against 1.0 credit: 2500 and 1000), made by the
        /// consolidation factory as the screen and the batch make it.
        /// </summary>
        private static Consolidatie Groep(string naam, out ConsolidatieBestand bestand)
        {
            var dochters = new LDictionary<Klantrelatie, decimal>();
            // Two subsidiaries: "<name> Noord" with 2500 and "<name> Zuid" with 1000.
            foreach (var (dochter, bedrag) in new[] { (naam + " Noord", 2500m), (naam + " Zuid", 1000m) })
            {
                Klantrelatie klant = Testhulp.Klant(dochter);
                var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 12, 2023)) { Klantrelatie = klant, Maand = 12, Jaar = 2023 };
                // Each source has groups "0" and "1", each with a subgroup "0.0" or "1.0" holding
                // ledger "0100" or "1100". Group 0 is debit and group 1 is credit for the same
                // amount, so every source balances.
                foreach (string id in new[] { "0", "1" })
                {
                    var groep = new DataContainer(bron) { Id = id, Naam = "Groep " + id };
                    var sub = new DataContainer(bron) { Id = id + ".0", Naam = "Rekeningen " + id, Parent = groep };
                    sub.Rubricering.Add(id + "100", new ImportRecord { GrootboekNr = id + "100", Omschrijving = "R", Debet = id == "0" ? bedrag : 0, Credit = id == "1" ? bedrag : 0 });
                    groep.SubContainers.Add(sub.Id, sub);
                    bron.Datacontainers.Add(groep.Id, groep);
                }
                bron.Opslaan();
                // Each subsidiary takes part for 100.
                dochters.Add(klant, 100m);
            }
            var consolidatie = new Consolidatie(naam, dochters);
            ConsolidatieLijst consolidaties = DataUtilities.Consolidatielijst;
            consolidaties.Add(consolidatie);
            consolidaties.Opslaan();
            DataUtilities.ConsolidatiesGebruiker = null;
            // The factory builds the consolidation file for 12/2023 from the saved sources. Its
            // error text in fout is not checked.
            bestand = DalviVan.BC.ConsolidatiebestandFactory.GetInstance().Aanmaken(consolidatie, 12, 2023, out string fout);
            bestand.Opslaan();
            return consolidatie;
        }

        [Fact]
        public void ConsolidatieRapport_CijfersEnNaamVanHetConsolidatiebestand()
        {
            Consolidatie consolidatie = Groep("Groep Noord-Zuid", out ConsolidatieBestand bestand);
            Template(Path.Combine(DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates(), "MO_NoordZuid.xlsx"));
            var export = new ConsolidatieRapport { Consolidatie = consolidatie };
            Kiezen(export, "MO_NoordZuid");

            export.Export(null, null);

            var waarden = Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage(consolidatie.ConsolidatieNaam, "MO_NoordZuid.xlsx"), "Bron");
            // The first filled cell of Bron is the consolidation's name.
            Assert.Equal("Groep Noord-Zuid", waarden[0]);
            // Cells that are not numbers in invariant culture count as 0, so only the amounts
            // matter to the checks below.
            var bedragen = waarden.Select(w => decimal.TryParse(w, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out decimal d) ? d : 0m).ToList();
            // Group 0 adds up to 2500 + 1000 = 3500 debit and group 1 to the same credit, giving
            // 3500 and -3500 in that order.
            Assert.Equal(new[] { 3500m, -3500m }, bestand.Eliminaties.Values.Select(e => e.BedragNaEliminatie));
            Assert.Contains(3500m, bedragen);
            Assert.Contains(-3500m, bedragen);
        }

        [Fact]
        public void FiscaalOnlineCsv_Geconsolideerd_VindtDeRubriekenOpHunId()
        {
            var export = new FiscaalOnlineCsv { Consolidatie = Groep("Groep Online", out _) };
            Form formulier = export.Formulier;
            // The consolidated option makes the export read the consolidation rather than one
            // relation.
            Veld<RadioButton>(formulier, "rdbGeconsolideerd").Checked = true;
            // The period list is expected to hold the item "2023".
            Veld<ComboBox>(formulier, "cmbPeriode1").SelectedItem = "2023";
            string bestand = Path.Combine(ConfigMgr.VolledigPadValbeVel, "fiscaalonline.csv");
            Veld<TextBox>(formulier, "txtExportLocatie").Text = bestand;

            Wegklikken(() => export.Export(null, null));

            // The revenue group 1.0 has no code of its own: it counts in the remainder of its group (1.0.?).
            Assert.Contains("WOmzNoo;0;-3500", File.ReadAllLines(bestand));
        }

        /// <summary>
        /// A budget as AanmakenBudget leaves it with the Hyperion module: the ledger budget (BudgetBronbestand) saved first,
        /// then the category budget of the same period; Hyperion Budget writes the ledger amount from the first.
        /// </summary>
        [Fact]
        public void HyperionBudgetCsv_SchrijftHetGrootboekbudgetNaastHetBudgetbestand()
        {
            // The entity in the CSV is the administration number the relation has in the saved list.
            Klant("Hyperion B.V.");
            // The relation is looked up again in the saved list, and the number set there is saved
            // back for the export to read.
            KlantrelatieLijst lijst = DataUtilities.Klantrelatielijst;
            Klantrelatie klant = lijst.ZoekKlantrelatieOpNaam("Hyperion B.V.");
            klant.Administratienummer = "42";
            lijst.Opslaan();
            // A single scenario, marked as the default, is stored for the relation.
            var scenario = new ScenarioItem { Code = "BASIS", Omschrijving = "Basis", Standaard = true };
            DataUtilities.Opslaan_Scenariogegevens(klant, new List<ScenarioItem> { scenario });
            // A ledger budget for 3/2024 with ledger 8000, Omzet and saldo -1200, saved before the
            // category budget.
            var grootboekbudget = new BudgetBronbestand(klant, 3, 2024, scenario);
            grootboekbudget.BudgetRecords.Add(new BudgetRecord { GrootboekNr = "8000", Omschrijving = "Omzet", Saldo = -1200 });
            grootboekbudget.Opslaan();
            // Klant's 11/2023 source file is read back and used to create the category budget for
            // 3/2024 under the same scenario.
            var bron = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(klant.Handelsnaam, 11, 2023));
            bron.Inlezen();
            DataUtilities.AanmakenBudgetBestand(bron, klant, 3, 2024, scenario).Opslaan();

            var export = new HyperionBudgetCsv { Klantrelatie = klant };
            Form formulier = export.Formulier;
            // The first entry is chosen in both period lists.
            Veld<ComboBox>(formulier, "cmbPeriode1").SelectedIndex = 0;
            Veld<ComboBox>(formulier, "cmbPeriode2").SelectedIndex = 0;
            string bestand = Path.Combine(ConfigMgr.VolledigPadValbeVel, "hyperionbudget.csv");
            Veld<TextBox>(formulier, "txtExportLocatie").Text = bestand;
            Wegklikken(() => export.Export(null, null));
            // A header with one period column "03-2024", then a row with year 2024, entity 42, the
            // ledger, its description and the budget saldo -1200.
            Assert.Equal(new[] { "Year;Entity;Accountnumber;Account description;03-2024", "2024;42;8000;Omzet;-1200" }, File.ReadAllLines(bestand));
        }

        [Fact]
        public void FinancieleAnalyse_OpHetMeegeleverdeTemplate_SchrijftDeCijfersVanDeInlezing()
        {
            Klantrelatie klant = Klant("Analyse B.V.");
            // The template that ships in the data folder (Rapportagetemplates/Analyse).
            var export = new FinancieleAnalyse { Klantrelatie = klant };
            // No template is written here; "MO_Standaard" must be present in the data folder.
            Kiezen(export, "MO_Standaard");

            export.Export(null, null);

            // The report file name ends in .xlsm.
            Assert.Contains("2500", Waarden(DirectoryMgr.MaakBestandsnaamExcelRapportage(klant.Handelsnaam, "MO_Standaard.xlsm"), "Bron"));
        }

        /// <summary>
        /// Sends the web requests for the xbrlone host to the server on this machine at <see cref="Basis"/>.
        /// </summary>
        private class Omleiding : System.Net.IWebRequestCreate
        {
            /// <summary>
            /// Static, because the registered creator has no other way to learn the port the local
            /// server was given.
            /// </summary>
            public static string Basis;
            public System.Net.WebRequest Create(Uri uri) => System.Net.WebRequest.Create(Basis + uri.AbsolutePath.Substring(1));
        }

        [Fact]
        public void SbrStatussen_VerversenVanIngevoerdeRij_StuurtDeGegevensVanDeRijNaarDeGenerator()
        {
            // Messages are stored per year, and the previous calendar year is used.
            string jaar = (DateTime.Now.Year - 1).ToString();
            Klantrelatie klant = Testhulp.Klant("Sbr Status B.V.", k => k.Sbr = true);
            // The work taxonomy is added to the saved list before its taxonomy and the message
            // data refer to it by code and data folder.
            var wt = new WerkTaxonomie { Code = "SBRSTATUS", Naam = "Sbr Status", DataMap = "SBRSTATUS", TaxonomieURL = "http://sbr/jaarrekening.xsd" };
            var werktaxonomies = SBR_Routines.Opvragen_WerkTaxonomies();
            werktaxonomies.Add(wt);
            SBR_Routines.Opslaan_WerkTaxonomies(werktaxonomies);
            SBR_Routines.Taxonomie = new Taxonomie { URL = wt.TaxonomieURL };
            SBR_Routines.Opslaan_Taxonomie(wt);
            SBR_Routines.Opslaan_Berichtgegevens(true, klant, null, wt.DataMap, jaar, new Berichtgegevens { WerkTaxonomieCode = wt.Code });
            // Mapping and data-bridge files are written for the same relation, year and data
            // folder as the message data.
            File.WriteAllText(SBR_Routines.VolledigPadSBRBestand(true, klant, null, TorroNia.SBRType.Mapping, jaar, wt.DataMap), "<MapRelations/>");
            File.WriteAllText(SBR_Routines.VolledigPadSBRBestand(true, klant, null, TorroNia.SBRType.Databridge, jaar, wt.DataMap), "<DataBridge/>");
            var verzoeken = new List<string>();
            // The service lets every login in; the generator's answer is no document.
            using (Server(out Omleiding.Basis, (r, body) => { verzoeken.Add(body); return System.Tuple.Create(200, "text/xml", "<Envelope xmlns=\"http://schemas.xmlsoap.org/soap/envelope/\"><Body><LogInResponse xmlns=\"http://xbrlone.com/generator\"><LogInResult><Success>true</Success></LogInResult></LogInResponse></Body></Envelope>"); }))
            {
                // The prefix registration is process-wide and outlives the using block. From here
                // on, WebRequest.Create for that host goes through Omleiding.
                System.Net.WebRequest.RegisterPrefix("https://www.xbrlone.com/", new Omleiding());
                var scherm = new FrmSBRStatussen();
                scherm.Show();
                // The first row is selected, and the refresh handler reads that selection.
                Veld<DataGridView>(scherm, "grdvwBerichten").Rows[0].Selected = true;
                // The private click handler is invoked directly, with a null sender.
                scherm.GetType().GetMethod("pctbVerversen_Click", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(scherm, new object[] { null, EventArgs.Empty });
            }

            // Some request body must name GenerateDocument and carry the data-bridge file's
            // content as Base64 of its UTF-8 bytes.
            Assert.Contains(verzoeken, v => v.Contains("GenerateDocument") && v.Contains(Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("<DataBridge/>"))));
        }

        [Fact]
        public void FinancieleAnalyse_TweedeVanTweeRelatiesMetDezelfdeRapportagenaam_BlijftGekozen()
        {
            // Both relations share the report name "Tweeling", so choosing by display text could
            // not tell them apart.
            Testhulp.Klant("Tweeling Noord B.V.", k => k.Handelsnaam_Rapportage = "Tweeling");
            Testhulp.Klant("Tweeling Zuid B.V.", k => k.Handelsnaam_Rapportage = "Tweeling");
            DataUtilities.KlantrelatiesGebruikerBasis = null;
            var formulier = new FrmFinancieleAnalyse();
            formulier.Show();
            var keuze = Veld<ComboBox>(formulier, "cmbKlantrelaties");

            // The index is found by trading name among the combo box items, and selecting it must
            // keep the second relation.
            keuze.SelectedIndex = keuze.Items.Cast<Klantrelatie>().ToList().FindIndex(k => k.Handelsnaam == "Tweeling Zuid B.V.");

            Assert.Equal("Tweeling Zuid B.V.", formulier.Klantrelatie.Handelsnaam);
        }

        [Fact]
        public void FinanKeuzes_ToontDeNamenVanDeLijsten()
        {
            var scherm = new FrmFinanKeuzes
            {
                Groups = new[] { new TorroNia.FinConnect.SharedTypes.Group { name = "Kantoor Utrecht" } },
                LegalForms = new[] { new TorroNia.FinConnect.SharedTypes.LegalForm { name = "Besloten vennootschap" } },
                SBICodes = new[] { new TorroNia.FinConnect.SharedTypes.SBICode { shortDescription = "Bakkerijen" } }
            };

            // The first item of each combo box shows the name, the name and the short description,
            // in that order.
            Assert.Equal(new[] { "Kantoor Utrecht", "Besloten vennootschap", "Bakkerijen" },
                new[] { "cmbKantoor", "cmbRechtsvorm", "cmbSBICode" }.Select(n => Veld<ComboBox>(scherm, n)).Select(c => c.GetItemText(c.Items[0])));
        }

        [Fact]
        public void MirinixIndustries_TweeTemplatesDieAlleenInExtensieVerschillen_FormulierOpentMetEenKeuze()
        {
            string map = DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates();
            // The same template name with two extensions, .xls and .xlsx.
            string[] templates = { Path.Combine(map, "MO_Dubbel.xls"), Path.Combine(map, "MO_Dubbel.xlsx") };
            Template(templates[1]);
            // The .xls copy is byte for byte the .xlsx workbook.
            File.Copy(templates[1], templates[0]);
            try
            {
                Form formulier = new MirinixIndustries().Formulier;

                // The name "MO_Dubbel" appears exactly once in the choice.
                Assert.Single(Veld<ComboBox>(formulier, "cmbRapportages").Items.Cast<string>(), t => t == "MO_Dubbel");
            }
            finally
            {
                Array.ForEach(templates, File.Delete);
            }
        }

        [Fact]
        public void Presenter_ZonderStartenVanDePresenter_ZetDeBronbestandenKlaar()
        {
            Klantrelatie klant = Klant("Presenter B.V.");
            var export = new Presenter { Klantrelatie = klant };
            Form formulier = export.Formulier;
            Veld<ComboBox>(formulier, "cmbPeriode1").SelectedIndex = 0;
            Veld<ComboBox>(formulier, "cmbPeriode2").SelectedIndex = 0;
            // Only the folder of the export path is used; the export target is that folder.
            string map = Path.GetDirectoryName(Exportbestand("presenter"));
            // The "lanlerix" subfolder is created beforehand, and the source files are expected
            // there.
            Directory.CreateDirectory(Path.Combine(map, "lanlerix"));
            Veld<TextBox>(formulier, "txtExportLocatie").Text = map;

            // The batch passes no progress handlers; the Presenter program is not installed here.
            export.Export(null, null);

            // Exactly one XML file is written, one for the single 11/2023 period chosen in both
            // lists.
            Assert.Single(Directory.GetFiles(Path.Combine(map, "lanlerix"), "*.xml"));
        }

        [Fact]
        public void ExcelHelper_ReadExcelFile_LeestTekstDieInDeCelZelfStaat()
        {
            string xlsx = Exportbestand("balans.xlsx");
            using (var document = SpreadsheetDocument.Create(xlsx, SpreadsheetDocumentType.Workbook))
            {
                var workbookPart = document.AddWorkbookPart();
                var sheetPart = workbookPart.AddNewPart<WorksheetPart>();
                // A1 holds a number with no data type, and B1 an inline string. The workbook has
                // no shared string table at all.
                sheetPart.Worksheet = new Worksheet(new SheetData(new Row(
                    new Cell { CellReference = "A1", CellValue = new CellValue("4000") },
                    new Cell { CellReference = "B1", DataType = CellValues.InlineString, InlineString = new InlineString(new Text("Lonen")) }) { RowIndex = 1 }));
                workbookPart.Workbook = new Workbook(new Sheets(new Sheet { Id = workbookPart.GetIdOfPart(sheetPart), SheetId = 1, Name = "Balans" }));
            }

            using (var stream = File.OpenRead(xlsx))
            {
                var rij = ObriZa.ExcelHelpers.ExcelHelper.ReadExcelFile(stream).Sheets.First().Rows.First();
                // Column 2 is B1 in this row, whose text lives in the cell itself.
                Assert.Equal("Lonen", ObriZa.ExcelHelpers.ExcelHelper.GetCelString(rij, 2));
            }
        }

        /// <summary>
        /// A client whose classification language is Dutch ("Nederlands", as the classification screen stores it) is offered
        /// the templates without a language code, also under the tests' English interface.
        /// </summary>
        [Theory]
        [InlineData(nameof(KostenplaatsRapport))]
        [InlineData(nameof(EnkelvoudigRapport))]
        [InlineData(nameof(ProjectRapport))]
        [InlineData(nameof(ConsolidatieRapport))]
        public void Rapportkeuze_NederlandstaligeKlantBijEngelseInterface_ToontDeTemplatesZonderTaalcode(string soort)
        {
            // The assertion is a precondition: the tests run with the English interface.
            Assert.Equal("English", ConfigMgr.GeselecteerdeTaal);
            // "Nederlands" is stored as the classification language of the client.
            Klantrelatie klant = Testhulp.Klant("Taal " + soort + " B.V.", k => k.TaalRubricering = "Nederlands");
            var dochters = new LDictionary<Klantrelatie, decimal>();
            dochters.Add(klant, 100m);
            // Maps each report kind to its export and its template folder. The consolidation
            // report gets a consolidation of just this one relation.
            var rapporten = new Dictionary<string, (ExportBase Rapport, string Map)>
            {
                [nameof(KostenplaatsRapport)] = (new KostenplaatsRapport { Klantrelatie = klant }, DirectoryMgr.VolledigPadDirectoryMetKostenplaatsRapportageTemplates()),
                [nameof(EnkelvoudigRapport)] = (new EnkelvoudigRapport { Klantrelatie = klant }, DirectoryMgr.VolledigPadDirectoryMetRapportageTemplates()),
                [nameof(ProjectRapport)] = (new ProjectRapport { Klantrelatie = klant }, DirectoryMgr.VolledigPadDirectoryMetProjectRapportageTemplates()),
                [nameof(ConsolidatieRapport)] = (new ConsolidatieRapport { Consolidatie = new Consolidatie("Taalgroep", dochters) }, DirectoryMgr.VolledigPadDirectoryMetConsolidatieRapportageTemplates()),
            };
            // One template with no language part, and one with the "@TLEN" suffix, both in that
            // kind's folder.
            string[] templates = { Path.Combine(rapporten[soort].Map, "MO_Taal.xlsx"), Path.Combine(rapporten[soort].Map, "MO_Taal@TLEN.xlsx") };
            Array.ForEach(templates, Template);
            try
            {
                Form formulier = rapporten[soort].Rapport.Formulier;
                // As a report run leaves the form: the list built again for its client.
                formulier.GetType().GetMethod("VullenRapportages").Invoke(formulier, new object[] { "" });

                // Among the MO_Taal entries, only the name without a language part is offered.
                Assert.Equal(new[] { "MO_Taal" }, Veld<ComboBox>(formulier, "cmbRapportages").Items.Cast<string>().Where(t => t.StartsWith("MO_Taal")));
            }
            finally
            {
                Array.ForEach(templates, File.Delete);
            }
        }

        [Fact]
        public void SbrTaxonomie_OpslaanOpEenBestandDatEldersOpenStaat_GeeftDeFoutDoor()
        {
            var wt = new WerkTaxonomie { Code = "SBROPEN", Naam = "Sbr Open", DataMap = "SBROPEN", TaxonomieURL = "http://sbr/jaarrekening.xsd" };
            SBR_Routines.Taxonomie = new Taxonomie { URL = wt.TaxonomieURL };
            // The taxonomy file path is derived from the work taxonomy's name.
            string bestand = DirectoryMgr.VolledigPadTaxonomieBestand(wt.Naam);
            Directory.CreateDirectory(Path.GetDirectoryName(bestand));

            // The file held open without sharing, as by another program.
            using (new FileStream(bestand, FileMode.Create, FileAccess.ReadWrite, FileShare.None))
                Assert.ThrowsAny<IOException>(() => SBR_Routines.Opslaan_Taxonomie(wt));
        }
    }
}
