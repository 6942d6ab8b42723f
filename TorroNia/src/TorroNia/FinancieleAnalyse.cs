/*
 * Builds an Excel financial-analysis report for a client relation and opens it in Excel. Export
 * copies the chosen template to an output path, or converts it when it is an .xls file, then calls
 * VullenRapport. VullenRapport stores the relation, consolidation and budget inputs in fields and
 * runs GenererenBronblad twice, once for the Bron sheet and once for the optional JaarBron sheet.
 * GenererenBronblad reads the source files for each period into a DataTable and streams a rebuilt
 * worksheet that replaces the old one; CreateBronbladStyles first appends the cell formats whose
 * indices that writer uses. When a BudgetBron sheet exists, that sheet is filled by
 * VerenigingsRapport after the workbook is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Configuration;
using System.Diagnostics;
using System.IO.Compression;
using ValbeVel;

using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using BelvaRix;
using ObriZa.ExcelHelpers;

namespace TorroNia
{
    public class FinancieleAnalyse : ExportBase
    {
        public FinancieleAnalyse() { }

        /// <summary>
        /// Reads the form field directly, so Formulier must have been accessed once before this
        /// property is used, or the field is still null.
        /// </summary>
        public override Noogen.Validation.ValidationProvider ValidationProvider => formulier.validationProvider;

        /// <summary>
        /// Runtime type name, used as the message-module key in progress texts and in
        /// ExportException; a subclass would report its own name.
        /// </summary>
        public string NaamKlasse => GetType().Name;

        /// <summary>
        /// Yields one licence type, so this export is offered only under that edition.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.EDITIE_FINLYT;
            }
        }

        public override string Naam { get { return "Financiële analyse"; } }

        /// <summary>
        /// Appends the chosen template's file name without folder or extension, so each template
        /// gets its own code: a base code "X" with template "...\Omzet.xlsx" gives "X_Omzet". With
        /// no template chosen the base code is returned unchanged.
        /// </summary>
        public override string ExportCode
        {
            get
            {
                string templateCode = base.ExportCode;
                if (!String.IsNullOrEmpty(formulier.GekozenExcelTemplate))
                {
                    templateCode += "_" + System.IO.Path.GetFileNameWithoutExtension(formulier.GekozenExcelTemplate);
                }
                return templateCode;
            }
        }

        public override string Id { get { return "FinancieleAnalyse"; } }

        public override bool IsRadioButton { get { return true; } }

        private FrmFinancieleAnalyse formulier;
        /// <summary>
        /// Creates the form lazily and hooks Disposed, so that once the form is closed the next
        /// access builds a fresh one. The client relation is pushed into the form on every access,
        /// not only on creation.
        /// </summary>
        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmFinancieleAnalyse();
                    formulier.Disposed += formulier_Disposed;
                }

                formulier.Klantrelatie = Klantrelatie;
                return formulier;
            }
        }

        /// <summary>
        /// Returns the current form without creating one, so callers get null before the first
        /// Formulier access or after disposal.
        /// </summary>
        public override System.Windows.Forms.Form FormulierZonder
        {
            get
            { return formulier; }
        }

        /// <summary>
        /// Clearing the field here is what makes Formulier build a new form after the old one is
        /// disposed.
        /// </summary>
        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        /// <summary>
        /// Each period takes four sheet columns: a date or label, the year, the month and one more.
        /// In the DataTable these four are the before-journal, journal, after-correction and empty
        /// columns.
        /// </summary>
        private const int KOLOMMEN_PER_PERIODE = 4;

        /// <summary>
        /// Style indices into the workbook's CellFormats list. They are set by CreateBronbladStyles
        /// on every call and read while the rows are streamed, so they are valid only for the
        /// workbook that was styled last.
        /// </summary>
        private DocumentFormat.OpenXml.UInt32Value headerCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau5CellFormatIndex, niveau4CellFormatIndex, niveau3CellFormatIndex, niveau2CellFormatIndex, niveau1CellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau5BedragCellFormatIndex, niveau4BedragCellFormatIndex, niveau3BedragCellFormatIndex, niveau2BedragCellFormatIndex, niveau1BedragCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value datumHeaderFormatIndex;

        /// <summary>
        /// Does nothing unless the form exists and has a client relation. Steps: choose the output
        /// path, copy or convert the template there, fill the report, find an Excel executable,
        /// then start it on the file.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (formulier != null && formulier.Klantrelatie != null)
            {
                Klantrelatie = formulier.Klantrelatie;

                // Period keys are strings of the form year_month, which GenererenBronblad splits
                // on the underscore.
                var periodes = formulier.getPeriodes();

                var templateNaam = Path.GetFileNameWithoutExtension(formulier.GekozenExcelTemplate);
                // Default output: a per-relation report file named after the template, always with
                // an .xlsm extension.
                var volledigPadRapportage = ValbeVel.DirectoryMgr.MaakBestandsnaamExcelRapportage(Klantrelatie.Handelsnaam, string.Format("{0}.xlsm", templateNaam));

                string extensie = "";
                string standaardNaamRapport = ExportBase.BepaalStandaardRapportnaam(formulier.GekozenExcelTemplate);
                string volledigAfbeeldingsPad = "";

                // For a standard report that the user's rights allow to change, the report is
                // written into the shared templates folder under the standard report name instead,
                // keeping the template's own extension. The sample image path is set only in this
                // branch.
                if (ConfigMgr.MagRapportAangepastWorden(Klantrelatie.Gebruikersrechten) && formulier.Standaard)
                {
                    extensie = Path.GetExtension(formulier.GekozenExcelTemplate);
                    volledigPadRapportage = Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseTemplates(), string.Format("{0}{1}", standaardNaamRapport, extensie));

                    if (!string.IsNullOrEmpty(formulier.Afbeelding))
                    {
                        extensie = Path.GetExtension(formulier.Afbeelding);

                        volledigAfbeeldingsPad = Path.Combine(ValbeVel.DirectoryMgr.VolledigPadDirectoryMetFinancieleAnalyseVoorbeelden(), string.Format("{0}{1}", standaardNaamRapport, extensie));
                    }
                }

                // Create the target folder first, because both the conversion and File.Copy need
                // it to exist.
                if (!System.IO.Directory.Exists(Path.GetDirectoryName(volledigPadRapportage)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(volledigPadRapportage));
                }

                var tempfileInfo = new FileInfo(formulier.GekozenExcelTemplate);
                // Only an extension of exactly ".xls" goes through conversion. A failed conversion
                // aborts the export with an exception before any filling is done.
                if (tempfileInfo.Extension.Equals(".xls"))
                {
                    bool isConverted = ExcelHelper.ConvertXlsToXlsm(formulier.GekozenExcelTemplate, volledigPadRapportage);
                    if (!isConverted)
                    {
                        throw new ExportException(NaamKlasse, "Converteren_oude_rapporttemplate");
                    }
                }
                else if (formulier.GekozenExcelTemplate != volledigPadRapportage)
                {
                    File.Copy(formulier.GekozenExcelTemplate, volledigPadRapportage, overwrite: true);
                }

                var jaarperiodes = formulier.getJaarPeriodes();

                // A null consolidation makes the report use the relation's own source files. The
                // budget periods are passed as a delegate and are only evaluated when a BudgetBron
                // sheet is filled.
                var result = VullenRapport(Klantrelatie, null, volledigPadRapportage, periodes, jaarperiodes, formulier.getBudgetPeriodes, formulier.BudgetScenario, updateProgressStatus, updateItemProgressStatus);
                // A false result means the report file did not pass ControleerRapportbestand; the
                // export then stops quietly without opening Excel.
                if (!result) { return; }

                // The setting may be missing; null is turned into an empty string so that the
                // association lookup below runs.
                string excelExecutable = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
                if (string.IsNullOrEmpty(excelExecutable))
                {
                    // de gebruiker heeft in de export module geen pad naar een excel executable opgegeven.
                    // Probeer nu de executable te bepalen die bij de taal staat geassocieerd die gebruikt wordt om excel bestanden te openen.
                    excelExecutable = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
                }

                if (string.IsNullOrEmpty(excelExecutable))
                {
                    // helaas, geen executable gevonden om Excelbestanden te openen
                    throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");
                }

                // Runs for every standard report, while the image copy happens only when the
                // rights branch above set an image path and the chosen image exists.
                if (formulier.Standaard)
                {
                    if (!string.IsNullOrEmpty(volledigAfbeeldingsPad) && File.Exists(formulier.Afbeelding))
                    {
                        File.Copy(formulier.Afbeelding, volledigAfbeeldingsPad, overwrite: true);
                    }

                    formulier.VullenRapportages(standaardNaamRapport);
                }
                // Quotes the path so that a path containing spaces reaches Excel as a single
                // argument.
                var arguments = '\"' + volledigPadRapportage + '\"';
                ProcessStartInfo processStartInfo = new ProcessStartInfo(excelExecutable, arguments);
                // Excel is started and not waited for; a start failure is rethrown under the
                // report-opening message key with the original exception attached.
                try
                {
                    System.Diagnostics.Process excelproc = Process.Start(processStartInfo);
                }
                catch (Exception ex)
                {
                    // helaas, het openen van de Excel executable mislukt.
                    throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
                }
            }
        }

        /// <summary>
        /// Inputs for GenererenBronblad and OpenenBron, set by VullenRapport. That method must
        /// therefore run before either of them reads these fields.
        /// </summary>
        private Func<List<string>> budgetperiodes;
        private ScenarioItem budgetScenario;
        private Consolidatie consolidatieBron;

        /// <summary>
        /// Fills the Bron, JaarBron and BudgetBron sheets of a report copied from a template, from
        /// the source files of a client relation or, when consolidatie is given, of that
        /// consolidation (with its eliminations); the header comes from klantrelatie, the name of
        /// a consolidation from the consolidation. The report
        /// exporters fill their templates through this. Returns false when the file cannot be opened.
        /// </summary>
        internal bool VullenRapport(Klantrelatie klantrelatie, Consolidatie consolidatie, string volledigPadRapportage, List<string> periodes, List<string> jaarperiodes, Func<List<string>> budgetperiodes, ScenarioItem budgetScenario, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // These fields carry the inputs into GenererenBronblad, which takes only the path, the
            // progress callbacks and the periods.
            Klantrelatie = klantrelatie;
            consolidatieBron = consolidatie;
            this.budgetperiodes = budgetperiodes;
            this.budgetScenario = budgetScenario;
            // Bron is filled first. The && means JaarBron is attempted only when Bron succeeded,
            // and its result is returned; a workbook without JaarBron counts as success.
            return GenererenBronblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, periodes, false)
                && GenererenBronblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, jaarperiodes, true);
        }

        /// <summary>
        /// Rebuilds one source sheet in place. It reads the source file for each period into a
        /// DataTable with columns Niveau, Omschrijving and four per period. It then streams the old
        /// worksheet part into a new part, replacing SheetData with a header row, a date row and
        /// one row per container, plus an AutoFilter on the last column. Missing source files, a
        /// missing report or a missing Bron sheet throw. A failed ControleerRapportbestand returns
        /// false; a missing JaarBron returns true.
        /// </summary>
        private bool GenererenBronblad(string volledigPadRapportage, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, List<string> periodes, bool jaarbron)
        {
            // Both progress bars are reset to zero before any work starts.
            string output = Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", Id));
            if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0, output));
            if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // A consolidation reads its own file list, named by the consolidation; otherwise the
            // relation's source file list is used. OpenenBron must make the same choice.
            LanlerixBestandPadLijst bronbestandPadLijst = consolidatieBron == null ? (LanlerixBestandPadLijst)new BronbestandPadLijst(Klantrelatie) : new ConsolidatiebestandPadLijst(consolidatieBron.ConsolidatieNaam);
            bronbestandPadLijst.Inlezen();

            var budgetbestandPadLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);
            budgetbestandPadLijst.Inlezen();

            if (bronbestandPadLijst == null)
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            // Either list alone is enough: without source files the sheet is built from budget
            // files, with amounts only in the after-correction column.
            if (bronbestandPadLijst.Count == 0 && budgetbestandPadLijst.Count == 0)
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            if (!File.Exists(volledigPadRapportage)) throw new ExportException(NaamKlasse, "Genereren_RapportNietGevonden");
            if (!ControleerRapportbestand(volledigPadRapportage)) return false;

            // Opened for editing; disposing the document at the end of the using block saves the
            // changes.
            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Open(volledigPadRapportage, true))
            {
                WorkbookPart workbookpart = spreadsheetDocument.WorkbookPart;

                Sheet bronblad = null;

                if (!jaarbron)
                {
                    bronblad = workbookpart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "Bron");
                    if (bronblad == null) throw new ExportException(NaamKlasse, "Rapport_GeenBronblad");
                }
                else
                {
                    bronblad = workbookpart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "JaarBron");
                    // JaarBron is optional, so a template without it is left untouched and counts
                    // as success.
                    if (bronblad == null) return true;
                }

                // Makes Excel recalculate everything on open, so formulas that read this sheet
                // show the newly written values.
                workbookpart.Workbook.CalculationProperties.ForceFullCalculation = true;
                workbookpart.Workbook.CalculationProperties.FullCalculationOnLoad = true;

                var stylesheet = workbookpart.WorkbookStylesPart.Stylesheet;
                var sharedStringTablePart = workbookpart.SharedStringTablePart;

                //styles in oude bestanden staan niet klaar (merendeel)
                CreateBronbladStyles(stylesheet);

                // The sheet is rebuilt into a new worksheet part. The Sheet entry is pointed at
                // that part and the old part is deleted afterwards.
                string bronbladoud = bronblad.Id;
                WorksheetPart bronbladOud = workbookpart.GetPartById(bronbladoud) as WorksheetPart;

                var bronbladNieuw = workbookpart.AddNewPart<WorksheetPart>();
                string bronbladnieuw = workbookpart.GetIdOfPart(bronbladNieuw);

                using (OpenXmlReader openXmlReader = OpenXmlReader.Create(bronbladOud))
                using (OpenXmlWriter openXmlWriter = OpenXmlWriter.Create(bronbladNieuw))
                {
                    // The checks below are separate ifs, not else-ifs. After a Skip the reader
                    // already sits on the next element, which still has to be tested and then
                    // copied by the generic start/end copy at the bottom.
                    while (openXmlReader.Read())
                    {
                        if (openXmlReader.ElementType == typeof(DocumentFormat.OpenXml.Spreadsheet.SheetData))
                        {
                            // The whole existing SheetData is replaced: a header row, the date
                            // row, the data rows, and then the original is skipped.
                            openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.SheetData());

                            // Row 1: name, address fields, number of periods, a start-month value,
                            // a fixed marker string, then the free texts.
                            openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row { StyleIndex = headerCellFormatIndex, CustomFormat = true });
                            // A consolidation is named by its own name; the other header cells come from its relation.
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 0, consolidatieBron == null ? Klantrelatie.Handelsnaam_Rapportage : consolidatieBron.ConsolidatieNaam, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 1, Klantrelatie.Adres, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 2, Klantrelatie.Postcode, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 3, Klantrelatie.Woonplaats, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 4, Klantrelatie.Provincie, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 5, Klantrelatie.Land, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 6, Klantrelatie.Ondernemingsvorm, headerCellFormatIndex));
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(1, 7, Klantrelatie.AantalPeriodes.Key, headerCellFormatIndex));
                            // With 4 periods the value is StartPeriode plus 3, wrapped into 1 to
                            // 12: a start of 11 gives 14, then 2. For any other period count it is
                            // StartPeriode plus 1 without wrapping.
                            if (Klantrelatie.AantalPeriodes.Key == 4)
                            {
                                var maand = Klantrelatie.StartPeriode + 3;
                                if (maand > 12) maand -= 12;

                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(1, 8, maand, headerCellFormatIndex));
                            }
                            else
                            {
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(1, 8, Klantrelatie.StartPeriode + 1, headerCellFormatIndex));
                            }
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 9, "VIMOA-LANLERIX", headerCellFormatIndex));

                            // Free texts fill columns 10 onwards: three texts land in columns 10,
                            // 11 and 12.
                            for (int i = 0; i < Klantrelatie.Vrije_Tekst.Count; i++)
                            {
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 1, 10 + i, Klantrelatie.Vrije_Tekst[i], headerCellFormatIndex));
                            }
                            openXmlWriter.WriteEndElement();
                            openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row());

                            // Row 2: a "Datum" label in column 0, then per period a date or label,
                            // the year and the month.
                            openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, 2, 0, "Datum"));

                            // Amounts for all periods are gathered here first, because each output
                            // row needs every period's values before it can be written.
                            var dataTable = new DataTable("Bron");
                            dataTable.Columns.Add("Niveau", typeof(int));
                            dataTable.Columns.Add("Omschrijving", typeof(string));

                            for (int j = 0; j < periodes.Count; j++)
                            {
                                Cell dateCell = null;
                                // With more than 12 periods a year the header is the period key as
                                // text, with the underscore replaced by a hyphen.
                                var cellvalue = (Klantrelatie.AantalPeriodes.Key > 12) ?
                                    periodes[j].Replace("_", "-") : ValbeVel.LanlerixBestandPadLijst.MaakSleutelAanVoorLijst($"periode_{periodes[j]}", Klantrelatie.AantalPeriodes.Key);

                                // The key splits into year and month, which are parsed as
                                // integers; a key without an underscore or with non-numeric parts
                                // throws here.
                                var splittedperiode = periodes[j].Split('_');

                                if (Klantrelatie.AantalPeriodes.Key > 12)
                                {
                                    // Period j's header cells sit in columns 4j+1 to 4j+3; for j =
                                    // 2 these are 9, 10 and 11.
                                    dateCell = ExcelHelper.CreateCell(sharedStringTablePart, 2, j * KOLOMMEN_PER_PERIODE + 1, cellvalue);
                                }
                                else
                                {
                                    // Otherwise the header is a real date: the last day of the
                                    // key's month, found as the first of the month plus one month
                                    // minus one day. Month 2 of a leap year gives day 29.
                                    dateCell = ExcelHelper.CreateCell(2, j * KOLOMMEN_PER_PERIODE + 1, new DateTime(Int32.Parse(splittedperiode[0]), Int32.Parse(splittedperiode[1]), 1).AddMonths(1).AddDays(-1), datumHeaderFormatIndex);
                                }

                                openXmlWriter.WriteElement(dateCell);
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(2, j * KOLOMMEN_PER_PERIODE + 2, Int32.Parse(splittedperiode[0])));
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(2, j * KOLOMMEN_PER_PERIODE + 3, Int32.Parse(splittedperiode[1])));

                                // Period columns get a two-digit index suffix, so j = 3 adds
                                // "...03". They sit at DataTable positions 4j+2 to 4j+5.
                                dataTable.Columns.Add("PeriodeVoorJournaalpost" + j.ToString().PadLeft(2, '0'), typeof(decimal));
                                dataTable.Columns.Add("PeriodeJournaalpost" + j.ToString().PadLeft(2, '0'), typeof(decimal));
                                dataTable.Columns.Add("PeriodeNaJournaalpost" + j.ToString().PadLeft(2, '0'), typeof(decimal));
                                dataTable.Columns.Add("LegeKolom" + j.ToString().PadLeft(2, '0'), typeof(decimal));

                                IDataBestand bestand = null;
                                // A file matches a period when the period key appears in its path
                                // at any position past the first character.
                                var gevondenBronnen = bronbestandPadLijst.Values.Where(pad => pad.IndexOf(periodes[j]) > 0);
                                var gevondenBudgetten = budgetbestandPadLijst.Values.Where(pad => pad.IndexOf(periodes[j]) > 0);

                                Dictionary<string, ValbeVel.IDataContainer> dataContainersAlsPlatteLijst;

                                // With source files present, budget files are not used for the
                                // amounts at all.
                                if (bronbestandPadLijst.Count() != 0)
                                {
                                    if (gevondenBronnen.Count() != 0)
                                    {
                                        bestand = OpenenBron(gevondenBronnen.First());
                                        bestand.Inlezen();
                                        dataContainersAlsPlatteLijst = bestand.DataContainersAlsPlatteLijst;
                                    }
                                    else // de bestand van deze periode bestaat niet, dus die maken we aan.
                                    {
                                        // Without a file for this period, the last file in the
                                        // list is read and its journal amounts and rubric debits
                                        // and credits are zeroed.
                                        bestand = OpenenBron(bronbestandPadLijst.Last().Value);
                                        bestand.Inlezen();
                                        dataContainersAlsPlatteLijst = bestand.DataContainersAlsPlatteLijst;

                                        foreach (var container in bestand.DataContainersAlsPlatteLijst.Values)
                                        {
                                            DataContainer iContainer = container as DataContainer;
                                            if (iContainer == null) continue;

                                            // alle bedragen nul maken zodat in het lege bronnenblad ook dit alles nul is.
                                            iContainer.BedragJournaliseringDebet = 0;
                                            iContainer.BedragJournaliseringCredit = 0;

                                            foreach (var rubric in iContainer.Rubricering.Values)
                                            {
                                                rubric.Debet = 0;
                                                rubric.Credit = 0;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Budget-only case: the first matching budget file gives the
                                    // containers with Bedrag set to zero; only the
                                    // after-correction column is filled from them.
                                    if (gevondenBudgetten.Count() != 0)
                                    {
                                        var budgetbestand = new BudgetBestand(gevondenBudgetten.First());
                                        budgetbestand.Inlezen();

                                        dataContainersAlsPlatteLijst = new Dictionary<string, IDataContainer>();
                                        foreach (var budgetContainer in budgetbestand.BudgetContainersAlsPlatteLijst.Values)
                                        {
                                            budgetContainer.Bedrag = 0;
                                            dataContainersAlsPlatteLijst.Add(budgetContainer.Id, budgetContainer);
                                        }
                                    }
                                    else // er is geen budgetbestand gevonden dus we kunnen geen budgetblad genereren.
                                    {
                                        dataContainersAlsPlatteLijst = null;
                                    }
                                }


                                // Rows are written only when a file for this period was found;
                                // otherwise this period's columns stay empty (DBNull) and produce
                                // no cells.
                                if (gevondenBronnen.Count() != 0 || gevondenBudgetten.Count() != 0)
                                {
                                    string output2 = Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");

                                    // Row i pairs with the i-th container of every period, matched
                                    // by position and not by id. Periods must list their
                                    // containers in the same order; the first period that reaches
                                    // index i creates the row and sets its level and name.
                                    for (int i = 0; i < dataContainersAlsPlatteLijst.Count; i++)
                                    {
                                        var iContainer = dataContainersAlsPlatteLijst.Values.ElementAt(i);
                                        if (dataTable.Rows.Count <= i)
                                        {
                                            dataTable.Rows.Add(dataTable.NewRow());
                                            dataTable.Rows[i][0] = iContainer.Niveau;
                                            dataTable.Rows[i][1] = iContainer.WeergaveNaam;
                                        }
                                        if (iContainer is DataContainer)
                                        {
                                            // Before-journal amount, then journal debit minus
                                            // credit: debit 150 and credit 40 give 110. Values are
                                            // stored as strings and converted into the decimal
                                            // columns by the DataTable.
                                            dataTable.Rows[i][(j) * KOLOMMEN_PER_PERIODE + 2] = (iContainer as DataContainer).BedragVoorJournalisering.ToString();
                                            dataTable.Rows[i][(j) * KOLOMMEN_PER_PERIODE + 3] = ((iContainer as DataContainer).BedragJournaliseringDebet - (iContainer as DataContainer).BedragJournaliseringCredit).ToString();
                                        }
                                        // Only the after-correction amount is filled for every
                                        // container type, so budget containers leave the first two
                                        // columns empty.
                                        dataTable.Rows[i][(j) * KOLOMMEN_PER_PERIODE + 4] = iContainer.BedragNaCorrectie.ToString();

                                        // The first third of the overall bar covers the periods;
                                        // the second bar shows progress within them.
                                        if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0.33 * (j + 1) / periodes.Count, output));
                                        if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(((j + 1.0) / periodes.Count), output2));
                                    }
                                }
                            }

                            // Ends the date row; the data rows follow from row 3.
                            openXmlWriter.WriteEndElement();

                            string output3 = Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");
                            for (int i = 0; i < dataTable.Rows.Count; i++)
                            {
                                DocumentFormat.OpenXml.UInt32Value bedragegCellStyle = niveau5BedragCellFormatIndex;
                                DocumentFormat.OpenXml.UInt32Value cellStyle = niveau5CellFormatIndex;

                                // The container level picks the style pair; any level other than 1
                                // to 4 is styled as level 5.
                                switch ((int)dataTable.Rows[i][0])
                                {
                                    case 1:
                                        bedragegCellStyle = niveau1BedragCellFormatIndex;
                                        cellStyle = niveau1CellFormatIndex;
                                        break;
                                    case 2:
                                        bedragegCellStyle = niveau2BedragCellFormatIndex;
                                        cellStyle = niveau2CellFormatIndex;
                                        break;
                                    case 3:
                                        bedragegCellStyle = niveau3BedragCellFormatIndex;
                                        cellStyle = niveau3CellFormatIndex;
                                        break;
                                    case 4:
                                        bedragegCellStyle = niveau4BedragCellFormatIndex;
                                        cellStyle = niveau4CellFormatIndex;
                                        break;
                                    default:
                                        bedragegCellStyle = niveau5BedragCellFormatIndex;
                                        cellStyle = niveau5CellFormatIndex;
                                        break;
                                }

                                // OutlineLevel equals the level, which lets Excel group rows by
                                // depth.
                                openXmlWriter.WriteStartElement(new DocumentFormat.OpenXml.Spreadsheet.Row { StyleIndex = bedragegCellStyle, CustomFormat = true, OutlineLevel = Convert.ToByte(dataTable.Rows[i][0]) });

                                // Data row i is sheet row i+3, below the header and the date row.
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, Convert.ToUInt32(i + 3), 0, dataTable.Rows[i][1].ToString(), cellStyle));

                                // Becomes 1 when any amount in the row is non-zero; empty cells
                                // are skipped and do not count.
                                var heeftBedrag = 0;
                                for (int j = 2; j < dataTable.Columns.Count; j++)
                                {
                                    if (dataTable.Rows[i][j] != null && dataTable.Rows[i][j] != DBNull.Value)
                                    {
                                        decimal bedrag = (decimal)dataTable.Rows[i][j];

                                        // DataTable column c goes to sheet column c-1, so period
                                        // 1's three amount columns 6, 7 and 8 land in sheet
                                        // columns 5, 6 and 7, under that period's header cells.
                                        openXmlWriter.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(i + 3), j - 1, bedrag, bedragegCellStyle));
                                        if (bedrag != 0) heeftBedrag = 1;
                                    }
                                }
                                // The flag goes into the column after the last period column, the
                                // one the AutoFilter below targets.
                                openXmlWriter.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(i + 3), dataTable.Columns.Count, heeftBedrag, bedragegCellStyle));

                                openXmlWriter.WriteEndElement();

                                // The remaining two thirds of the overall bar cover the row
                                // writing.
                                if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0.33 + (0.66 * (i + 1) / dataTable.Rows.Count), "Genereren rapport"));
                                if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(((i + 1.0) / dataTable.Rows.Count), output3));
                            }

                            // Closes the new SheetData.
                            openXmlWriter.WriteEndElement();

                            // Filters only the last column, the one holding the heeftBedrag flag;
                            // rows start at 3 because rows 1 and 2 are header and date. With 9
                            // columns and 40 rows this gives "J3:J42".
                            openXmlWriter.WriteStartElement(new AutoFilter { Reference = string.Format("{0}3:{0}{1}", OXMLHelper.GetExcelKolomLetter(dataTable.Columns.Count), dataTable.Rows.Count + 2) });
                            openXmlWriter.WriteEndElement();
                            // Skips the original SheetData, so none of its rows are copied.
                            openXmlReader.Skip();
                        }
                        // Any AutoFilter from the template is dropped, since a new one was just
                        // written after SheetData.
                        if (openXmlReader.ElementType == typeof(AutoFilter))
                        {
                            openXmlReader.Skip();
                        }

                        // Writes the SheetProperties start with its attributes and a single
                        // OutlineProperties with SummaryBelow false, so group summary rows sit
                        // above their detail rows. The original child elements are skipped and not
                        // copied.
                        if (openXmlReader.ElementType == typeof(DocumentFormat.OpenXml.Spreadsheet.SheetProperties))
                        {
                            openXmlWriter.WriteStartElement(openXmlReader);
                            openXmlWriter.WriteElement(new OutlineProperties { SummaryBelow = false });
                            openXmlWriter.WriteEndElement();
                            openXmlReader.Skip();
                        }

                        // Every other element is copied as it stands, start and end separately, so
                        // the rest of the worksheet keeps its structure.
                        if (openXmlReader.IsStartElement) openXmlWriter.WriteStartElement(openXmlReader);
                        else if (openXmlReader.IsEndElement) openXmlWriter.WriteEndElement();
                    }
                    openXmlReader.Close();
                    openXmlWriter.Close();
                }

                // Points the Bron or JaarBron entry at the rebuilt part before the old part is
                // deleted.
                bronblad.Id.Value = bronbladnieuw;
                workbookpart.DeletePart(bronbladOud);

                // The budget sheet is filled only during the Bron pass, not the JaarBron pass.
                var budgetBron = workbookpart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "BudgetBron");
                if (!jaarbron && budgetBron != null)
                {
                    // The document is closed so the file is saved before VerenigingsRapport
                    // reopens the same path; the using block then disposes the closed document.
                    spreadsheetDocument.Close();

                    var financieelRapport = new VerenigingsRapport();
                    financieelRapport.Klantrelatie = Klantrelatie;

                    // The budget periods delegate is invoked only here, so its periods are
                    // computed only when a BudgetBron sheet exists.
                    var budgetperiodes = this.budgetperiodes();

                    if (!ControleerRapportbestand(volledigPadRapportage)) return false;
                    financieelRapport.GenererenBudgetblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, budgetperiodes, budgetScenario);
                }
            }
            return true;
        }

        /// <summary>
        /// Must make the same choice as the file list in GenererenBronblad: consolidation files
        /// when a consolidation is set, source files otherwise.
        /// </summary>
        private IDataBestand OpenenBron(string pad)
        {
            return consolidatieBron == null ? (IDataBestand)new Bronbestand(pad) : new ConsolidatieBestand(pad);
        }

        /// <summary>
        /// Appends two bold fonts (size 10 and 12), five solid fills and twelve cell formats to the
        /// workbook's stylesheet. The stored indices are counted back from the end of each list, so
        /// they refer to what this call appended. Every call appends again, so each Bron or
        /// JaarBron pass adds its own copies.
        /// </summary>
        private void CreateBronbladStyles(Stylesheet stylesheet)
        {
            Fonts fonts = stylesheet.Fonts;

            fonts.Append(new Font(
                new Bold(),
                new FontSize() { Val = 10 },
                new Color { Rgb = new HexBinaryValue() { Value = "FFFFFFFF" } },
                new FontName() { Val = StringValue.FromString("Calibri") }));

            Fonts fonts2 = stylesheet.Fonts;

            fonts2.Append(new Font(
                new Bold(),
                new FontSize() { Val = 12 },
                new Color { Rgb = new HexBinaryValue() { Value = "FFFFFFFF" } },
                new FontName() { Val = StringValue.FromString("Calibri") }));
            // Count must match the children, since the FontId values below are computed from it:
            // Count-2 is the size-10 font, Count-1 the size-12 font.
            stylesheet.Fonts.Count = Convert.ToUInt32(stylesheet.Fonts.ChildElements.Count);

            Fills fills = stylesheet.Fills;

            fills.Append(new Fill() { PatternFill = new PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid, ForegroundColor = new ForegroundColor { Rgb = new HexBinaryValue() { Value = "FF333333" } } } });
            fills.Append(new Fill() { PatternFill = new PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid, ForegroundColor = new ForegroundColor { Rgb = new HexBinaryValue() { Value = "FF808080" } } } });
            fills.Append(new Fill() { PatternFill = new PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid, ForegroundColor = new ForegroundColor { Rgb = new HexBinaryValue() { Value = "FF969696" } } } });
            fills.Append(new Fill() { PatternFill = new PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid, ForegroundColor = new ForegroundColor { Rgb = new HexBinaryValue() { Value = "FFFFFFCC" } } } });
            fills.Append(new Fill() { PatternFill = new PatternFill() { PatternType = DocumentFormat.OpenXml.Spreadsheet.PatternValues.Solid, ForegroundColor = new ForegroundColor { Rgb = new HexBinaryValue() { Value = "FFFF9900" } } } });

            // Fills Count-5 to Count-1 are the five fills in the order they were appended above.
            stylesheet.Fills.Count = Convert.ToUInt32(stylesheet.Fills.ChildElements.Count);


            var cellFormats = stylesheet.CellFormats;

            // Order matters: this date format becomes Count-12, the five amount formats Count-11
            // to Count-7 (levels 1 to 5), and the five text formats Count-6 to Count-2. The header
            // format is Count-1.
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, NumberFormatId = UInt32Value.FromUInt32(17), ApplyNumberFormat = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 5), NumberFormatId = UInt32Value.FromUInt32(4), ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 4), NumberFormatId = UInt32Value.FromUInt32(4), ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 3), NumberFormatId = UInt32Value.FromUInt32(4), ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, FillId = Convert.ToUInt32(stylesheet.Fills.Count - 2), NumberFormatId = UInt32Value.FromUInt32(4), ApplyNumberFormat = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }, NumberFormatId = UInt32Value.FromUInt32(4), ApplyNumberFormat = true });
            // Text formats indent by level. Levels 1 to 3 use the size-10 font with fills one to
            // three, level 4 uses only the fourth fill, level 5 only alignment.
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Indent = UInt32Value.FromUInt32(1), Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 5), ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Indent = UInt32Value.FromUInt32(2), Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 4), ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Indent = UInt32Value.FromUInt32(3), Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 2), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 3), ApplyFont = true, ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Indent = UInt32Value.FromUInt32(4), Vertical = VerticalAlignmentValues.Bottom }, FillId = Convert.ToUInt32(stylesheet.Fills.Count - 2), ApplyFill = true });
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Indent = UInt32Value.FromUInt32(5), Vertical = VerticalAlignmentValues.Bottom } });
            // The header format uses the size-12 font and the last fill.
            cellFormats.Append(new CellFormat { Alignment = new Alignment { Horizontal = HorizontalAlignmentValues.Left, Vertical = VerticalAlignmentValues.Bottom }, FontId = Convert.ToUInt32(stylesheet.Fonts.Count - 1), FillId = Convert.ToUInt32(stylesheet.Fills.Count - 1), ApplyFont = true, ApplyFill = true });
            // Updated before the index fields are derived from it, so each Count-n refers to one
            // of the formats appended above.
            stylesheet.CellFormats.Count = Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            headerCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 1);

            //level 5
            niveau5CellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 2);
            //level 4 
            niveau4CellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 3);
            //level 3 
            niveau3CellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 4);
            //level 2 
            niveau2CellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 5);
            // level 1
            niveau1CellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 6);

            //level 5 bedrag
            niveau5BedragCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 7);
            //level 4 bedrag
            niveau4BedragCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 8);
            //level 3 bedrag
            niveau3BedragCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 9);
            //level 2 bedrag
            niveau2BedragCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 10);
            //level 1 bedrag
            niveau1BedragCellFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 11);

            // datum format
            datumHeaderFormatIndex = Convert.ToUInt32(stylesheet.CellFormats.Count - 12);

            // Saves the styles part right away, so the indices are backed by saved styles when the
            // rows that use them are written.
            stylesheet.Save();
        }

        /// <summary>
        /// Sums the container's journal debit with that of all its sub-containers, recursively. A
        /// container with 10 and two leaf children with 5 and 7 gives 22.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringDebet(DataContainer dataContainer)
        {
            decimal result = dataContainer.BedragJournaliseringDebet;
            foreach (BelvaRix.KeyValueComb<string, DataContainer> item in dataContainer.SubContainers)
            {
                result += BerekenTotaalBedragJournaliseringDebet(item.Value);
            }

            return result;
        }

        /// <summary>
        /// Same recursion for credit: each container adds its own credit plus the totals of its
        /// sub-containers.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringCredit(DataContainer dataContainer)
        {
            decimal result = dataContainer.BedragJournaliseringCredit;
            foreach (BelvaRix.KeyValueComb<string, DataContainer> item in dataContainer.SubContainers)
            {
                result += BerekenTotaalBedragJournaliseringCredit(item.Value);
            }

            return result;
        }
    }
}
