/*
 * Builds a one-sheet Excel workbook that maps each imported ledger account to the classification
 * tree it is filed under, then opens the file in Excel. Export reads the chosen periods from the
 * form and passes the first one to GenererenBronblad. That method loads the matching source
 * template, sorts the account-to-container mappings and can add journal-entry rows. It then
 * computes column widths and streams the rows with OpenXmlWriter. WriteTreeElements adds one cell
 * per ancestor level to each row. The form instance, and the cell style indexes set by
 * CreateBronbladStyles, are held in fields shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.IO;
using BelvaRix;
using ValbeVel;
using System.Configuration;
using System.Diagnostics;
using Noogen.Validation;
using DrawingsNs = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using ChartNs = DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
using ObriZa.ExcelHelpers;

namespace TorroNia
{
    public class Brugstaat : ExportBase
    {
        /// <summary>
        /// Created on first use by Formulier and set back to null when the form is disposed, so a
        /// closed form is never reused.
        /// </summary>
        private FrmBrugstaat formulier;

        /// <summary>
        /// Style index used for the amount cells in column 2; it holds a value only after
        /// CreateBronbladStyles has run.
        /// </summary>
        DocumentFormat.OpenXml.UInt32Value bedragCellFormatIndex;
        DocumentFormat.OpenXml.UInt32Value datumHeaderFormatIndex;

        /// <summary>
        /// Reads straight from the form field, so Formulier must have been accessed first or this
        /// getter dereferences null.
        /// </summary>
        public override ValidationProvider ValidationProvider
        {
            get { return this.formulier.validationProvider; }
        }

        public string NaamKlasse
        {
            get { return this.GetType().Name; }
        }

        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            get
            {
                yield return ConfigMgr.LicentieType.AccountantsplatformFree;
                yield return ConfigMgr.LicentieType.Accountantsplatform;
                yield return ConfigMgr.LicentieType.AccountantsplatformUpgrade;
                yield return ConfigMgr.LicentieType.FullMonty;
            }
        }

        public override string Naam
        {
            get { return "Brugstaat (*.xlsx)"; }
        }

        public override string Id
        {
            get { return "Brugstaat"; }
        }

        public override bool IsRadioButton
        {
            get { return false; }
        }

        /// <summary>
        /// Creates the form lazily and hooks Disposed so a later call builds a fresh one;
        /// Klantrelatie is copied onto the form on every access so it tracks the current customer
        /// relation.
        /// </summary>
        public override Form Formulier
        {
            get
            {
                if (formulier == null)
                {
                    this.formulier = new FrmBrugstaat();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }
                this.formulier.Klantrelatie = base.Klantrelatie;
                return formulier;
            }
        }

        private void formulier_Disposed(object sender, EventArgs e)
        {
            formulier = null;
        }

        public override void VullenFormulier()
        {
            if (formulier != null)
            {
                formulier.VullenFormulier();
            }
        }

        /// <summary>
        /// Does nothing unless the form exists and has a customer relation, and only the first
        /// period is exported; First throws if getPeriodes returns an empty list.
        /// </summary>
        public override void Export(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus)
        {
            if (this.formulier != null && this.formulier.Klantrelatie != null)
            {
                this.Klantrelatie = this.formulier.Klantrelatie;

                List<string> periodes = this.formulier.getPeriodes();
                string volledigPadRapportage = string.Empty;

                this.GenererenBronblad(updateProgressStatus, updateItemProgressStatus, periodes.First(), out volledigPadRapportage);
            }
        }

        /// <summary>
        /// Progress runs from 0 to 0.33 while mappings are gathered and from 0.33 to 0.99 while
        /// rows are written, and the out parameter receives the full path of the created workbook.
        /// </summary>
        private void GenererenBronblad(UpdateStatus updateProgressStatus, UpdateStatus updateItemProgressStatus, string periode, out string volledigPadRapportage)
        {
            string titel = Taalmodule.GetInstance().Melding(NaamKlasse, "Genereren_" + this.Id);
            string itemtitel = Taalmodule.GetInstance().Melding(NaamKlasse, "JournaalpostCode");
            if (string.IsNullOrEmpty(titel)) titel = "Genereren brugstaat";
            if (updateProgressStatus != null) updateProgressStatus.Invoke(this, new ProgressArgs(0, titel));
            if (updateItemProgressStatus != null) updateItemProgressStatus.Invoke(this, new ProgressArgs(0, ""));

            // Reads the list of source file paths for this trade name; an empty list ends the
            // export with an ExportException before any file is created.
            BronbestandPadLijst bestanden = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            bestanden.Inlezen();

            volledigPadRapportage = string.Empty;

            if (bestanden == null)
            {
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            }

            if (bestanden.Count == 0)
            {
                throw new ExportException(NaamKlasse, "Genereren_GeenBronbestand");
            }

            // The report directory is created when missing, so SpreadsheetDocument.Create does not
            // fail on a new customer folder.
            volledigPadRapportage = DirectoryMgr.MaakBestandsnaamExcelRapportage(this.Klantrelatie.Handelsnaam, "Brugstaat.xlsx");
            if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(volledigPadRapportage)))
            {
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(volledigPadRapportage));
            }
            
            Bronbestand bestand = null;

            // Maps each imported ledger record to the classification container it belongs to; this
            // map becomes the rows of the sheet.
            Dictionary<ImportRecord, DataContainer> koppelingen = new Dictionary<ImportRecord, DataContainer>();

            // IndexOf must be greater than 0, so a path that begins with the period text or does
            // not contain it is skipped, and only the first matching path is read.
            var bestandssjablonen = bestanden.Values.Where(pad => pad.IndexOf(periode) > 0);

            // Width per worksheet column, indexed from 0; if no template matches it stays empty
            // and the sheet is written with no rows.
            List<double> kolombreedtes = new List<double>();

            if (bestandssjablonen.Count() > 0)
            {
                bestand = new Bronbestand(bestandssjablonen.First());
                bestand.Inlezen();
                var result = bestand.DataContainersAlsPlatteLijst;

                string itemTitelWidth = Taalmodule.GetInstance().Melding(NaamKlasse, "PeriodeTabel");
                if (string.IsNullOrEmpty(itemTitelWidth)) itemTitelWidth = "Verzamelen Gegevens";

                List<Journaalpostgegeven> journaalpostgegevens = DataUtilities.Opvragen_Journaalpostgegevens(this.Klantrelatie);

                for (int i = 0; i < result.Count; i++)
                {
                    // Every ImportRecord in each container's Rubricering is registered against
                    // that container; Add throws if an equal record key is already present.
                    KeyValuePair<string, DataContainer> kvp = result.ElementAt(i);
                    DataContainer dc = kvp.Value;
                    foreach (ImportRecord i_k in dc.Rubricering.Values)
                    {
                        koppelingen.Add(i_k, dc);
                    }

                    if (updateProgressStatus != null)
                        updateProgressStatus.Invoke(this, new ProgressArgs(0.33 * i / result.Count, titel));
                    if (updateItemProgressStatus != null)
                        updateItemProgressStatus.Invoke(this, new ProgressArgs(1.0 * i / result.Count, itemTitelWidth));

                }

                // Gewenste sortering
                var orderedResult = from entry in koppelingen
                               orderby entry.Key.GrootboekNr.PadLeft(koppelingen.Keys.Max(k => k.GrootboekNr.Length), '0')
                               ascending
                               select entry;
                // The account numbers are padded with zeros to the longest length so text order
                // matches numeric order, e.g. "45" and "1200" compare as "0045" and "1200". The
                // dictionary is rebuilt from that order because rows are later read back with
                // ElementAt.
                koppelingen = orderedResult.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);

                if (koppelingen.Count == 0) throw new ExportException(NaamKlasse, "Genereren_GeenRubricering");

                // journaalposten meenemen
                if (this.formulier.InclusiefJournaalposten)
                {
                    // The year is the text before the first underscore of the period, e.g.
                    // "2023_12" gives 2023, and it selects the remark stored for the container in
                    // that year.
                    int jaar = int.Parse(periode.Split('_').First());

                    foreach (KeyValuePair<string, DataContainer> kvp in result)
                    {
                        // Only containers without subcontainers and with a nonzero debit minus
                        // credit get an extra row. These rows are added after sorting, so they
                        // follow all ledger rows.
                        decimal saldo = kvp.Value.BedragJournaliseringDebet - kvp.Value.BedragJournaliseringCredit;
                        if (saldo != 0 && kvp.Value.SubContainers.Count == 0)
                        {
                            Journaalpostgegeven item = journaalpostgegevens.FirstOrDefault(x => x.Id == kvp.Value.Id && x.Jaar == jaar);
                            string opmerking = "";
                            if (item != null) opmerking = item.Opmerking ?? "";
                            // The synthetic record uses the localized journal-entry caption as its
                            // account number and the stored remark, or an empty string, as its
                            // description.
                            ImportRecord ir = new ImportRecord()
                            {
                                GrootboekNr = itemtitel,
                                Omschrijving = opmerking,
                                Debet = saldo
                            };
                            koppelingen.Add(ir, kvp.Value);
                        }
                    }
                }

                // wijdte van de cellen bepalen
                // nummer grootboekrekening
                kolombreedtes.Add(koppelingen.Max(k => ExcelHelper.GetWidth("Calibri", 11.0f, k.Key.GrootboekNr.ToString())));
                // omschrijving grootboekrekening
                kolombreedtes.Add(koppelingen.Max(k => ExcelHelper.GetWidth("Calibri", 11.0f, k.Key.Omschrijving.ToString())));
                // bedrag grootboekrekening
                kolombreedtes.Add(koppelingen.Max(k => ExcelHelper.GetWidth("Calibri", 11.0f, k.Key.Bedrag.ToString())));
                // typewerkpost
                kolombreedtes.Add(5.0);

                // Column 4 holds the container Id; columns 3 and 5 get a fixed width of 5 and no
                // cells are written to them.
                kolombreedtes.Add(koppelingen.Max(k => ExcelHelper.GetWidth("Calibri", 11.0f, k.Value.Id.ToString())));
                // classificatie incl. nivo
                kolombreedtes.Add(5.0);

                // classificaties
                int maxNiveau = koppelingen.Max(k => k.Value.Niveau);
                // For each mapping, the chain of display names from the root down to its
                // container, built by walking Parent upward and then reversing.
                var classificaties = new List<List<string>>();
                foreach (KeyValuePair<ImportRecord, DataContainer> koppeling in koppelingen)
                {
                    List<string> classtitels = new List<string>();
                    for (DataContainer dc = koppeling.Value; dc != null; dc = dc.Parent)
                    {
                        classtitels.Add(dc.WeergaveNaam);
                    }
                    classtitels.Reverse();
                    classificaties.Add(classtitels);
                }

                // Inserting at index 6 from the deepest level down to level 1 leaves level 1 at
                // index 6, level 2 at 7 and so on. With maxNiveau 3 the list goes [L3], then [L2,
                // L3], then [L1, L2, L3]. The "00: " prefix matches the two-digit prefix
                // WriteTreeElements puts in front of each name.
                for (int niveau = maxNiveau; niveau > 0; niveau--)
                {
                    var niveauclassificaties = from regel in classificaties
                                               where (regel.Count >= niveau)
                                               select regel[niveau - 1];
                    var niveauclassificatiesDistinct = niveauclassificaties.Distinct();

                    kolombreedtes.Insert(6, niveauclassificatiesDistinct.Max(naam => ExcelHelper.GetWidth("Calibri", 11.0f, "00: " + naam)));
                }
            }
            // The workbook is written with a single worksheet part and a shared string table;
            // disposing the document at the end of the using block commits the package to disk.
            using (SpreadsheetDocument spreadsheet = SpreadsheetDocument.Create(volledigPadRapportage, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookpart = spreadsheet.AddWorkbookPart();
                workbookpart.Workbook = new DocumentFormat.OpenXml.Spreadsheet.Workbook();

                Sheets sheets = workbookpart.Workbook.AppendChild(new Sheets());

                WorksheetPart sheetpart = workbookpart.AddNewPart<WorksheetPart>();
                Sheet sheet = new Sheet() { Id = spreadsheet.WorkbookPart.GetIdOfPart(sheetpart), SheetId = 1, Name = "Brugstaat" };
                sheets.Append(sheet);

                SharedStringTablePart shareStringPart = workbookpart.AddNewPart<SharedStringTablePart>();
                shareStringPart.SharedStringTable = new SharedStringTable();

                // OpenXmlWriter streams the worksheet XML, so elements must be opened and closed
                // in schema order: Columns before SheetData, and cells within a row by rising
                // column.
                OpenXmlWriter writer = OpenXmlWriter.Create(sheetpart);
                writer.WriteStartElement(new Worksheet());

                // Cell formattering
                writer.WriteStartElement(new Columns());
                // Column Min and Max are 1-based, so list index 0 sets the width of column A.
                for (int index = 0; index < kolombreedtes.Count; index++)
                {
                    writer.WriteElement(new Column()
                    {
                        CustomWidth = true,
                        BestFit = true,
                        Width = DoubleValue.FromDouble(kolombreedtes[index]),
                        Min = UInt32Value.FromUInt32(Convert.ToUInt32(index + 1)),
                        Max = UInt32Value.FromUInt32(Convert.ToUInt32(index + 1))
                    });
                }
                writer.WriteEndElement();
                



                writer.WriteStartElement(new SheetData());
                
                // bron
                string titel_ExportBron = Taalmodule.GetInstance().Melding(this.NaamKlasse, "ExportBron");
                if (string.IsNullOrEmpty(titel_ExportBron)) titel_ExportBron = "Aanmaken werkblad bron.";
                // Rows are numbered from 1 in the order of the sorted mappings followed by the
                // journal-entry rows, and columns are passed 0-based.
                for (int i = 0; i < koppelingen.Count; i++)
                {
                    writer.WriteStartElement(new Row());

                    // grootboekrekening
                    writer.WriteElement(
                        ExcelHelper.CreateCell(
                            shareStringPart: shareStringPart,
                            r: Convert.ToUInt32(i + 1),
                            c: 0,
                            s_Value: koppelingen.ElementAt(i).Key.GrootboekNr
                        )
                    );
                    writer.WriteElement(
                        ExcelHelper.CreateCell(
                            shareStringPart: shareStringPart,
                            r: Convert.ToUInt32(i + 1),
                            c: 1,
                            s_Value: koppelingen.ElementAt(i).Key.Omschrijving
                        )
                    );
                    // The amount cell is numeric and formatted with bedragCellFormatIndex rather
                    // than going through the shared string table.
                    writer.WriteElement(
                        ExcelHelper.CreateCell(
                            r: Convert.ToUInt32(i + 1),
                            c: 2,
                            d_Value: koppelingen.ElementAt(i).Key.Bedrag,
                            s: bedragCellFormatIndex
                        )
                    );
                    
                    writer.WriteElement(
                        ExcelHelper.CreateCell(
                            shareStringPart: shareStringPart,
                            r: Convert.ToUInt32(i + 1),
                            c: 4,
                            s_Value: koppelingen.ElementAt(i).Value.Id
                        )
                    );
                    // Adds the classification cells for this container and its ancestors after
                    // column 4, keeping the cells in ascending column order.
                    this.WriteTreeElements(writer, shareStringPart, i + 1, koppelingen.ElementAt(i).Value);

                    writer.WriteEndElement();

                    if (updateProgressStatus != null)
                    {
                        updateProgressStatus(this, new ProgressArgs(0.33 + 0.66 * (i + 1) / koppelingen.Count, null));
                    }

                    if (updateItemProgressStatus != null)
                    {
                        updateItemProgressStatus(this, new ProgressArgs(((i + 1) / (Double)koppelingen.Count), titel_ExportBron));
                    }
                }
                // Closes SheetData and then Worksheet, matching the two start elements opened
                // above, before the writer is closed.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Close();

                // Saved once all rows are written, after the writer has finished with the
                // worksheet part.
                shareStringPart.SharedStringTable.Save();
            }
            // Functie openen rapportage
            string sExecutable = ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
            if (string.IsNullOrEmpty(sExecutable))
            {
                sExecutable = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);
            }
            if (string.IsNullOrEmpty(sExecutable))
            {
                throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");
            }

            // The path is quoted so a report path containing spaces reaches the executable as one
            // argument.
            string sOptions = "\"" + volledigPadRapportage + "\"";
            ProcessStartInfo procStartInfo = new ProcessStartInfo(sExecutable, sOptions);
            try
            {
                Process.Start(procStartInfo);
            }
            catch (Exception ex)
            {
                // Any failure to start the process is rethrown as an ExportException with the
                // original exception as its cause.
                throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
            }
        }


        /// <summary>
        /// Recurses to the parent before writing, so the root's cell comes first and each level
        /// lands in column 5 plus its Niveau. The text is the last dot-separated part of the Id
        /// padded to two characters plus the display name, e.g. Id "4.3.7" gives "07: " followed by
        /// the name.
        /// </summary>
        private void WriteTreeElements(OpenXmlWriter writer, SharedStringTablePart sstp, int regel, DataContainer dataContainer)
        {
            if (dataContainer.Parent != null)
            {
                this.WriteTreeElements(writer, sstp, regel, dataContainer.Parent);
            }

            writer.WriteElement(
                        ExcelHelper.CreateCell(
                            shareStringPart: sstp,
                            r: Convert.ToUInt32(regel),
                            c: 5 + dataContainer.Niveau,
                            s_Value: dataContainer.Id.Split('.').Last().PadLeft(2, '0') + ": " + dataContainer.WeergaveNaam
                        )
                    );
        }

        /// <summary>
        /// Defines one 12-point Calibri font and two right-aligned cell formats; the second applies
        /// custom number format 166 ("#,##0.00"), and ids from 164 up are the custom range in
        /// SpreadsheetML.
        /// </summary>
        private void CreateBronbladStyles(Stylesheet stylesheet)
        {
            // Font werkblad
            stylesheet.Fonts = new Fonts(
                new Font
                {
                    FontSize = new FontSize { Val = 12 },
                    FontName = new FontName { Val = "Calibri" },
                    Color = new Color { Rgb = new HexBinaryValue { Value = "000000" } }
                }
            );
            stylesheet.Fonts.Count = Convert.ToUInt32(stylesheet.Fonts.ChildElements.Count);

            // Fill werkblad
            stylesheet.Fills = new Fills();

            // Borders werkblad
            stylesheet.Borders = new Borders();

            // NumberingFormants
            stylesheet.NumberingFormats = new NumberingFormats(
                    new NumberingFormat { NumberFormatId = 166, FormatCode = "#,##0.00" }
                );

            // CellStyles
            stylesheet.CellStyles = new CellStyles();

            // CellFormats
            stylesheet.CellFormats = new CellFormats(
                new CellFormat(
                    new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }
                ),
                new CellFormat(
                    new Alignment { Horizontal = HorizontalAlignmentValues.Right, Vertical = VerticalAlignmentValues.Bottom }
                )
                {
                    NumberFormatId = 166,
                    ApplyNumberFormat = true
                }
            );

            // The Count attributes are set from the actual child counts because they are not
            // derived automatically.
            stylesheet.CellFormats.Count = Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            // With two formats, the amount index is 1, the format with number format 166, and the
            // header index is 0, the plain right-aligned format.
            this.bedragCellFormatIndex = (uint)stylesheet.CellFormats.Count - 1;
            this.datumHeaderFormatIndex = (uint)stylesheet.CellFormats.Count - 2;

            stylesheet.Save();
        }

        /// <summary>
        /// Sums the debit journal amount of the container and, recursively, of all its
        /// subcontainers, so the result covers the whole subtree.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringDebet(DataContainer dataContainer)
        {
            decimal totaalbedrag = dataContainer.BedragJournaliseringDebet;
            foreach (KeyValueComb<string, DataContainer> kvp in dataContainer.SubContainers)
            {
                totaalbedrag += this.BerekenTotaalBedragJournaliseringDebet(kvp.Value);
            }
            return totaalbedrag;
        }

        /// <summary>
        /// Mirrors the debit total for credit amounts, summing the container and every descendant
        /// depth-first.
        /// </summary>
        private decimal BerekenTotaalBedragJournaliseringCredit(DataContainer dataContainer)
        {
            decimal totaalbedrag = dataContainer.BedragJournaliseringCredit;
            foreach (KeyValueComb<string, DataContainer> kvp in dataContainer.SubContainers)
            {
                totaalbedrag += this.BerekenTotaalBedragJournaliseringCredit(kvp.Value);
            }
            return totaalbedrag;
        }
    }
}
