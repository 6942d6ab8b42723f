/*
 * Builds the consolidation bridge-statement export as a single-sheet Excel workbook and then opens
 * it in a spreadsheet program. Export takes the first selected period from the form and passes it
 * to GenererenBronblad. GenererenBronblad loads a source file for one client and the consolidation
 * file for that period, then measures column widths. It streams one header row and one row per
 * bridge-statement line through an OpenXmlWriter, and each row ends with the line's data-container
 * path. CreateBronbladStyles must run before any amount cell is written, because it sets the
 * cell-format index those cells use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using ValbeVel;
using BelvaRix;
using Noogen.Validation;
using ObriZa.ExcelHelpers;

namespace TorroNia
{
    public class BrugstaatConsolidatie : ExportBase
    {
        /// <summary>
        /// Created lazily by Formulier and reset to null when the form is disposed, so Export does
        /// nothing until the form has been opened.
        /// </summary>
        private FrmBrugstaatConsolidatie formulier;

        /// <summary>
        /// Both indexes are assigned by CreateBronbladStyles and stay unset until a workbook has
        /// been generated.
        /// </summary>
        private UInt32Value bedragCellFormatIndex;
        private UInt32Value datumHeaderFormatIndex;

        public BrugstaatConsolidatie()
            : base()
        {
        }

        public override ValidationProvider ValidationProvider
        {
            get { return formulier.validationProvider; }
        }

        public string NaamKlasse
        {
            get { return GetType().Name; }
        }

        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.Professional;
                yield return ConfigMgr.LicentieType.BTW;
                yield return ConfigMgr.LicentieType.Consolidatie;
                yield return ConfigMgr.LicentieType.Standaard;
            }
        }

        public override string Naam
        {
            get { return "Brugstaat Consolidatie (*.xlsx)"; }
        }

        public override string Id
        {
            get { return "Brugstaat_Consolidatie"; }
        }

        /// <summary>
        /// True unless both the consolidation module and LanlerixSQL are switched on.
        /// </summary>
        public override Boolean IsRadioButton
        {
            get { return !ConfigMgr.ConsolidatieModule || !ConfigMgr.LanlerixSQL; }
        }

        /// <summary>
        /// Creates the form on first use and rebuilds it after disposal. Every access copies the
        /// current Consolidatie onto the form.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    formulier = new FrmBrugstaatConsolidatie();
                    formulier.Disposed += formulier_Disposed;
                }


                this.formulier.Consolidatie = this.Consolidatie;

                return formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Only the first period from getPeriodes is exported, and an empty period list makes
            // First throw. The file path the generator produces is not used here.
            if (formulier != null && formulier.Consolidatie != null)
            {
                Consolidatie = formulier.Consolidatie;
                List<string> perioden = formulier.getPeriodes();
                var vBestandsnaam = string.Empty;
                GenererenBronblad(updateProgressStatus, updateItemProgressStatus, perioden.First(), out vBestandsnaam);
            }
        }

        private void GenererenBronblad(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, string periode, out string volledigPadRapportage)
        {
            string lt = ValbeVel.Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", Id));
            if (System.String.IsNullOrEmpty(lt)) lt = "Genereren brugstaat";
            if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0, lt));
            if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(0, ""));
            // The report path is derived from the consolidation name, and its folder is created if
            // it is missing.
            volledigPadRapportage = ValbeVel.DirectoryMgr.MaakBestandsnaamExcelRapportage(Consolidatie.ConsolidatieNaam, string.Format("BrugstaatConsolidatie.xlsx"));
            if (!Directory.Exists(Path.GetDirectoryName(volledigPadRapportage)))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(volledigPadRapportage));
            }

            // The period string is expected to be the year and month joined by '_'. A string
            // without '_' fails with an index error, and non-numeric parts fail in int.Parse.
            string[] parts = periode.Split('_');
            int jaar = int.Parse(parts[0]);
            int maand = int.Parse(parts[1]);

            string overnemenomschrijving = this.Consolidatie.OvernemenOmschrVanKlant;

            // The configured client description is kept only if a client relation with exactly
            // that Handelsnaam exists. Otherwise the first daughter's Handelsnaam is used. With no
            // match and no daughters the export aborts.
            if (DataUtilities.Klantrelatielijst.Any(x => x.Handelsnaam == overnemenomschrijving) == false)
                overnemenomschrijving = "";

            if (String.IsNullOrEmpty(overnemenomschrijving))
                if (this.Consolidatie.Dochters.Count() != 0)
                    overnemenomschrijving = this.Consolidatie.Dochters.First().Key.Handelsnaam;

            if (String.IsNullOrEmpty(overnemenomschrijving))
                throw new ExportException(NaamKlasse, "Genereren_GeenDochters");


            // The chosen client's source file for the period supplies the data-container tree used
            // for the path columns.
            Bronbestand bronbestand = new Bronbestand(ValbeVel.DirectoryMgr.VolledigPadVanBronbestand(overnemenomschrijving, maand, jaar));
            bronbestand.Inlezen();

            ConsolidatieBestand cb = new ConsolidatieBestand(ValbeVel.DirectoryMgr.VolledigPadVanConsolidatieBestand(Consolidatie.ConsolidatieNaam, maand, jaar, false));

            BrugstaatVerzameling bv = cb.Inlezen_Brugstaat_SQL();

            List<Double> colWidths = new List<Double>();

            System.Drawing.Font headerFont = new System.Drawing.Font("Calibri", 11);

            // An empty bridge statement aborts the export before any file is created, which also
            // keeps the Max calls below from running on an empty sequence.
            if (bv.Brugstaat.Count == 0)
            {
                throw new ExportException(NaamKlasse, "Genereren_GeenRubricering");
            }

            // The order of colWidths must match the column order of the cells: account number,
            // description, a narrow spacer, one column per daughter, another spacer, the
            // data-container id, then one column per tree level.
            colWidths.Add(bv.Brugstaat.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.GrootboekNr)));
            colWidths.Add(bv.Brugstaat.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.Omschrijving)));
            colWidths.Add(5);

            int i = 0;

            foreach (var dochter in bv.Klantrelatie)
            {
                i++;
                colWidths.Add(bv.Brugstaat.Max(k => ExcelHelper.GetWidth("Calibri", 11, dochter.Handelsnaam_Rapportage)));
            }

            colWidths.Add(5);

            colWidths.Add(bv.Brugstaat.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.DatacontainerId)));

            // This is the deepest Niveau found anywhere in the source file's tree. It decides how
            // many level columns get a width.
            int maxNiveau = bronbestand.DataContainersAlsPlatteLijst.Values.Max(k => k.Niveau);
            var listeLijst = new List<List<string>>();
            // For each distinct data-container id on the bridge statement, its ancestor chain is
            // collected from the node up to the root and then reversed, so index 0 holds the
            // root's name.
            foreach (var item in bv.Brugstaat.Select(x => x.DatacontainerId).Distinct().ToList())
            {
                var regellijst = new List<string>();
                DataContainer datacontainer = bronbestand.DataContainersAlsPlatteLijst[item];
                while (datacontainer != null)
                {
                    regellijst.Add(datacontainer.WeergaveNaam);
                    datacontainer = datacontainer.Parent;
                }
                regellijst.Reverse();
                listeLijst.Add(regellijst);
            }

            // Each level's width is the widest distinct name at that level, measured with a "00: "
            // prefix to match the labels from WriteTreeElements. Levels are handled from deepest
            // to shallowest and all inserted at the same index. As a result, level 1 ends up
            // first, right after the data-container id column.
            for (int niveau = maxNiveau; niveau > 0; niveau--)
            {
                var res = listeLijst.Where(regel => regel.Count >= niveau).Select(regel => regel[niveau - 1]);
                res = res.Distinct();
                if (res != null)
                {
                    if (res.Count() != 0)
                        colWidths.Insert(5 + i, res.Max(naam => ExcelHelper.GetWidth("Calibri", 11, "00: " + naam)));
                }
            }

            using (SpreadsheetDocument document = SpreadsheetDocument.Create(volledigPadRapportage, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookpart = document.AddWorkbookPart();
                workbookpart.Workbook = new Workbook();
                Sheets sheets = workbookpart.Workbook.AppendChild<Sheets>(new Sheets());
                WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
                // The worksheet is the only sheet and gets SheetId 1. The shared-string part is
                // created before any cells so that text cells can be stored in it.
                Sheet sheet = new Sheet() { Id = document.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "BrugstaatConsolidatie" };
                sheets.Append(sheet);

                SharedStringTablePart shareStringPart = workbookpart.AddNewPart<SharedStringTablePart>();
                shareStringPart.SharedStringTable = new SharedStringTable();

                CreateBronbladStyles(workbookpart);

                // OpenXmlWriter streams XML in document order. Columns must be written before
                // SheetData, and cells within a row must go left to right.
                OpenXmlWriter writer = OpenXmlWriter.Create(worksheetPart);
                writer.WriteStartElement(new Worksheet());

                writer.WriteStartElement(new Columns());
                for (int col = 0; col < colWidths.Count; col++)
                {
                    writer.WriteElement(new Column()
                    {
                        CustomWidth = true,
                        BestFit = true,
                        Width = DoubleValue.FromDouble(colWidths[col]),
                        Min = UInt32Value.FromUInt32(Convert.ToUInt32(col + 1)),
                        Max = UInt32Value.FromUInt32(Convert.ToUInt32(col + 1))
                    });
                }
                writer.WriteEndElement();

                writer.WriteStartElement(new SheetData());


                var lt2 = ValbeVel.Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");
                if (String.IsNullOrEmpty(lt2)) lt2 = "Aanmaken werkblad bron.";

                // The header row holds only the daughters' report names, in the same order and
                // columns as their amounts in the rows below.
                writer.WriteStartElement(new Row());
                i = 0;
                foreach (var dochter in bv.Klantrelatie)
                {
                    i++;
                    writer.WriteElement(ExcelHelper.CreateCell(shareStringPart, Convert.ToUInt32(1), i + 2, dochter.Handelsnaam_Rapportage, null));
                }
                writer.WriteEndElement();



                // Data rows start at row 2. The first two columns hold the account number and
                // description, and the daughter amounts start after the blank spacer column. After
                // the daughter loop, i equals the number of daughters. The id is then written past
                // a second blank column, and the path cells follow it.
                for (int j = 0; j < bv.Brugstaat.Count; j++)
                {
                    writer.WriteStartElement(new Row());
                    writer.WriteElement(ExcelHelper.CreateCell(shareStringPart, Convert.ToUInt32(j + 2), 0, bv.Brugstaat.ElementAt(j).GrootboekNr, null));
                    writer.WriteElement(ExcelHelper.CreateCell(shareStringPart, Convert.ToUInt32(j + 2), 1, bv.Brugstaat.ElementAt(j).Omschrijving, null));
                    i = 0;
                    foreach (var dochter in bv.Klantrelatie)
                    {
                        i++;
                        // Amounts are looked up by Handelsnaam. A daughter with no entry on this
                        // line gets 0, so every row has a cell for every daughter.
                        if (bv.Brugstaat.ElementAt(j).Klantrelaties.ContainsKey(dochter.Handelsnaam))
                        {
                            writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(j + 2), i + 2, bv.Brugstaat.ElementAt(j).Klantrelaties[dochter.Handelsnaam], bedragCellFormatIndex));
                        }
                        else
                        {
                            writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(j + 2), i + 2, 0, bedragCellFormatIndex));
                        }
                    }
                    writer.WriteElement(ExcelHelper.CreateCell(shareStringPart, Convert.ToUInt32(j + 2), i + 4, bv.Brugstaat.ElementAt(j).DatacontainerId, null));
                    // This lookup throws if the line's data-container id is not in the source
                    // file's tree.
                    WriteTreeElements(writer, shareStringPart, j + 2, i + 4, bronbestand.DataContainersAlsPlatteLijst[bv.Brugstaat.ElementAt(j).DatacontainerId]);
                    writer.WriteEndElement();

                    // Overall progress runs from 0.33 to 0.99 across the rows. For example, with 4
                    // rows, finishing the second row reports 0.33 + 0.165 × 2 = 0.66. Item
                    // progress is the fraction of rows done.
                    if (updateProgressStatus != null) updateProgressStatus(this, new ProgressArgs(0.33d + ((0.66d / bv.Brugstaat.Count) * (j + 1)), null));
                    if (updateItemProgressStatus != null) updateItemProgressStatus(this, new ProgressArgs(((double)(j + 1) / bv.Brugstaat.Count), lt2));
                }

                // These close SheetData and then Worksheet. After that the writer is closed and
                // the shared strings are saved, while the document is still open.
                writer.WriteEndElement();

                writer.WriteEndElement();

                writer.Close();

                shareStringPart.SharedStringTable.Save();
            }

            // OPENEN
            string exe = System.Configuration.ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
            // An executable path from the app settings takes precedence. Otherwise the program
            // associated with the file type is used. The file path is quoted so that spaces
            // survive as a single argument.
            if (String.IsNullOrEmpty(exe))
                exe = BelvaRix.Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
            if (String.IsNullOrEmpty(exe))
                throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");
            string args = "\"" + volledigPadRapportage + "\"";

            ProcessStartInfo psi = new ProcessStartInfo(exe, args);
            try
            {
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {
                // A failure to start the program is rethrown as an ExportException wrapping the
                // original error.
                throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
            }
        }

        /// <summary>
        /// Recurses to the root first, so ancestors are written before the node and cells come out
        /// in increasing column order, as the streaming writer needs. Each level lands in column
        /// kolom + Niveau. The label is the last dot-separated part of the Id, padded to two
        /// digits, followed by the display name. For example, Id "1.4.7" gives "07: " plus the
        /// name.
        /// </summary>
        private void WriteTreeElements(OpenXmlWriter writer, SharedStringTablePart shareStringPart, int regel, int kolom, DataContainer dataContainer)
        {
            if (dataContainer.Parent != null)
            {
                WriteTreeElements(writer, shareStringPart, regel, kolom, dataContainer.Parent);
            }
            writer.WriteElement(ExcelHelper.CreateCell(shareStringPart, Convert.ToUInt32(regel), kolom + dataContainer.Niveau, dataContainer.Id.Split('.').Last().PadLeft(2, '0') + ": " + dataContainer.WeergaveNaam, null));
        }

        /// <summary>
        /// Builds a minimal stylesheet with two fonts, one fill, one border and two cell formats.
        /// Format 0 is centred. Format 1 is centred with built-in number format 2, which shows two
        /// decimals. The count is set from the child elements, so with two formats
        /// bedragCellFormatIndex becomes 1 and datumHeaderFormatIndex becomes 0.
        /// </summary>
        private void CreateBronbladStyles(WorkbookPart wbpart)
        {
            WorkbookStylesPart stylePart = wbpart.AddNewPart<WorkbookStylesPart>();
            Stylesheet stylesheet = new Stylesheet();

            Font font0 = new Font();                                                        // Plain...
            Font font1 = new Font();                                                        // Bold...
            Bold fontbold = new Bold();
            font1.Append(fontbold);

            Fonts fonts = new Fonts();
            fonts.Append(font0);
            fonts.Append(font1);

            Fill fill0 = new Fill();
            Fills fills = new Fills();
            fills.Append(fill0);

            Border border0 = new Border();

            Borders borders = new Borders();
            borders.Append(border0);

            CellFormats cellFormats = new CellFormats(
                new CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Center, Vertical = VerticalAlignmentValues.Center }),  // Centered
                new CellFormat(new Alignment() { Horizontal = HorizontalAlignmentValues.Center, Vertical = VerticalAlignmentValues.Center }) { NumberFormatId = 2, ApplyNumberFormat = true }   // 2 Decimaal
                );

            stylesheet.Append(fonts);
            stylesheet.Append(fills);
            stylesheet.Append(borders);
            stylesheet.Append(cellFormats);
            stylesheet.CellFormats.Count = Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            this.bedragCellFormatIndex = (UInt32)stylesheet.CellFormats.Count - 1;
            this.datumHeaderFormatIndex = (UInt32)stylesheet.CellFormats.Count - 2;

            stylePart.Stylesheet = stylesheet;
            stylePart.Stylesheet.Save();
        }

        /// <summary>
        /// Returns the container's own journal debit plus, recursively, the debit of every
        /// descendant in SubContainers.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringDebet(DataContainer dataContainer)
        {
            decimal TotaalBedrag = dataContainer.BedragJournaliseringDebet;

            foreach (var subContainer in dataContainer.SubContainers)
            {
                TotaalBedrag += BerekenTotaalBedragJournaliseringDebet(subContainer.Value);
            }
            return TotaalBedrag;
        }

        /// <summary>
        /// The credit counterpart of the debit total above: the container's own journal credit plus
        /// that of all its descendants.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringCredit(DataContainer dataContainer)
        {
            decimal TotaalBedrag = dataContainer.BedragJournaliseringCredit;

            foreach (var subContainer in dataContainer.SubContainers)
            {
                TotaalBedrag += BerekenTotaalBedragJournaliseringCredit(subContainer.Value);
            }
            return TotaalBedrag;
        }
    }
}
