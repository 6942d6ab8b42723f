/*
 * Builds an Excel workbook listing the leaf eliminations of one consolidation period, then opens
 * it in an external spreadsheet program. Export takes the consolidation and the first period from
 * the form and hands them to GenererenBronblad. GenererenBronblad finds the consolidation file for
 * that period and keeps the leaf eliminations that carry an amount. It then measures column widths
 * and streams one worksheet row per elimination through OpenXmlWriter, adding sort and remark text
 * from the stored elimination data. WriteTreeElements appends each row's chain of parent names,
 * root first, and amount cells use a cell format index that CreateBronbladStyles assigns.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Configuration;
using System.Collections.Generic;
using System.IO;

using Noogen.Validation;

using ValbeVel;
using BelvaRix;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ObriZa.ExcelHelpers;

namespace TorroNia
{
    /// <summary>
    /// Export option with Id "Eliminaties", offered only under the Excel license type; its settings
    /// form is created lazily and shared by the members below.
    /// </summary>
    public class Eliminaties : ExportBase
    {
        /// <summary>
        /// Created on first read of Formulier and reset to null when that form is disposed, so the
        /// next read builds a fresh one; while null, Export and VullenFormulier do nothing.
        /// </summary>
        private FrmEliminaties formulier;
        /// <summary>
        /// Indexes into the stylesheet's CellFormats, assigned by CreateBronbladStyles:
        /// bedragCellFormatIndex is the last format (number format 166) and datumHeaderFormatIndex
        /// the one before it.
        /// </summary>
        UInt32Value bedragCellFormatIndex, datumHeaderFormatIndex;

        public Eliminaties()
        {
        }

        #region EigenSchermElementen
        public override ValidationProvider ValidationProvider
        {
            // Dereferences formulier, so Formulier must have been read first or this throws
            // NullReferenceException.
            get { return formulier.validationProvider; }
        }
        #endregion

        #region Properties
        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get { yield return ConfigMgr.LicentieType.Excel; }
        }

        public override string Naam
        {
            get { return "Eliminaties (*.xlsx)"; }
        }

        public override string Id
        {
            get { return "Eliminaties"; }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        public override System.Windows.Forms.Form Formulier
        {
            get
            {
                // Lazy creation: the form and its Disposed hookup happen once per form instance.
                if (formulier == null)
                {
                    formulier = new FrmEliminaties();
                    formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                // Copied on every read, not only at creation, so a reused form always sees the
                // current consolidation.
                formulier.Consolidatie = Consolidatie;
                return formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }
        #endregion

        #region Formulierfuncties
        public override void VullenFormulier()
        {
            // Before the form exists there is nothing to fill, so the call is skipped.
            if (formulier != null)
                formulier.VullenFormulier();
        }
        #endregion

        #region Export
        /// <summary>
        /// Het maken van het bronblad
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            // Without a form or a consolidation chosen on it, the export silently does nothing.
            if (formulier != null)
            {
                if (formulier.Consolidatie != null)
                {
                    this.Consolidatie = formulier.Consolidatie;
                    // Only the first period is exported; First() throws InvalidOperationException
                    // if the form returns no periods, and the produced path is discarded here.
                    List<string> lijstPeriodes = formulier.getPeriodes();
                    string volledigPadRapportage = string.Empty;
                    this.GenererenBronblad(updateProgressStatus, updateItemProgressStatus, lijstPeriodes.First(), out volledigPadRapportage);
                }
            }
        }

        /// <summary>
        /// Exporteren van eliminatiebestanden
        /// </summary>
        private void GenererenBronblad(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, string periode, out string volledigPadRapportage)
        {
            // Falls back to a fixed text when the language module has no message for this key.
            string msg = Taalmodule.GetInstance().Melding(NaamKlasse, string.Format("Genereren_{0}", Id));
            if (string.IsNullOrEmpty(msg))
                msg = "Genereren Eliminaties";
            // Both progress callbacks are optional; each is reset to zero before work starts.
            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(0, msg));
            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // bepaal alle consolidatiebestanden 
            ConsolidatiebestandPadLijst pl = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
            pl.Inlezen();

            string consolidatiebestandnaam = string.Empty;
            volledigPadRapportage = string.Empty;

            // An empty consolidation file list stops the export before any directory or file is
            // created.
            if (pl == null)
                throw new ExportException(NaamKlasse, "Genereren_GeenConsolidatiebestand");
            else if (pl.Count == 0)
                throw new ExportException(NaamKlasse, "Genereren_GeenConsolidatiebestand");
            else
            {
                // The report path is derived from the consolidation name; its directory is created
                // when missing so SpreadsheetDocument.Create can write there.
                volledigPadRapportage = DirectoryMgr.MaakBestandsnaamExcelRapportage(Consolidatie.ConsolidatieNaam, "Eliminaties.xlsx");

                var pad = Path.GetDirectoryName(volledigPadRapportage);

                if (!Directory.Exists(pad))
                    Directory.CreateDirectory(pad);

                // verzamling van gegevens
                int jaar = int.Parse(periode.Split('_').First());
                int periodenr = int.Parse(periode.Split('_').Last());

                // The Where is deferred, so every Count, Max and FirstOrDefault below enumerates
                // it again.
                var gegevens = DataUtilities.Opvragen_Eliminatiegegevens(this.Consolidatie)
                                            .Where(x => x.Jaar == jaar && x.Periode == periodenr);

                ConsolidatieBestand cb = null;
                List<EliminatieContainer> eliminaties = new List<EliminatieContainer>();
                // bepaal consolidatiebestand
                var l = pl.Values.Where(pad2 => pad2.IndexOf(periode) > 0);

                var widths = new List<double>();

                var font = new System.Drawing.Font("Calibri", 11);

                // Only the first file whose path contains the period text after position 0 is
                // used; when none matches, eliminaties and widths stay empty and an empty sheet is
                // still written and opened.
                if (l.Count() != 0)
                {
                    cb = new ConsolidatieBestand(l.First());
                    cb.Inlezen();

                    // Every container of the file is visited, but only leaves, with no child
                    // eliminations, are considered.
                    var eliminatieContainers = cb.EliminatieContainersAlsPlatteLijst;

                    string msgPeriode = Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");
                    if (string.IsNullOrEmpty(msgPeriode))
                        msgPeriode = "Verzamelen Gegevens";

                    for (int i = 0; i < eliminatieContainers.Count; i++)
                    {
                        var eliminatieContainer = eliminatieContainers.ElementAt(i).Value;

                        // A leaf is kept only when debit or credit is nonzero; progress is
                        // reported for leaves only and fills the first third of the overall bar
                        // (0.33 * i / count).
                        if (eliminatieContainer.ChildEliminaties.Count == 0)
                        {
                            if (eliminatieContainer.Debet != 0 || eliminatieContainer.Credit != 0)
                                eliminaties.Add(eliminatieContainer);

                            if (updateProgressStatus != null)
                                updateProgressStatus(this, new ProgressArgs(0.33 * i / eliminatieContainers.Count, msg));
                            if (updateItemProgressStatus != null)
                                updateItemProgressStatus(this, new ProgressArgs((double)i / (double)eliminatieContainers.Count, msgPeriode));
                        }
                    }

                    // Reached only when a file was found, so a file without amounts aborts before
                    // any workbook is written.
                    if (eliminaties.Count == 0)
                        throw new ExportException(NaamKlasse, "Genereren_GeenEliminaties");

                    // Width order matches the cell columns: sort, remark, name, debit, credit, a
                    // spacer of 5, Id, a trailing spacer of 5; sort and remark fall back to 5 when
                    // there is no stored data.
                    widths.Add(gegevens.Count() == 0 ? 5 : gegevens.Max(k => ExcelHelper.GetWidth("Calibri", 11, (k.Sortering ?? "").ToString())));
                    widths.Add(gegevens.Count() == 0 ? 5 : gegevens.Max(k => ExcelHelper.GetWidth("Calibri", 11, (k.Opmerking ?? "").ToString())));
                    widths.Add(eliminaties.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.WeergaveNaam.ToString())));
                    widths.Add(eliminaties.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.Debet.ToString())));
                    widths.Add(eliminaties.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.Credit.ToString())));
                    widths.Add(5);
                    widths.Add(eliminaties.Max(k => ExcelHelper.GetWidth("Calibri", 11, k.Id.ToString())));
                    widths.Add(5);

                    // Deepest level among kept leaves; it sets how many tree-level width columns
                    // are inserted below.
                    var maxNiv = eliminaties.Max(k => k.Niveau);

                    var allTitles = new List<List<string>>();

                    foreach (var elim in eliminaties)
                    {
                        List<string> ar = new List<string>();

                        // Walks from the leaf up through Parent, then reverses, so index 0 holds
                        // the root's name and the last index the leaf's.
                        for (var e = elim; e != null; e = e.Parent)
                            ar.Add(e.WeergaveNaam);

                        ar.Reverse();
                        allTitles.Add(ar);
                    }

                    // Inserting at index 7 from the deepest level upward leaves level 1 first;
                    // with maxNiv 2, level 2 goes in at 7, then level 1 pushes it to 8 and the
                    // spacer to 9.
                    for (int niveau = maxNiv; niveau > 0; niveau--)
                    {
                        // Takes the distinct names found at position niveau - 1 of every chain
                        // that deep, measured with the same "NN: " prefix the tree cells get.
                        var titles = allTitles.Where(regel => regel.Count >= niveau).Select(regel => regel[niveau - 1]);
                        titles   = titles.Distinct();
                        var q = titles.Max(naam => ExcelHelper.GetWidth("Calibri", 11, "00: " + naam));
                        widths.Insert(7, q);
                    }
                }

                // write data to excel
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(volledigPadRapportage, SpreadsheetDocumentType.Workbook))
                {
                    // The workbook holds a single worksheet named "Eliminaties", linked to its
                    // part through the relationship id.
                    WorkbookPart wbp = document.AddWorkbookPart();
                    wbp.Workbook = new Workbook();
                    var sheets = wbp.Workbook.AppendChild<Sheets>(new Sheets());

                    var WorksheetPart = document.WorkbookPart.AddNewPart<WorksheetPart>();

                    //sheets
                    var sheet = new Sheet() { Id = document.WorkbookPart.GetIdOfPart(WorksheetPart), SheetId = 1, Name = "Eliminaties" };

                    sheets.Append(sheet);

                    //sharedstringspart
                    var catSharedStringPart = wbp.AddNewPart<SharedStringTablePart>();
                    // Text cells are added to this shared string table by the CreateCell overloads
                    // that take the part; it is saved once all rows are written.
                    catSharedStringPart.SharedStringTable = new DocumentFormat.OpenXml.Spreadsheet.SharedStringTable();

                    // The worksheet is streamed, and Columns is written before SheetData because
                    // the worksheet schema requires that order.
                    OpenXmlWriter writer = OpenXmlWriter.Create(WorksheetPart);
                    writer.WriteStartElement(new Worksheet());

                    writer.WriteStartElement(new Columns());
                    for (int i = 0; i < widths.Count; i++)
                    {
                        // Each measured width becomes one column whose Min and Max are the same
                        // 1-based column number.
                        writer.WriteElement(new Column()
                        {
                            CustomWidth = true,
                            BestFit = true,
                            Width = DoubleValue.FromDouble(widths[i]),
                            Min = UInt32Value.FromUInt32(Convert.ToUInt32(i + 1)),
                            Max = UInt32Value.FromUInt32(Convert.ToUInt32(i + 1))
                        });
                    }

                    writer.WriteEndElement();


                    writer.WriteStartElement(new SheetData()); //Begint de content van het werkblad

                    msg = Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");
                    if (string.IsNullOrEmpty(msg))
                        msg = "Aanmaken werkblad bron.";

                    // Rows are 1-based; column index 5 is left empty as the spacer, and debit and
                    // credit are written as numeric cells using bedragCellFormatIndex.
                    for (int row = 0; row < eliminaties.Count; row++)
                    {
                        string sortering = "";
                        string opmerking = "";

                        // Stored sort and remark text is matched on elimination Id; without a
                        // match both cells stay empty strings.
                        var ge = gegevens.FirstOrDefault(x => x.Id == eliminaties.ElementAt(row).Id);

                        if (ge != null)
                        {
                            sortering = ge.Sortering;
                            opmerking = ge.Opmerking;
                        }

                        writer.WriteStartElement(new Row());
                        writer.WriteElement(ExcelHelper.CreateCell(catSharedStringPart, Convert.ToUInt32(row + 1), 0, sortering));
                        writer.WriteElement(ExcelHelper.CreateCell(catSharedStringPart, Convert.ToUInt32(row + 1), 1, opmerking));
                        writer.WriteElement(ExcelHelper.CreateCell(catSharedStringPart, Convert.ToUInt32(row + 1), 2, eliminaties.ElementAt(row).WeergaveNaam));
                        writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(row + 1), 3, eliminaties.ElementAt(row).Debet, bedragCellFormatIndex));
                        writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(row + 1), 4, eliminaties.ElementAt(row).Credit, bedragCellFormatIndex));
                        writer.WriteElement(ExcelHelper.CreateCell(catSharedStringPart, Convert.ToUInt32(row + 1), 6, eliminaties.ElementAt(row).Id));
                        WriteTreeElements(writer, catSharedStringPart, row + 1, eliminaties.ElementAt(row));

                        writer.WriteEndElement();

                        // The second phase moves the overall bar from 0.33 to 0.99 as rows
                        // complete.
                        if (updateProgressStatus != null)
                            updateProgressStatus(this, new ProgressArgs(0.33 + 0.66 * (row + 1) / eliminaties.Count, null));
                        if (updateItemProgressStatus != null)
                            updateItemProgressStatus(this, new ProgressArgs((double)(row + 1) / (double)eliminaties.Count, msg));
                    }

                    // Elements close in reverse of their opening order, and the writer is closed
                    // before the document is disposed.
                    writer.WriteEndElement(); //SheetData
                    writer.WriteEndElement(); //Worksheet
                    writer.Close();

                    // Opslaan werkblad
                    catSharedStringPart.SharedStringTable.Save();
                    // Opslaan document
                }

                // Openen van de Excelbron inclusief foutafhandeling
                string pathExcel = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
                // An executable set in configuration wins; otherwise the program associated with
                // the file is used, and export fails if neither is found.
                if (string.IsNullOrEmpty(pathExcel))
                   pathExcel = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
                if (string.IsNullOrEmpty(pathExcel))
                   throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");
                // The path is quoted so a path with spaces reaches the program as one argument.
                var pathData = "\"" + volledigPadRapportage + "\"";
                var startInfo = new ProcessStartInfo(pathExcel, pathData);
                try
                {
                   System.Diagnostics.Process.Start(startInfo);
                }
                catch (Exception ex)
                {
                   // Any start failure is rethrown as an ExportException that keeps the original
                   // as inner exception.
                   throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
                }
            }
        }

        /// <summary>
        /// Recurses to the root before writing, so a row's tree cells come out from root to the
        /// element itself, each at column index 7 + Niveau.
        /// </summary>
        private void WriteTreeElements(OpenXmlWriter writer, SharedStringTablePart sstp, int regel /* 1-based row*/, EliminatieContainer eliminatieContainer)
        {
            if (eliminatieContainer.Parent != null)
                WriteTreeElements(writer, sstp, regel, eliminatieContainer.Parent);

            // Cell text is the last dot-separated part of the Id padded to two digits plus the
            // name, so Id "3.2.7" with name "X" gives "07: X".
            writer.WriteElement(ExcelHelper.CreateCell(sstp, Convert.ToUInt32(regel), 7 + eliminatieContainer.Niveau, eliminatieContainer.Id.Split('.').Last().PadLeft(2, '0') + ": " + eliminatieContainer.WeergaveNaam));

        }

        /// <summary>
        /// Builds a stylesheet with one Calibri font, custom number format 166 ("#,##0.00") and two
        /// right-aligned, vertically centred cell formats, the second applying format 166.
        /// </summary>
        private void CreateBronbladStyles(Stylesheet stylesheet)
        {
            // Bronbladstyles
            stylesheet.Fonts = new Fonts(
                new Font(
                    new FontSize() { Val = 12 },
                    new FontName() { Val = StringValue.FromString("Calibri") },
                    new DocumentFormat.OpenXml.Spreadsheet.Color() { Rgb = new HexBinaryValue() { Value = "000000" } }
            ));
            stylesheet.Fonts.Count = Convert.ToUInt32(stylesheet.Fonts.ChildElements.Count);
            stylesheet.Fills = new Fills();
            stylesheet.Borders = new Borders();
            stylesheet.NumberingFormats = new NumberingFormats(
                new NumberingFormat()
                {
                    NumberFormatId = 166,
                    FormatCode = "#,##0.00",
                }
            );
            stylesheet.CellStyles = new CellStyles();
            stylesheet.CellFormats = new CellFormats(
                new CellFormat(
                    new Alignment()
                    {
                        Horizontal = HorizontalAlignmentValues.Right,
                        Vertical = VerticalAlignmentValues.Center
                    }
                ),
                new CellFormat(
                    new Alignment()
                    {
                        Horizontal = HorizontalAlignmentValues.Right,
                        Vertical = VerticalAlignmentValues.Center
                    }
                )
                {
                    NumberFormatId = 166,
                    ApplyNumberFormat = true
                }
            );
            // Count must match the number of child formats; here it is 2.
            stylesheet.CellFormats.Count = Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            // Voor het instellen van de CellFormat van de te importeren cellen, verderop in de code is te zien hoe e.e.a. in te stellen op de Cell.
            bedragCellFormatIndex = (UInt32)stylesheet.CellFormats.Count - 1;
            // With two formats bedragCellFormatIndex becomes 1 (the one with format 166) and
            // datumHeaderFormatIndex becomes 0.
            datumHeaderFormatIndex = (UInt32)stylesheet.CellFormats.Count - 2;

            // Opslaan stylesheet
            stylesheet.Save();
        }
        #endregion

    }
}
