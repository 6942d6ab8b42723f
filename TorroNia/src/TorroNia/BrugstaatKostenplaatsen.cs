/*
 * Builds a bridge-statement workbook for one client period and opens it in a spreadsheet program.
 * Export takes the client and the first period from the lazily created form and passes them to
 * GenererenBronblad. That method reads the source file, computes column widths, streams the sheet
 * with an OpenXmlWriter and then launches the result. Widths, cell positions and the per-level
 * tree cells all follow one layout: ledger number, description, spacer, one amount column per
 * subsidiary, spacer, container id, then one column per container level. CreateBronbladStyles must
 * run before rows are written, because it sets the amount format index those rows use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using ValbeVel;
using BelvaRix;
using ZenriMex;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using ObriZa.ExcelHelpers;


namespace TorroNia
{
    /// <summary>
    /// Export type identified by Id and Naam; the cached form is shared between Formulier,
    /// ValidationProvider and Export.
    /// </summary>
    public class BrugstaatKostenplaatsen : ExportBase
    {
        /// <summary>
        /// Cached form; null until Formulier is first read, and reset to null when the form is
        /// disposed.
        /// </summary>
        private FrmBrugstaatKostenplaatsen formulier;

        public BrugstaatKostenplaatsen()
            : base()
        {
        }

        public override Noogen.Validation.ValidationProvider ValidationProvider
        {
            // Reads straight from the cached form, so Formulier must have been read first or this
            // throws a NullReferenceException.
            get { return formulier.validationProvider; }
        }

        /// <summary>
        /// Geeft naam klasse terug die geassocieerd is met het exporttype.
        /// Wordt gebruikt voor het inlezen van de labels en teksten.
        /// </summary>
        public string NaamKlasse
        {
            // Runtime type name, used as the key for language-module messages and export exception
            // texts.
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Geeft lijst terug met modules waarin het exporttype beschikbaar is.
        /// </summary>
        public override IEnumerable<ConfigMgr.LicentieType> BeschikbaarBijModule
        {
            // Each yield adds one licence module in which this export is offered.
            get
            {
                yield return ConfigMgr.LicentieType.KostenplaatsenModule;
                yield return ConfigMgr.LicentieType.Lanlerix;
                yield return ConfigMgr.LicentieType.JournaliseringModule;
                yield return ConfigMgr.LicentieType.Demo;
            }
        }

        public override string Naam
        {
            get { return "Brugstaat Kostenplaatsen (*.xlsx)"; }
        }

        public override string Id
        {
            get { return "Brugstaat_Kostenplaatsen"; }
        }

        public override bool IsRadioButton
        {
            get
            {
                // Shown as a radio button unless both the cost-centre module and the SQL variant
                // are active.
                return (!ConfigMgr.KostenplaatsenModule || !ConfigMgr.LanlerixSQL);
            }
        }

        public override Form Formulier
        {
            get
            {
                // The form is built only once; the Disposed handler below clears the field, so a
                // later read creates a fresh form instead of returning a disposed one.
                if (this.formulier == null)
                {
                    this.formulier = new FrmBrugstaatKostenplaatsen();
                    this.formulier.Disposed += new EventHandler(formulier_Disposed);
                }

                // Pushed on every read, so the form always shows the client currently set on this
                // export.
                this.formulier.Klantrelatie = this.Klantrelatie;

                return this.formulier;
            }
        }

        void formulier_Disposed(object sender, EventArgs e)
        {
            // Lets Formulier detect that the cached form is gone.
            this.formulier = null;
        }

        public override void Export(ExportBase.UpdateStatus updateProgressStatus
            , ExportBase.UpdateStatus updateItemProgressStatus)
        {
            // Without an open form that carries a client, nothing is exported and the call returns
            // silently.
            if (this.formulier != null && this.formulier.Klantrelatie != null)
            {
                this.Klantrelatie = this.formulier.Klantrelatie;

                List<String> periodes = this.formulier.getPeriodes();
                string volledigPadRapportage = string.Empty;

                // Only the first selected period is used; First throws when the form returns an
                // empty list. The output path comes back but is not used further here.
                GenererenBronblad(updateProgressStatus, updateItemProgressStatus, periodes.First(), out volledigPadRapportage);
            }
        }

        /// <summary>
        /// Genereert de brugstaat van kostenplaatsen. 
        /// </summary>
        /// <param name="updateProgressStatus">Update procedure voor totaaloverzicht.</param>
        /// <param name="updateItemProgressStatus">Update procedure voor individuele voortgang.</param>
        /// <param name="periode">Het formaat is dit: [JAAR]_[MAAND]</param>
        /// <param name="volledigPadRapportage">Parameter waarin het volledige pad naar de gegenereerde
        /// brugstaat wordt teruggegeven.</param>
        private void GenererenBronblad (ExportBase.UpdateStatus updateProgressStatus, ExportBase.UpdateStatus updateItemProgressStatus, string periode, out string volledigPadRapportage)
        {

            // Lees labels, etc uit:
            string statusBericht = Taalmodule.GetInstance().Melding(NaamKlasse, String.Format("Genereren_{0}", Id));
            // Falls back to a fixed Dutch text when the language module has no message for this
            // id.
            if (String.IsNullOrEmpty(statusBericht))
                statusBericht = "Genereren brugstaat";
            if (updateProgressStatus != null)
                updateProgressStatus(this, new ProgressArgs(0, statusBericht));
            if (updateItemProgressStatus != null)
                updateItemProgressStatus(this, new ProgressArgs(0, ""));

            // The target lies in the client's report folder; its directory is created when missing
            // so that SpreadsheetDocument.Create can write there.
            volledigPadRapportage = DirectoryMgr.MaakBestandsnaamExcelRapportage(this.Klantrelatie.Handelsnaam, "BrugstaatKostenplaatsen.xlsx");

            if (!Directory.Exists(Path.GetDirectoryName(volledigPadRapportage)))
                Directory.CreateDirectory(Path.GetDirectoryName(volledigPadRapportage));

            // The period has the form year_month; for a value ending in "_7", maand becomes 7. A
            // missing underscore makes the index access throw, and a non-numeric part makes
            // int.Parse throw.
            string[] periodeArray = periode.Split('_');
            int jaar = int.Parse(periodeArray[0]), maand = int.Parse(periodeArray[1]);

            Bronbestand bronbestand = new Bronbestand(DirectoryMgr.VolledigPadVanBronbestand(this.Klantrelatie.Handelsnaam, maand, jaar));
            // The source file is read first; its flat container list is used below for widths and
            // for each row's tree cells.
            bronbestand.Inlezen();
            BrugstaatVerzameling verzameling = bronbestand.Inlezen_Brugstaat_SQL();

            List<double> lijstKolomBreedtes = new List<double>();

            // Checked before any Max call, since Max on an empty sequence throws; the report
            // directory may already exist by this point.
            if (verzameling.Brugstaat.Count == 0)
                throw new ExportException(NaamKlasse, "Genereren_GeenRubricering");

            //start kolommen berekenen
            // we gebruiken hier Calibri, omdat dit de standaard-lettertypen is in het klad.
            lijstKolomBreedtes.Add(verzameling.Brugstaat.Max(k => { return ExcelHelper.GetWidth("Calibri", 11f, k.GrootboekNr); })); // is hier zichtbaar in de eerste kolom

            lijstKolomBreedtes.Add(verzameling.Brugstaat.Max(k => { return ExcelHelper.GetWidth("Calibri", 11f, k.Omschrijving); }));

            // Fixed narrow spacer column between the description and the subsidiary amounts.
            lijstKolomBreedtes.Add((double)5); // Rij om spaties tussen te krijgen

            // Counts subsidiaries; later offsets such as 5 + teller depend on it.
            int teller = 0;

            foreach (Klantrelatie dochter in verzameling.Klantrelatie)
            {
                teller++;
                // The width depends only on the subsidiary's report name, since k is not used
                // inside the lambda.
                lijstKolomBreedtes.Add(verzameling.Brugstaat.Max(k => { return ExcelHelper.GetWidth("Calibri", 11f, dochter.Handelsnaam_Rapportage); }));
            }
            lijstKolomBreedtes.Add((double)5); // Rij om spaties tussen te krijgen

            lijstKolomBreedtes.Add(verzameling.Brugstaat.Max(k => { return ExcelHelper.GetWidth("Calibri", 11f, k.DatacontainerId); }));

            // Deepest level in the source tree; throws if the flat list is empty.
            int maximaleNiveau = bronbestand.DataContainersAlsPlatteLijst.Values.Max(k => k.Niveau);

            List<List<String>> containersGesorteerd = new List<List<String>>();

            // For each distinct container used by a bridge row, collect its display names from
            // root down: walk up via Parent, then reverse.
            foreach (String container in verzameling.Brugstaat.Select(x => x.DatacontainerId).Distinct().ToList())
            {
                List<String> texts = new List<String>();

                DataContainer containerTemp = bronbestand.DataContainersAlsPlatteLijst[container];

                while (containerTemp != null)
                {
                    texts.Add(containerTemp.WeergaveNaam);

                    containerTemp = containerTemp.Parent;
                }
                texts.Reverse();
                containersGesorteerd.Add(texts);       
            }

            // The width list has 5 + teller entries here, so inserting at 5 + teller appends.
            // Going from the deepest level up, each insert pushes the deeper levels right, which
            // leaves level 1 first. With two subsidiaries, level 1 lands at index 7 and level 2 at
            // index 8.
            for (int niveau = maximaleNiveau; niveau > 0; niveau--)
            {
                // Takes the name at position niveau - 1 of every root-first path that is long
                // enough.
                IEnumerable<String> ss = containersGesorteerd.Where(regel => regel.Count >= niveau).Select(regel => regel[niveau - 1]);
                ss = ss.Distinct();

                if (ss != null && ss.Count() != 0)
                {
                    // The "00: " prefix matches the two-digit code and colon that
                    // WriteTreeElements writes before each name.
                    lijstKolomBreedtes.Insert(5 + teller, ss.Max(naam => { return ExcelHelper.GetWidth("Calibri", 11f, "00: " + naam); }));
                }
            }
            //eind kolommen berekenen

            using (SpreadsheetDocument spreadsheetDocument = SpreadsheetDocument.Create(volledigPadRapportage, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart workbookpart = spreadsheetDocument.AddWorkbookPart();
                workbookpart.Workbook = new Workbook();
                Sheets sheets = workbookpart.Workbook.AppendChild<Sheets>(new Sheets());
                WorksheetPart worksheetPart = workbookpart.AddNewPart<WorksheetPart>();
                Sheet sheet = new Sheet() { Id = spreadsheetDocument.WorkbookPart.GetIdOfPart(worksheetPart), SheetId = 1, Name = "BrugstaatKostenplaatsen" };

                sheets.Append(sheet);

                SharedStringTablePart sharedStringTablePart = workbookpart.AddNewPart<SharedStringTablePart>();
                sharedStringTablePart.SharedStringTable = new SharedStringTable();

                // Styles are created before writing, so bedragCellFormatIndex is already set when
                // amount cells are written.
                CreateBronbladStyles(workbookpart);

                OpenXmlWriter writer = OpenXmlWriter.Create(worksheetPart);
                writer.WriteStartElement(new Worksheet());
                // Columns must come before SheetData inside a worksheet; each entry covers exactly
                // one column, number i + 1.
                writer.WriteStartElement(new Columns());

                for (int i = 0; i < lijstKolomBreedtes.Count; i++)
                {
                    writer.WriteElement(new Column() { CustomWidth = true, BestFit = true, Width = DoubleValue.FromDouble(lijstKolomBreedtes[i]), Min = UInt32Value.FromUInt32(Convert.ToUInt32(i + 1)), Max = UInt32Value.FromUInt32(Convert.ToUInt32(i + 1)) });
                }
                writer.WriteEndElement();

                writer.WriteStartElement(new SheetData());// Het werkblad!

                // Lees labels, etc uit:
                statusBericht = Taalmodule.GetInstance().Melding(NaamKlasse, "ExportBron");
                if (String.IsNullOrEmpty(statusBericht))
                    statusBericht = "Aanmaken werkblad bron.";

                // The header row holds only subsidiary names, at positions 3 onward, matching
                // their width entries.
                writer.WriteStartElement(new Row());

                int kolom = 0;

                foreach (Klantrelatie dochter in verzameling.Klantrelatie)
                {
                    kolom++;
                    writer.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, Convert.ToUInt32(1), kolom + 2, dochter.Handelsnaam_Rapportage));
                }
                // Einde groepcodes
                writer.WriteEndElement();

                // One row per bridge line, starting at sheet row 2 below the header.
                for (int regelTeller = 0; regelTeller < verzameling.Brugstaat.Count; regelTeller++)
                {
                    writer.WriteStartElement(new Row());

                    writer.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, Convert.ToUInt32(regelTeller + 2), 0, verzameling.Brugstaat.ElementAt(regelTeller).GrootboekNr));

                    writer.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, Convert.ToUInt32(regelTeller + 2), 1, verzameling.Brugstaat.ElementAt(regelTeller).Omschrijving));

                    kolom = 0;

                    foreach (Klantrelatie dochter in verzameling.Klantrelatie)
                    {
                        kolom++;

                        // Amounts are looked up by Handelsnaam, while the header shows
                        // Handelsnaam_Rapportage; a subsidiary without an entry gets 0 in the
                        // amount format.
                        if (verzameling.Brugstaat.ElementAt(regelTeller).Klantrelaties.ContainsKey(dochter.Handelsnaam))
                        {
                            writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(regelTeller + 2), kolom + 2, verzameling.Brugstaat.ElementAt(regelTeller).Klantrelaties[dochter.Handelsnaam], (UInt32Value)bedragCellFormatIndex));
                        }
                        else
                        {
                            writer.WriteElement(ExcelHelper.CreateCell(Convert.ToUInt32(regelTeller + 2), kolom + 2, 0, (UInt32Value)bedragCellFormatIndex));
                        }
                    }
                    
                    // After the loop, kolom equals the subsidiary count n, so the container id
                    // lands at n + 4, past the second spacer at n + 3.
                    writer.WriteElement(ExcelHelper.CreateCell(sharedStringTablePart, Convert.ToUInt32(regelTeller + 2), kolom + 4, verzameling.Brugstaat.ElementAt(regelTeller).DatacontainerId));

                    // Tree cells go at n + 4 + level, so level 1 sits at n + 5, where the first
                    // level width was inserted.
                    WriteTreeElements(writer, sharedStringTablePart, regelTeller +2, kolom + 4, bronbestand.DataContainersAlsPlatteLijst[verzameling.Brugstaat.ElementAt(regelTeller).DatacontainerId]);

                    writer.WriteEndElement();

                    // Overall progress starts at 0.33 and reaches 0.99 on the last row; with 3
                    // rows it moves through 0.55, 0.77 and 0.99.
                    if (updateProgressStatus != null)
                        updateProgressStatus(this, new ProgressArgs(0.33 + 0.66 * (regelTeller + 1) / verzameling.Brugstaat.Count, null));
                    if (updateItemProgressStatus != null)
                        updateItemProgressStatus(this, new ProgressArgs((double)(regelTeller + 1) / (double)verzameling.Brugstaat.Count, statusBericht));
                }

                // Einde werkblad
                writer.WriteEndElement();
                // Einde workbook
                writer.WriteEndElement();

                writer.Close();

                // Saved after the writer closes, because the string cells add their text to this
                // table while rows are written.
                sharedStringTablePart.SharedStringTable.Save();               
            }

            // Oproepen default applicatie:
            string fileName = System.Configuration.ConfigurationManager.AppSettings["FysiekPadExcelExecutable"] ?? "";
            // A configured executable path takes precedence; otherwise the program associated with
            // the file type is used.
            if (String.IsNullOrEmpty(fileName))
                fileName = Machine.GetInstance().BepaalGeassocieerdeExecutable(volledigPadRapportage);

            if (String.IsNullOrEmpty(fileName))
                throw new ExportException(NaamKlasse, "Genereren_ExcelNietGevonden");

            // The path is quoted so that spaces in it do not split the argument.
            string extraParameters = "\"" + volledigPadRapportage + "\"";
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(fileName, extraParameters);
            try
            {
                Process.Start(psi);
            }
            catch (Exception ex)
            {
                // Start failures are rewrapped under the message id of the report-opening form.
                throw new ExportException("FrmOpenenRapportage", "OpenenRapport", ex);
            }
        }

        private void WriteTreeElements(OpenXmlWriter writer, SharedStringTablePart sstp, int regel, int kolom, DataContainer dataContainer)
        {
            // Recursing to the root first writes the root's cell first and each descendant's cell
            // after it within the same row.
            if (dataContainer.Parent != null)
            {
                WriteTreeElements(writer, sstp, regel, kolom, dataContainer.Parent);
            }
            // The label is the last dot-separated part of the id, padded to two digits, plus the
            // display name; an id ending in ".3" gives "03: " followed by the name.
            writer.WriteElement(ExcelHelper.CreateCell(sstp, Convert.ToUInt32(regel), kolom + dataContainer.Niveau, dataContainer.Id.Split('.').Last().PadLeft(2, '0') + ": " + dataContainer.WeergaveNaam));
        }

        /// <summary>
        /// Set by CreateBronbladStyles; the cell format index applied to amount cells.
        /// </summary>
        private UInt32Value bedragCellFormatIndex;
        private UInt32Value datumHeaderFormatIndex;

        private void CreateBronbladStyles(WorkbookPart wbpart)
        {
            // bronblad creeëren:
            WorkbookStylesPart stylepart = wbpart.AddNewPart<WorkbookStylesPart>();
            Stylesheet stylesheet = new Stylesheet();

            // Het eerste element is de lettertypen. Deze worden in eerste instantie gedefinieerd
            Font font0 = new Font();
            Font font1 = new Font();
            Bold bold1 = new Bold();
            font1.Append(bold1);

            Fonts fonts = new Fonts(font0, font1);
            
            Fill fill0 = new Fill();

            Fills fills = new Fills(fill0);

            Border border0 = new Border();

            Borders borders = new Borders(border0);

            // The first format centres text with the plain font. The second also centres and
            // applies built-in number format 2, which shows two decimals.
            CellFormats cellFormats = new CellFormats(
                new CellFormat(new OpenXmlElement[] {
                new Alignment() {
                    Horizontal = HorizontalAlignmentValues.Center,
                    Vertical = VerticalAlignmentValues.Center
                }
            }) { FontId = 0 },
            new CellFormat(new OpenXmlElement[] {
                new Alignment() {
                    Horizontal = HorizontalAlignmentValues.Center,
                    Vertical = VerticalAlignmentValues.Center
                }
            }) { NumberFormatId = 2, ApplyNumberFormat = true }); // Bedrag

            stylesheet.Append(fonts);
            stylesheet.Append(fills);
            stylesheet.Append(borders);
            stylesheet.Append(cellFormats);

            // The Count attribute is set from the actual number of formats so that it matches the
            // children.
            stylesheet.CellFormats.Count = Convert.ToUInt32(stylesheet.CellFormats.ChildElements.Count);

            // With two formats the count is 2, so amounts use index 1 and the other index is 0,
            // the plain centred format.
            bedragCellFormatIndex = (UInt32Value)((uint)stylesheet.CellFormats.Count - 1);
            datumHeaderFormatIndex = (UInt32Value)((uint)stylesheet.CellFormats.Count - 2);

            stylepart.Stylesheet = stylesheet;
            stylepart.Stylesheet.Save();
        }

        private decimal BerekenTotaalBedragJournaliseringDebet(ValbeVel.DataContainer dataContainer)
        {
            // Total debit of a container and all its sub-containers, summed recursively
            // depth-first.
            decimal totaal = dataContainer.BedragJournaliseringDebet;

            foreach (KeyValueComb<String, DataContainer> data in dataContainer.SubContainers)
            {
                totaal = totaal + BerekenTotaalBedragJournaliseringDebet(data.Value);
            }
            return totaal;
        }

        private decimal BerekenTotaalBedragJournaliseringCredit(ValbeVel.DataContainer dataContainer)
        {
            // Same recursive sum as the debit version, over the credit amounts.
            decimal totaal = dataContainer.BedragJournaliseringCredit;

            foreach (KeyValueComb<String, DataContainer> data in dataContainer.SubContainers)
            {
                totaal = totaal + BerekenTotaalBedragJournaliseringCredit(data.Value);
            }
            return totaal;
        }
    }
}
