/*
 * Builds an Excel report for a client relation. It first copies or converts the chosen template to
 * an .xlsm file. It then rewrites the file's "Bron" sheet with per-period source amounts and each
 * "BudgetBron" sheet with budget amounts per scenario, and finally starts Excel on the result.
 * Export drives this sequence and reads the client relation, template path and period lists from
 * the form. Both sheet generators open the file with the Open XML SDK and call
 * CreateBronbladStyles, which appends styles and stores their indices in the instance fields; they
 * then stream the old worksheet into a new part, replacing only the sheet data, the filter and the
 * sheet properties. Both sheets share one layout: a details row, a date row, then one row per
 * container.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ValbeVel;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Noogen.Validation;
using System.Data;
using ObriZa.ExcelHelpers;

namespace TorroNia
{
    /// <summary>
    /// An ExportBase subclass that keeps its form between calls and holds the style indices created
    /// for the workbook currently being written.
    /// </summary>
    public class VerenigingsRapport : ExportBase
    {
        /// <summary>
        /// Created lazily by Formulier and set back to null when the form is disposed. While it is
        /// null, Export does nothing, and ExportCode and ValidationProvider fail because they
        /// dereference it.
        /// </summary>
        private FrmVerenigingsRapport formulier;

        /// <summary>
        /// Indices into the workbook's cell format list. They only match the document whose
        /// stylesheet CreateBronbladStyles last extended, and both generators call it before
        /// writing any row.
        /// </summary>
        private DocumentFormat.OpenXml.UInt32Value headerCellFormatIndex;
        /// <summary>
        /// Description formats per outline level: left aligned and indented by the level number (1
        /// to 5). Levels 1 to 3 get a fill and a bold font, level 4 gets a fill only, and level 5
        /// gets neither.
        /// </summary>
        private DocumentFormat.OpenXml.UInt32Value niveau5CellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau4CellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau3CellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau2CellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau1CellFormatIndex;
        /// <summary>
        /// Amount formats per level: right aligned with built-in number format id 4 and the same
        /// font and fill pattern as the description formats. Each written row also takes its row
        /// style from these.
        /// </summary>
        private DocumentFormat.OpenXml.UInt32Value niveau5BedragCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau4BedragCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau3BedragCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau2BedragCellFormatIndex;
        private DocumentFormat.OpenXml.UInt32Value niveau1BedragCellFormatIndex;
        /// <summary>
        /// Format for the month-end date cells in the second row, using built-in number format id
        /// 17 with no font or fill of its own.
        /// </summary>
        private DocumentFormat.OpenXml.UInt32Value datumHeaderFormatIndex;

        public VerenigingsRapport()
        {
        }

        public override ValidationProvider ValidationProvider
        {
            // Exposes the form's validator, so the form must exist before this is read.
            get { return formulier.validationProvider; }
        }

        public string NaamKlasse
        {
            // GetType().Name gives the runtime class name. It is passed as the first argument to
            // Taalmodule.Melding and to every ExportException in this class except the one raised
            // when starting Excel.
            get { return GetType().Name; }
        }

        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                // The iterator yields a single value, so this export is offered only under the
                // Vereniging licence type.
                yield return ConfigMgr.LicentieType.Vereniging;
            }
        }

        public override string Naam
        {
            get { return "Verenigings rapport"; }
        }

        public override string ExportCode
        {
            get
            {
                // Appends the chosen template's file name without folder or extension, so each
                // template gets its own code. For example, a template "Maand.xlsx" turns base code
                // "X" into "X_Maand"; with no template chosen, the base code is returned
                // unchanged.
                var code = base.ExportCode;

                if (!string.IsNullOrEmpty(formulier.GekozenExcelTemplate))
                {
                    code += "_" + Path.GetFileNameWithoutExtension(formulier.GekozenExcelTemplate);
                }

                return code;
            }
        }

        public override string Id
        {
            // Fixed identifier that also forms the message key "Genereren_VerenigingsRapport" used
            // for progress text in both generators.
            get { return "VerenigingsRapport"; }
        }

        public override bool IsRadioButton
        {
            get { return true; }
        }

        public override Form Formulier
        {
            get
            {
                // The form is built only once, and the Disposed subscription keeps a closed form
                // from being handed out again.
                if (formulier == null)
                {
                    formulier = new FrmVerenigingsRapport();
                    formulier.Disposed += formulier_Disposed;
                }

                // Runs on every access, even when the form already exists, so the form always
                // receives the relation currently set on this export.
                formulier.Klantrelatie = Klantrelatie;

                return formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            // Dropping the reference makes the next Formulier access create a fresh form.
            formulier = null;
        }

        /// <summary>
        /// Runs the whole export: copy or convert the template, check it, fill the Bron sheet,
        /// check again, fill the budget sheets, then start Excel. Either progress callback may be
        /// null, since each generator tests it before every call.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Without a form or a chosen relation, the method returns without doing anything and
            // without raising an error.
            if (formulier != null && formulier.Klantrelatie != null)
            {
                // Takes the relation from the form; every later step reads Klantrelatie from this
                // instance rather than from the form.
                Klantrelatie = formulier.Klantrelatie;

                // Period texts for the Bron sheet; the budget sheets get their own list from
                // getBudgetPeriodes further down.
                List<string> periodes = formulier.getPeriodes();

                // Maak indien nodig een kopie voor opmaken en zorg dat dezelfde naam en dezelfde bestandsextensie zoals in het templateAfrekening aanroepend programma
                string bestandsnaam = Path.GetFileNameWithoutExtension(formulier.GekozenExcelTemplate);

                // The output always gets the .xlsm extension, whatever the template's extension,
                // and DirectoryMgr builds its folder from the relation's trade name.
                string volledigPadRapportage = DirectoryMgr.MaakBestandsnaamExcelRapportage(Klantrelatie.Handelsnaam, string.Format("{0}.xlsm", bestandsnaam));
                // The target folder is created first so the conversion or copy below has somewhere
                // to write.
                if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(volledigPadRapportage)))
                {
                    System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(volledigPadRapportage));
                }

                // Conversie van oud xls bestand naar zip formaat bestand (xlsx)
                FileInfo fi = new System.IO.FileInfo(formulier.GekozenExcelTemplate);
                // Only a template whose extension equals ".xls" is converted. Every other template
                // is copied with overwrite set, replacing an earlier report of the same name.
                if (fi.Extension.Equals(".xls"))
                {
                    bool resultaat = ExcelHelper.ConvertXlsToXlsm(formulier.GekozenExcelTemplate, volledigPadRapportage);
                    // A failed conversion stops the export with an exception before any sheet is
                    // touched.
                    if (!resultaat)
                    {
                        throw new ExportException(NaamKlasse, "Converteren_oude_rapporttemplate");
                    }
                }
                else
                {
                    // Maak een kopie van de basisrapporttemplate
                    System.IO.File.Copy(formulier.GekozenExcelTemplate, volledigPadRapportage, true);
                }

                // Controleer het geconverteerde of gekopieerde Excelbestand (xlsx) of dit alle benodigde werkbladen etc. bevat
                if (!ControleerRapportbestand(volledigPadRapportage))
                {
                    // When the check fails, the export ends quietly: the copied file stays on disk
                    // and Excel is not started.
                    return;
                }

                // The Bron sheet is written first. This step throws when there are no source
                // files, when the report file is missing, or when the workbook has no "Bron"
                // sheet.
                GenererenBronblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, periodes);

                // Controleer het geconverteerde of gekopieerde Excelbestand (xlsm) of dit alle benodigde werkbladen etc. bevat
                if (!ControleerRapportbestand(volledigPadRapportage))
                {
                    // Same quiet stop as above, but here the Bron sheet has already been written
                    // into the file.
                    return;
                }

                // Writes one budget sheet per scenario using the budget period list. A scenario
                // whose sheet is missing from the template is skipped without an error.
                GenererenBudgetblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, formulier.getBudgetPeriodes());

                // Open voor Excel programma
                string excelProgram = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";

                // An explicit Excel path in the application settings wins. Only a missing or empty
                // setting falls back to the program the machine associates with the report file.
                if (String.IsNullOrEmpty(excelProgram))
                {
                    excelProgram = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
                }

                // Neither source gave a program, so the export fails, after the report file has
                // already been fully written.
                if (string.IsNullOrEmpty(excelProgram))
                {
                    throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");
                }

                // Quotes around the path keep a folder or file name that contains spaces together
                // as one command-line argument.
                string bestand = "\"" + volledigPadRapportage + "\"";
                ProcessStartInfo excelPsi = new ProcessStartInfo(excelProgram, bestand);

                try
                {
                    Process.Start(excelPsi);
                }
                catch (Exception ex)
                {
                    // A start failure is rewrapped with the original as its inner exception, under
                    // the key "FrmOpenenRapportage" instead of NaamKlasse.
                    throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
                }
            }
        }

        /// <summary>
        /// Derives each scenario's sheet name from its Standaard flag: a standard scenario writes
        /// "BudgetBron", and a scenario with code "B" writes "BudgetBron_B". The six-argument
        /// overload then reopens and rewrites the file once per scenario.
        /// </summary>
        public void GenererenBudgetblad(string volledigPadRapportage, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, List<string> periodes)
        {
            // Scenarios come from DataUtilities for the current relation; an empty list leaves
            // every budget sheet as it is in the template.
            var lijstScenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);
            foreach (var scenario in lijstScenarios)
            {
                var budgetwerkblad = "BudgetBron";

                if (!scenario.Standaard)
                {
                    budgetwerkblad += "_" + scenario.Code;
                }

                GenererenBudgetblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, periodes, scenario, budgetwerkblad);
            }
        }

        /// <summary>
        /// Same loop as above, but the sheet without a suffix is chosen by matching the given
        /// scenario's code instead of the Standaard flag. With default code "A", scenario "A"
        /// writes "BudgetBron" and scenario "B" writes "BudgetBron_B".
        /// </summary>
        public void GenererenBudgetblad(string volledigPadRapportage, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, List<string> periodes, ScenarioItem defaultScenario)
        {
            var lijstScenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);
            foreach (var scenario in lijstScenarios)
            {
                var budgetwerkblad = "BudgetBron";

                if (!scenario.Code.Equals(defaultScenario.Code))
                {
                    budgetwerkblad += "_" + scenario.Code;
                }

                GenererenBudgetblad(volledigPadRapportage, updateProgressStatus, updateItemProgressStatus, periodes, scenario, budgetwerkblad);
            }
        }


        /// <summary>
        /// Fills one budget sheet for one scenario. It reads that scenario's budget files and
        /// builds one DataTable row per budget container across all periods. It then streams the
        /// sheet XML into a new worksheet part in which only the sheet data, filter and sheet
        /// properties are replaced.
        /// </summary>
        public void GenererenBudgetblad(string volledigPadRapportage, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, List<string> periodes, ScenarioItem scenario, string budgetwerkblad)
        {
            // The message key is "Genereren_" plus Id. The same text is reused for overall
            // progress while the table is being filled.
            string statusMessageGenereren = Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", Id));
            if (updateProgressStatus != null)
            {
                // Both bars are reset to zero at the start of each sheet, so with several
                // scenarios the progress restarts for every sheet.
                updateProgressStatus(this, new ProgressArgs(0.0, statusMessageGenereren));
            }
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0.0, ""));
            }
            var budgetbestandenLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);
            // Collects this relation's budget file paths for the given scenario. Values is later
            // searched for each period's text.
            budgetbestandenLijst.Inlezen(scenario);
            // Checked before opening, so a missing report raises an ExportException with its own
            // message key instead of an SDK error.
            if (!File.Exists(volledigPadRapportage))
            {
                throw new ExportException(NaamKlasse, "Genereren_RapportNietGevonden");
            }

            // Schrijf de data weg in het Excelrapport
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(volledigPadRapportage, true))
            {
                WorkbookPart workbookPart = document.WorkbookPart;

                Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == budgetwerkblad);
                if (sheet == null)
                {
                    // A template without this scenario's sheet is skipped. The document is closed
                    // before anything has been changed.
                    return;
                }

                Stylesheet stylesheet = workbookPart.WorkbookStylesPart.Stylesheet;

                // Shared strings part of the template, passed to ExcelHelper.CreateCell for every
                // text cell.
                SharedStringTablePart shareStringPart = workbookPart.SharedStringTablePart;

                // Maak verschillende cel opmaakstijlen voor niveaus en bedragen
                CreateBronbladStyles(stylesheet);

                // The existing part is only read. The new part receives the rewritten XML, and its
                // relationship id is kept so the Sheet entry can be repointed at the end.
                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                WorksheetPart newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                string newWorksheetPartRelationshipId = workbookPart.GetIdOfPart(newWorksheetPart);

                // Reader and writer stream the sheet element by element instead of loading it as
                // one tree.
                var xmlReader = OpenXmlReader.Create(worksheetPart);
                var xmlWriter = OpenXmlWriter.Create(newWorksheetPart);

                // Each pass handles the element the reader stands on. The special cases below call
                // Skip, which moves past that element's subtree, and the element reached then
                // falls through to the later checks in the same pass.
                while (xmlReader.Read())
                {
                    if (xmlReader.ElementType == typeof(SheetData))
                    {
                        // The template's own sheet data is dropped entirely and replaced by the
                        // generated rows.
                        xmlWriter.WriteStartElement(new SheetData());

                        #region Genereren bedrijfsgegevens

                        // Koptekst
                        xmlWriter.WriteStartElement(new Row() { StyleIndex = headerCellFormatIndex, CustomFormat = true });
                        // Row 1 holds the relation's details in columns 0 to 8: the texts as
                        // shared strings, and the period count and start period as numbers.
                        // StartPeriode is written plus one, so a stored 0 appears as 1.
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 0, this.Klantrelatie.Handelsnaam_Rapportage, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 1, this.Klantrelatie.Adres, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 2, this.Klantrelatie.Postcode, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 3, this.Klantrelatie.Woonplaats, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 4, this.Klantrelatie.Provincie, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 5, this.Klantrelatie.Land, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 6, this.Klantrelatie.Ondernemingsvorm, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(1, 7, this.Klantrelatie.AantalPeriodes.Key, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(1, 8, this.Klantrelatie.StartPeriode + 1, headerCellFormatIndex));
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement(new Row());
                        // Row 2 starts with "Datum" in column 0, then gets three cells per period
                        // at columns periode*3+1 to periode*3+3: label or month-end date, year,
                        // and month. Period 1 therefore fills columns 4, 5 and 6.
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 2, 0, "Datum"));

                        // Table layout: column 0 is the level, column 1 the description, then
                        // three decimal columns per period at periode*3+2, +3 and +4 (before
                        // entry, entry, after entry). Period 0 uses columns 2 to 4 and period 1
                        // uses columns 5 to 7.
                        var dt = new DataTable("Budget");
                        dt.Columns.Add("Niveau", typeof(int));
                        dt.Columns.Add("Omschrijving", typeof(string));
                        for (int periode = 0; periode < periodes.Count; periode++)
                        {
                            var periodeNaam = "";
                            // With more than 12 periods, the label is the period text with
                            // underscores turned into dashes, written as a shared string. With 12
                            // or fewer, the header cell is a date instead.
                            if (this.Klantrelatie.AantalPeriodes.Key > 12)
                            {
                                periodeNaam = periodes[periode].Replace("_", "-");
                            }
                            else
                            {
                                periodeNaam = LanlerixBestandPadLijst.MaakSleutelAanVoorLijst("periode" + '_' + periodes[periode], this.Klantrelatie.AantalPeriodes.Key);
                            }

                            // Every period text must split on '_' into at least two integers, year
                            // first and month second, whatever the period count, because both are
                            // parsed for the year and month cells. Otherwise Parse or the DateTime
                            // constructor throws.
                            var periodeParameters = periodes[periode].Split('_');
                            DocumentFormat.OpenXml.Spreadsheet.Cell cell = null;
                            if (this.Klantrelatie.AantalPeriodes.Key > 12)
                            {
                                cell = ExcelHelper.CreateCell(shareStringPart, 2, periode * 3 + 1, periodeNaam);
                            }
                            else
                            { 
                                // Month-end date: the first day of the parsed year and month plus
                                // one month minus one day. Month 2 gives the 28th or 29th, and
                                // month 12 gives the 31st.
                                cell = ExcelHelper.CreateCell(2, periode * 3 + 1, new DateTime(Int32.Parse(periodeParameters[0]), Int32.Parse(periodeParameters[1]), 1).AddMonths(1).AddDays(-1), datumHeaderFormatIndex);
                            }
                            xmlWriter.WriteElement(cell);
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(2, periode * 3 + 2, Int32.Parse(periodeParameters[0])));
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(2, periode * 3 + 3, Int32.Parse(periodeParameters[1])));

                            // Columns are added inside the period loop, so their positions always
                            // equal periode*3+2 to +4. The padded suffix keeps the names distinct,
                            // as in "PeriodeJournaalpost07".
                            dt.Columns.Add("PeriodeVoorJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));
                            dt.Columns.Add("PeriodeJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));
                            dt.Columns.Add("PeriodeNaJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));

                            BudgetBestand budgetbestand = null;
                            // A budget file belongs to a period when its path contains the period
                            // text at a position after the first character; the first such path is
                            // used and any others are ignored. A period without a file leaves its
                            // columns DBNull, and those cells are not written later.
                            var detailpaden = budgetbestandenLijst.Values.Where(pad => pad.IndexOf(periodes[periode]) > 0);
                            if (detailpaden.Count() != 0)
                            {
                                var detailpad = detailpaden.First();
                                budgetbestand = new ValbeVel.BudgetBestand(detailpad);
                                budgetbestand.Inlezen();
                                // Containers are taken in dictionary enumeration order. The
                                // position, not the key, decides the table row, so every period's
                                // file must list its containers in the same order for the rows to
                                // line up.
                                Dictionary<string, BudgetContainer> containers = budgetbestand.BudgetContainersAlsPlatteLijst;

                                var periodeTabelNaam = Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");

                                for (var index = 0; index < containers.Count; index++)
                                {
                                    var container = containers.Values.ElementAt(index);

                                    // The first period that reaches a row position creates the row
                                    // and sets its level and description. Later periods only fill
                                    // their own amount columns in that row.
                                    if (dt.Rows.Count <= index)
                                    {
                                        dt.Rows.Add(dt.NewRow());
                                        dt.Rows[index][0] = container.Niveau;
                                        dt.Rows[index][1] = container.WeergaveNaam;
                                    }

                                    // Debit balances keep their sign and credit balances are
                                    // negated, so a credit container of 250 is stored as -250.
                                    var periodeWaarde = container.IsDebet ? container.Bedrag : container.Bedrag * -1;
                                    // With ConfigMgr.KostenplaatsenModule on and the relation's
                                    // Kostenplaatsadministratie set, TotaalBedrag replaces Bedrag
                                    // under the same sign rule.
                                    if (ConfigMgr.KostenplaatsenModule && this.Klantrelatie.Kostenplaatsadministratie)
                                    {
                                        periodeWaarde = container.IsDebet ? container.TotaalBedrag : container.TotaalBedrag * -1;
                                    }
                                    // The signed amount goes into the period's after-entry column.
                                    // The before-entry column then receives the movement computed
                                    // below, and the entry column is never filled for budgets.
                                    dt.Rows[index][periode * 3 + 4] = periodeWaarde;

                                    // Key is the relation's period count. It is the divisor in the
                                    // modulo below, so it must be non-zero.
                                    var pceriodeInterval = this.Klantrelatie.AantalPeriodes.Key;
                                    var voorgaandeInterval = periode - 1;
                                    // For any key other than 4, positions 0, key, 2*key and so on
                                    // take their value directly, and the rest subtract the
                                    // previous period's after-entry value. For example, with key
                                    // 6, positions 0 and 6 are direct.
                                    var isEindekwartaal = (periode % pceriodeInterval == 0);
                                    // A value of 4 here is handled on a monthly grid: positions 0
                                    // and 1 and the quarter-ends at positions 2, 14 and so on
                                    // take their value directly, and the others subtract the entry
                                    // three positions back. With monthly periods (12) only
                                    // position 0 takes its value directly. For example, position 3
                                    // stores Na[3] minus Na[2].
                                    if (pceriodeInterval == 4)
                                    {
                                        pceriodeInterval = 12;
                                        isEindekwartaal = (periode % pceriodeInterval == 2 || periode < 3);
                                        // Every position that reaches the subtraction is 3 or
                                        // higher in this branch, since positions below 3 are
                                        // direct, so this index never goes negative.
                                        voorgaandeInterval = periode - 3; // ga terug naar het eindekwartaal
                                    }

                                    if (isEindekwartaal)
                                    {
                                        dt.Rows[index][periode * 3 + 2] = dt.Rows[index][periode * 3 + 4];
                                    }
                                    else
                                    {
                                        // An earlier column that is DBNull because its period had
                                        // no file fails the decimal? test and counts as zero. For
                                        // example, after 120 with previous 100 gives 20, while
                                        // after 120 with no previous file gives 120.
                                        dt.Rows[index][periode * 3 + 2] = (dt.Rows[index][periode * 3 + 4] as decimal? ?? 0) - (dt.Rows[index][voorgaandeInterval * 3 + 4] as decimal? ?? 0);
                                    }

                                    if (updateProgressStatus != null)
                                    {
                                        // Overall progress runs from 0 to 0.33 over the periods
                                        // and is resent for every container. Every call during
                                        // period 1 of 4 reports 0.33*2/4 = 0.165.
                                        updateProgressStatus(this, new ProgressArgs((0.33) * (periode + 1) / (periodes.Count), statusMessageGenereren));
                                    }
                                    if (updateItemProgressStatus != null)
                                    {
                                        // Item progress is the fraction of periods done, for
                                        // example 0.5 during period 1 of 4.
                                        updateItemProgressStatus(this, new ProgressArgs((double)(periode + 1) / (double)(periodes.Count), periodeTabelNaam));
                                    }
                                }
                            }
                        }
                        // Closes row 2, whose period cells were written one period at a time while
                        // the files were being read.
                        xmlWriter.WriteEndElement();

                        #endregion

                        #region Genereren blad met bron van samenstelling

                        var exportBronTitel = Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");

                        // Second phase: every table row becomes a sheet row, with table row i
                        // written to sheet row i+3, below the two header rows.
                        for (var index = 0; index < dt.Rows.Count; index++)
                        {
                            var bedragCelVormgevingIndex = niveau5BedragCellFormatIndex;
                            var omschrijfCelVormgevingIndex = niveau5CellFormatIndex;
                            // Levels 1 to 4 get their own formats. Any other level, including 0 or
                            // anything above 4, uses the level-5 formats.
                            switch ((int)dt.Rows[index][0])
                            {
                                case 1:
                                    bedragCelVormgevingIndex = niveau1BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau1CellFormatIndex;
                                    break;
                                case 2:
                                    bedragCelVormgevingIndex = niveau2BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau2CellFormatIndex;
                                    break;
                                case 3:
                                    bedragCelVormgevingIndex = niveau3BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau3CellFormatIndex;
                                    break;
                                case 4:
                                    bedragCelVormgevingIndex = niveau4BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau4CellFormatIndex;
                                    break;
                                default:
                                    bedragCelVormgevingIndex = niveau5BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau5CellFormatIndex;
                                    break;
                            }

                            // The level also becomes the row's outline level. Convert.ToByte
                            // throws OverflowException for a level outside 0 to 255.
                            xmlWriter.WriteStartElement(new Row() { StyleIndex = bedragCelVormgevingIndex, CustomFormat = true, OutlineLevel = System.Convert.ToByte(dt.Rows[index][0]) });
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, System.Convert.ToUInt32(index + 3), 0, dt.Rows[index][1].ToString(), omschrijfCelVormgevingIndex));
                            int waardeAanwezig = 0;
                            // Table column c goes to sheet column c-1, so period p's before, entry
                            // and after amounts land in columns p*3+1 to p*3+3, directly under its
                            // date, year and month cells.
                            for (int column = 2; column < dt.Columns.Count; column++)
                            {
                                // DBNull cells, from periods without a file or from the budget's
                                // empty entry column, are left out of the sheet entirely rather
                                // than written as zero.
                                if (dt.Rows[index][column] != null && dt.Rows[index][column] != System.DBNull.Value)
                                {
                                    var schrijfwaarde = (decimal)dt.Rows[index][column];
                                    xmlWriter.WriteElement(ExcelHelper.CreateCell(System.Convert.ToUInt32(index + 3), (column - 1), schrijfwaarde, bedragCelVormgevingIndex));
                                    if (schrijfwaarde != 0)
                                    {
                                        waardeAanwezig = 1;
                                    }
                                }
                            }
                            // The last column, at the index equal to the table's column count,
                            // holds 1 when any written amount in the row is non-zero and 0
                            // otherwise. With 2 periods the table has 8 columns, amounts fill
                            // sheet columns 1 to 7, and the flag sits in column 8.
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(System.Convert.ToUInt32(index + 3), dt.Columns.Count, waardeAanwezig, bedragCelVormgevingIndex));
                            xmlWriter.WriteEndElement();

                            if (updateProgressStatus != null)
                            {
                                // Overall progress then runs from 0.33 to 0.99 per written row;
                                // row 5 of 10 reports 0.33 + 0.66*5/10 = 0.66.
                                updateProgressStatus(this, new ProgressArgs(0.33 + (0.66) * (index + 1) / dt.Rows.Count, "Genereren rapport"));
                            }
                            if (updateItemProgressStatus != null)
                            {
                                updateItemProgressStatus(this, new ProgressArgs((double)(index + 1) / (double)dt.Rows.Count, exportBronTitel));
                            }
                        }
                        xmlWriter.WriteEndElement();

                        // A new AutoFilter is written straight after the sheet data. It covers the
                        // flag column, whose letter OXMLHelper derives from the column count,
                        // starting at row 3.
                        xmlWriter.WriteStartElement(new AutoFilter() { Reference = string.Format("{0}3:{0}{1}", OXMLHelper.GetExcelKolomLetter(dt.Columns.Count), dt.Rows.Count) });
                        xmlWriter.WriteEndElement();

                        #endregion

                        // Moves past the template's sheet data subtree so none of its rows are
                        // copied.
                        xmlReader.Skip();
                    }

                    // Any AutoFilter already in the template is dropped, so only the one generated
                    // above remains.
                    if (xmlReader.ElementType == typeof(AutoFilter))
                    {
                        // Gooi de rest weg, dus waardes niet overnemen
                        xmlReader.Skip();
                    }

                    if (xmlReader.ElementType == typeof(SheetProperties))
                    {
                        // The sheet properties keep their attributes from the reader, but their
                        // original children are skipped. The only child written is an
                        // OutlineProperties with SummaryBelow false, which places outline summary
                        // rows above their detail rows.
                        xmlWriter.WriteStartElement(xmlReader);
                        xmlWriter.WriteElement(new OutlineProperties() { SummaryBelow = false });
                        xmlWriter.WriteEndElement();
                        xmlReader.Skip();
                    }

                    // Every other element is copied as it comes: a start tag with its attributes
                    // from the reader, and an end tag when the reader reaches the element's end.
                    if (xmlReader.IsStartElement)
                    {
                        xmlWriter.WriteStartElement(xmlReader);
                    }
                    else if (xmlReader.IsEndElement)
                    {
                        xmlWriter.WriteEndElement();
                    }
                }

                xmlReader.Close();
                // Closing the writer completes the new part's XML before the workbook is pointed
                // at it.
                xmlWriter.Close();

                // Zorg dat voor het werkblad het bestaande relatiekoppeling wordt overgeschreven door de nieuwe relatiekoppeling
                sheet.Id.Value = newWorksheetPartRelationshipId;

                // Verwijder de relatiekoppeling met bestaande Excel werkblad
                workbookPart.DeletePart(worksheetPart);
            }
        }

        /// <summary>
        /// Fills the "Bron" sheet from the relation's source files, with the same layout and
        /// streaming rewrite as the budget sheet. It differs in three ways: row 1 also carries the
        /// free-text values, the amounts come from each container's before, debit and credit
        /// figures, and a missing sheet throws instead of being skipped.
        /// </summary>
        private void GenererenBronblad(string volledigPadRapportage, UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, List<string> periodes)
        {
            string statusMessageGenereren = Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", Id));
            if (updateProgressStatus != null)
            {
                updateProgressStatus(this, new ProgressArgs(0.0, statusMessageGenereren));
            }
            if (updateItemProgressStatus != null)
            {
                updateItemProgressStatus(this, new ProgressArgs(0.0, ""));
            }
            var bronbestandenLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            bronbestandenLijst.Inlezen();
            // Having no source files at all stops the export with "Genereren_GeenBronbestand"
            // before the report is opened.
            if (bronbestandenLijst == null)
            {
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            }
            else if (bronbestandenLijst.Count == 0)
            {
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            }
            if (!File.Exists(volledigPadRapportage))
            {
                throw new ExportException(NaamKlasse, "Genereren_RapportNietGevonden");
            }

            // Schrijf de data weg in het Excelrapport
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(volledigPadRapportage, true))
            {
                // In het geval dat Excel 2007 of lager of Numbers van Apple wordt gebruikt, zijn de berekening opgeslagen
                // Als in deze toepassingen hier niet gebruik van wordt gemaakt en het document wordt bewerkt, wordt bij het opnieuw openen
                // de formules niet meer berekend. Daarom hier het element forceFullCalcuation op true zetten
                WorkbookPart workbookPart = document.WorkbookPart;
                Sheet sheet = workbookPart.Workbook.Descendants<Sheet>().FirstOrDefault(s => s.Name == "Bron");
                // Unlike the budget sheets, the Bron sheet is required, and the export fails when
                // the template lacks it.
                if (sheet == null)
                {
                    throw new ExportException(NaamKlasse, "Rapport_GeenBronblad");
                }

                workbookPart.Workbook.CalculationProperties.ForceFullCalculation = true;
                workbookPart.Workbook.CalculationProperties.FullCalculationOnLoad = true;

                Stylesheet stylesheet = workbookPart.WorkbookStylesPart.Stylesheet;

                SharedStringTablePart shareStringPart = workbookPart.SharedStringTablePart;

                // Maak verschillende cel opmaakstijlen voor niveaus en bedragen
                CreateBronbladStyles(stylesheet);

                WorksheetPart worksheetPart = (WorksheetPart)workbookPart.GetPartById(sheet.Id);
                WorksheetPart newWorksheetPart = workbookPart.AddNewPart<WorksheetPart>();
                string newWorksheetPartRelationshipId = workbookPart.GetIdOfPart(newWorksheetPart);

                var xmlReader = OpenXmlReader.Create(worksheetPart);
                var xmlWriter = OpenXmlWriter.Create(newWorksheetPart);

                while (xmlReader.Read())
                {
                    if (xmlReader.ElementType == typeof(SheetData))
                    {
                        xmlWriter.WriteStartElement(new SheetData());

                        #region Genereren bedrijfsgegevens

                        // Koptekst
                        xmlWriter.WriteStartElement(new Row() { StyleIndex = headerCellFormatIndex, CustomFormat = true });
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 0, this.Klantrelatie.Handelsnaam_Rapportage, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 1, this.Klantrelatie.Adres, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 2, this.Klantrelatie.Postcode, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 3, this.Klantrelatie.Woonplaats, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 4, this.Klantrelatie.Provincie, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 5, this.Klantrelatie.Land, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 6, this.Klantrelatie.Ondernemingsvorm, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(1, 7, this.Klantrelatie.AantalPeriodes.Key, headerCellFormatIndex));
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(1, 8, this.Klantrelatie.StartPeriode+1, headerCellFormatIndex));
                        // Free-text values follow in row 1 from column 9 onward, one per list
                        // entry. An empty list leaves row 1 at columns 0 to 8.
                        for (int i = 0; i < Klantrelatie.Vrije_Tekst.Count; i++)
                        {
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 1, 9 + i, Klantrelatie.Vrije_Tekst[i], headerCellFormatIndex));
                        }
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement(new Row());
                        xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, 2, 0, "Datum"));

                        // Same table layout as the budget table: level, description, then before,
                        // entry and after per period.
                        var dt = new DataTable("Bron");
                        dt.Columns.Add("Niveau", typeof(int));
                        dt.Columns.Add("Omschrijving", typeof(string));
                        for (int periode = 0; periode < periodes.Count; periode++)
                        {
                            var periodeNaam = "";
                            if (this.Klantrelatie.AantalPeriodes.Key > 12)
                            {
                                periodeNaam = periodes[periode].Replace("_", "-");
                            }
                            else
                            {
                                periodeNaam = LanlerixBestandPadLijst.MaakSleutelAanVoorLijst("periode" + '_' + periodes[periode], this.Klantrelatie.AantalPeriodes.Key);
                            }

                            var periodeParameters = periodes[periode].Split('_');
                            DocumentFormat.OpenXml.Spreadsheet.Cell cell = null;
                            if (this.Klantrelatie.AantalPeriodes.Key > 12)
                            {
                                cell = ExcelHelper.CreateCell(shareStringPart, 2, periode * 3 + 1, periodeNaam);
                            }
                            else
                            {
                                cell = ExcelHelper.CreateCell(2, periode * 3 + 1, new DateTime(Int32.Parse(periodeParameters[0]), Int32.Parse(periodeParameters[1]), 1).AddMonths(1).AddDays(-1), datumHeaderFormatIndex);
                            }

                            xmlWriter.WriteElement(cell);
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(2, periode * 3 + 2, Int32.Parse(periodeParameters[0])));
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(2, periode * 3 + 3, Int32.Parse(periodeParameters[1])));

                            dt.Columns.Add("PeriodeVoorJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));
                            dt.Columns.Add("PeriodeJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));
                            dt.Columns.Add("PeriodeNaJournaalpost" + periode.ToString().PadLeft(2, '0'), typeof(decimal));

                            Bronbestand bronbestand = null;
                            // Same matching as for budgets: the first path containing the period
                            // text after its first character.
                            var detailpaden = bronbestandenLijst.Values.Where(pad => pad.IndexOf(periodes[periode]) > 0);
                            if (detailpaden.Count() != 0)
                            {
                                var detailpad = detailpaden.First();
                                bronbestand = new ValbeVel.Bronbestand(detailpad);
                                bronbestand.Inlezen();
                                Dictionary<string, DataContainer> containers = bronbestand.DataContainersAlsPlatteLijst;

                                var periodeTabelNaam = Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");

                                for (var index = 0; index < containers.Count; index++)
                                {
                                    var container = containers.Values.ElementAt(index);

                                    if (dt.Rows.Count <= index)
                                    {
                                        dt.Rows.Add(dt.NewRow());
                                        dt.Rows[index][0] = container.Niveau;
                                        dt.Rows[index][1] = container.WeergaveNaam;
                                    }

                                    // Stores the before-entry amount, the entry movement as debit
                                    // minus credit, and the after-entry amount as their sum; for
                                    // example, before 100, debit 30 and credit 10 give 100, 20 and
                                    // 120. The values are assigned as text, and the decimal-typed
                                    // columns convert them on assignment.
                                    dt.Rows[index][periode * 3 + 2] = container.BedragVoorJournalisering.ToString();
                                    dt.Rows[index][periode * 3 + 3] = (container.BedragJournaliseringDebet - container.BedragJournaliseringCredit).ToString();
                                    dt.Rows[index][periode * 3 + 4] = (container.BedragVoorJournalisering + (container.BedragJournaliseringDebet - container.BedragJournaliseringCredit)).ToString();

                                    if (updateProgressStatus != null)
                                    {
                                        updateProgressStatus(this, new ProgressArgs((0.33) * (periode + 1) / (periodes.Count), statusMessageGenereren));
                                    }
                                    if (updateItemProgressStatus != null)
                                    {
                                        updateItemProgressStatus(this, new ProgressArgs((double)(periode + 1) / (double)(periodes.Count), periodeTabelNaam));
                                    }
                                }
                            }
                        }
                        xmlWriter.WriteEndElement();

                        #endregion

                        #region Genereren blad met bron van samenstelling

                        var exportBronTitel = Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");

                        // Rows are written exactly as in the budget writer, but here the entry
                        // column is filled too, so each period with a file writes three amounts.
                        for (var index = 0; index < dt.Rows.Count; index++)
                        {
                            var bedragCelVormgevingIndex = niveau5BedragCellFormatIndex;
                            var omschrijfCelVormgevingIndex = niveau5CellFormatIndex;
                            switch ((int)dt.Rows[index][0])
                            {
                                case 1:
                                    bedragCelVormgevingIndex = niveau1BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau1CellFormatIndex;
                                    break;
                                case 2:
                                    bedragCelVormgevingIndex = niveau2BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau2CellFormatIndex;
                                    break;
                                case 3:
                                    bedragCelVormgevingIndex = niveau3BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau3CellFormatIndex;
                                    break;
                                case 4:
                                    bedragCelVormgevingIndex = niveau4BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau4CellFormatIndex;
                                    break;
                                default:
                                    bedragCelVormgevingIndex = niveau5BedragCellFormatIndex;
                                    omschrijfCelVormgevingIndex = niveau5CellFormatIndex;
                                    break;
                            }

                            xmlWriter.WriteStartElement(new Row() { StyleIndex = bedragCelVormgevingIndex, CustomFormat = true, OutlineLevel = System.Convert.ToByte(dt.Rows[index][0]) });
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(shareStringPart, System.Convert.ToUInt32(index + 3), 0, dt.Rows[index][1].ToString(), omschrijfCelVormgevingIndex));
                            int waardeAanwezig = 0;
                            for (int column = 2; column < dt.Columns.Count; column++)
                            {
                                if (dt.Rows[index][column] != null && dt.Rows[index][column] != System.DBNull.Value)
                                {
                                    var schrijfwaarde = (decimal)dt.Rows[index][column];
                                    xmlWriter.WriteElement(ExcelHelper.CreateCell(System.Convert.ToUInt32(index + 3), (column - 1), schrijfwaarde, bedragCelVormgevingIndex));
                                    if (schrijfwaarde != 0)
                                    {
                                        waardeAanwezig = 1;
                                    }
                                }
                            }
                            // Flag column: 1 when any of the row's written amounts is non-zero,
                            // otherwise 0.
                            xmlWriter.WriteElement(ExcelHelper.CreateCell(System.Convert.ToUInt32(index + 3), dt.Columns.Count, waardeAanwezig, bedragCelVormgevingIndex));
                            xmlWriter.WriteEndElement();

                            if (updateProgressStatus != null)
                            {
                                updateProgressStatus(this, new ProgressArgs(0.33 + (0.66) * (index + 1) / dt.Rows.Count, "Genereren rapport"));
                            }
                            if (updateItemProgressStatus != null)
                            {
                                updateItemProgressStatus(this, new ProgressArgs((double)(index + 1) / (double)dt.Rows.Count, exportBronTitel));
                            }
                        }
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement(new AutoFilter() {Reference = string.Format("{0}3:{0}{1}", OXMLHelper.GetExcelKolomLetter(dt.Columns.Count), dt.Rows.Count)});
                        xmlWriter.WriteEndElement();

                        #endregion

                        xmlReader.Skip();
                    }

                    // Drops the template's own AutoFilter so only the generated filter remains.
                    if (xmlReader.ElementType == typeof(AutoFilter))
                    {
                        // Gooi de rest weg, dus waardes niet overnemen
                        xmlReader.Skip();
                    }

                    if (xmlReader.ElementType == typeof(SheetProperties))
                    {
                        xmlWriter.WriteStartElement(xmlReader);
                        xmlWriter.WriteElement(new OutlineProperties() { SummaryBelow = false });
                        xmlWriter.WriteEndElement();
                        xmlReader.Skip();
                    }

                    if (xmlReader.IsStartElement)
                    {
                        xmlWriter.WriteStartElement(xmlReader);
                    }
                    else if (xmlReader.IsEndElement)
                    {
                        xmlWriter.WriteEndElement();
                    }
                }

                xmlReader.Close();
                xmlWriter.Close();

                // Zorg dat voor het werkblad het bestaande relatiekoppeling wordt overgeschreven door de nieuwe relatiekoppeling
                sheet.Id.Value = newWorksheetPartRelationshipId;

                // Verwijder de relatiekoppeling met bestaande Excel werkblad
                workbookPart.DeletePart(worksheetPart);
            }
        }

        /// <summary>
        /// Appends two fonts, five fills and twelve cell formats to the stylesheet and stores the
        /// new format indices in the fields. Each call appends a new set, so the file carries one
        /// set per call and the fields point at the set added last.
        /// </summary>
        private void CreateBronbladStyles(Stylesheet stylesheet)
        {
            #region Style tbv. header data

            // The first font (bold, size 10) is used by the level 1 to 3 cells and the second
            // (bold, size 12) by the header row. The formats below address them as Count-2 and
            // Count-1.
            stylesheet.Fonts.Append(
            new DocumentFormat.OpenXml.Spreadsheet.Font(
              new Bold(),
              new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 10 },
              new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FFFFFFFF" } },
              new FontName() { Val = "Calibri" }),
            new DocumentFormat.OpenXml.Spreadsheet.Font(
              new Bold(),
              new DocumentFormat.OpenXml.Spreadsheet.FontSize() { Val = 12 },
              new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FFFFFFFF" } },
              new FontName() { Val = "Calibri" }));
            // Count is reset to the real number of children so that the offsets below resolve to
            // the fonts just appended.
            stylesheet.Fonts.Count = System.Convert.ToUInt32(stylesheet.Fonts.ChildElements.Count);

            // Five solid fills are appended in order: levels 1 to 4 use the first four (Count-5 to
            // Count-2), and the header row uses the last (Count-1).
            stylesheet.Fills.Append(
              new DocumentFormat.OpenXml.Spreadsheet.Fill(
                new PatternFill(
                    new ForegroundColor() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FF333333" } }
                    ) { PatternType = PatternValues.Solid }),
              new DocumentFormat.OpenXml.Spreadsheet.Fill(
                new PatternFill(
                    new ForegroundColor() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FF808080" } }
                    ) { PatternType = PatternValues.Solid }),
              new DocumentFormat.OpenXml.Spreadsheet.Fill(
                new PatternFill(
                    new ForegroundColor() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FF969696" } }
                    ) { PatternType = PatternValues.Solid }),
              new DocumentFormat.OpenXml.Spreadsheet.Fill(
                new PatternFill(
                    new ForegroundColor() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FFFFFFCC" } }
                    ) { PatternType = PatternValues.Solid }),
              new DocumentFormat.OpenXml.Spreadsheet.Fill(
                new PatternFill(
                    new ForegroundColor() { Rgb = new DocumentFormat.OpenXml.HexBinaryValue() { Value = "FFFF9900" } }
                    ) { PatternType = PatternValues.Solid })
            );
            stylesheet.Fills.Count = System.Convert.ToUInt32(stylesheet.Fills.ChildElements.Count);

            // Twelve formats in a fixed order: date header, amount levels 1 to 5, description
            // levels 1 to 5, then the header. The fields below count back from the end, so
            // reordering or adding an entry here shifts every index.
            stylesheet.CellFormats.Append(
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }) { NumberFormatId = 17, ApplyNumberFormat = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-5, NumberFormatId = 4, ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-4, NumberFormatId = 4, ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-3, NumberFormatId = 4, ApplyNumberFormat = true, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }){ FillId = stylesheet.Fills.Count-2, NumberFormatId = 4, ApplyNumberFormat = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }){ NumberFormatId = 4, ApplyNumberFormat = true},           
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Indent = 1, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-5, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Indent = 2, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-4, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Indent = 3, Vertical = VerticalAlignmentValues.Bottom }){ FontId = stylesheet.Fonts.Count-2, FillId = stylesheet.Fills.Count-3, ApplyFont = true, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Indent = 4, Vertical = VerticalAlignmentValues.Bottom }){ FillId = stylesheet.Fills.Count-2, ApplyFill = true },
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Indent = 5, Vertical = VerticalAlignmentValues.Bottom }),
                new DocumentFormat.OpenXml.Spreadsheet.CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Left, Vertical = VerticalAlignmentValues.Bottom }) { FontId = stylesheet.Fonts.Count-1, FillId = stylesheet.Fills.Count-1, ApplyFont = true, ApplyFill = true }
                );
            // Count is updated first because every index below is computed from it.
            stylesheet.CellFormats.Count = System.Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            // For example, a template with 20 formats ends with 32. The header is then index 31,
            // level-5 description 30, level-1 description 26, level-5 amount 25, level-1 amount 21
            // and the date format 20.
            this.headerCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 1);
            this.niveau5CellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 2);
            this.niveau4CellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 3);
            this.niveau3CellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 4);
            this.niveau2CellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 5);
            this.niveau1CellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 6);
            this.niveau5BedragCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 7);
            this.niveau4BedragCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 8);
            this.niveau3BedragCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 9);
            this.niveau2BedragCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 10);
            this.niveau1BedragCellFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 11);
            this.datumHeaderFormatIndex = System.Convert.ToUInt32(stylesheet.CellFormats.Count - 12);

            // Saves the styles part now, so the new formats are in the package before rows that
            // reference them are written.
            stylesheet.Save();

            #endregion
        }
    }
}
