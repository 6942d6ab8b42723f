using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Data;
using System.Globalization;
using DocumentFormat.OpenXml.Packaging;
using System.IO;

namespace ObriZa.ExcelHelpers
{
    /// <summary>
    /// Helper voor Excel gebruikmakend van de default library i.v.d. File-formaat
    /// </summary>
    public static class ExcelHelper
    {

        // Toegevoegd zodat de layout niveau per regelsoort kan worden bepaald
        public static ExcelStyle GetTextExcelStyle(int IndentLevel)
        {
            // Levels 1 and anything outside 2 to 5, including 0 and negative values, fall back to
            // the level 1 text style.
            ExcelStyle retval = ExcelStyle.Niveau1CellFormat;

            switch (IndentLevel)
            {
                case 2:
                    retval = ExcelStyle.Niveau2CellFormat;
                    break;
                case 3:
                    retval = ExcelStyle.Niveau3CellFormat;
                    break;
                case 4:
                    retval = ExcelStyle.Niveau4CellFormat;
                    break;
                case 5:
                    retval = ExcelStyle.Niveau5CellFormat;
                    break;
            }
            return retval;
        }

        public static ExcelStyle GetDecimalExcelStyle(int IndentLevel)
        {
            // Levels outside 2 to 5 fall back to the level 1 amount style, mirroring the text
            // style mapping.
            ExcelStyle retval = ExcelStyle.Niveau1BedragCellFormat;

            switch (IndentLevel)
            {
                case 2:
                    retval = ExcelStyle.Niveau2BedragCellFormat;
                    break;
                case 3:
                    retval = ExcelStyle.Niveau3BedragCellFormat;
                    break;
                case 4:
                    retval = ExcelStyle.Niveau4BedragCellFormat;
                    break;
                case 5:
                    retval = ExcelStyle.Niveau5BedragCellFormat;
                    break;
            }
            return retval;
        }

        private static UInt32Value GetStyle(SpreadsheetDocument rapport, Sheet styleSheet, String styleCell)
        {
            WorksheetPart stylePart = rapport.WorkbookPart.GetPartById(styleSheet.Id) as WorksheetPart;
            if (stylePart == null)
            {
                throw new Exception("stylesheetpart niet gevonden");
            }
            // Looks up the style of a template cell by its reference, e.g. "B3", so formatting can
            // be copied from an existing sheet.
            var cel = stylePart.Worksheet.Descendants<Cell>().FirstOrDefault(c => c.CellReference == styleCell);
            // FirstOrDefault returns null when the reference is absent, so this line then throws a
            // NullReferenceException rather than returning no style.
            return cel.StyleIndex;
        }

        /// <summary>
        /// Creates a cell
        /// </summary>
        /// <param name="shareStringPart">Names in an Excel must be referenced indirect using a referenceTable</param>
        /// <param name="r">Row index of the cell</param>
        /// <param name="c">Column index of the cell, starting at 0</param>
        /// <param name="s_Value">The value for this cell</param>
        /// <param name="s">Styling index</param>
        /// <returns>Returns the created cell</returns>
        public static Cell CreateCell(SharedStringTablePart shareStringPart, uint r, long c, String s_Value, UInt32Value s = null)
        {
            SharedStringTablePart stringTable = shareStringPart;
            uint regel = r;
            long kolom = c;
            String waarde = s_Value;
            UInt32Value styleIndex = s;

            int index = 0;
            if (stringTable == null)
            {
                throw new ArgumentNullException("stringTable");
            }
            // Reuses an existing shared string with identical text, so repeated values share one
            // table entry and one index.
            var item = stringTable.SharedStringTable.Elements<SharedStringItem>().FirstOrDefault(ssi => ssi.Text != null && ssi.Text.Text == waarde);
            if (item == null)
            {
                // The new item's index equals the child count before appending, e.g. 4 existing
                // items give index 4.
                index = stringTable.SharedStringTable.ChildElements.Count; //count begint bij 0 dus eerst count dan toevoegen
                stringTable.SharedStringTable.AppendChild(new SharedStringItem(new Text(waarde)));
                // Keeps the table's Count attribute in step with the number of items after each
                // append.
                stringTable.SharedStringTable.Count = Convert.ToUInt32(stringTable.SharedStringTable.ChildElements.Count);
            }
            else
            {
                // For an existing item, its zero-based position is the number of siblings before
                // it.
                index = item.ElementsBefore().Count();
            }

            // The cell stores only the shared string index as text, with DataType SharedString
            // telling readers to resolve it.
            return CreateCellBase(regel, kolom, index.ToString(), styleIndex, CellValues.SharedString);
        }

        /// <summary>
        /// Creates a Cell with an integer value
        /// </summary>
        /// <param name="regel">Row index of the cell</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="waarde">The value for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        /// <returns>Returns the created cell</returns>
        public static Cell CreateCell(uint regel, long kolom, int waarde, UInt32Value styleIndex = null)
        {
            return CreateCellBase(regel, kolom, waarde.ToString(), styleIndex);
        }

        /// <summary>
        /// Creates a cell with a decimal behind the dot
        /// </summary>
        /// <param name="r">Row index of the cell</param>
        /// <param name="c">Column index of the cell, starting at 0</param>
        /// <param name="d_Value">The value for this cell</param>
        /// <param name="s">Styling index</param>
        /// <returns>Returns the created cell</returns>
        public static Cell CreateCell(uint r, long c, Decimal d_Value, UInt32Value s = null)
        {
            // Invariant culture always writes a dot as decimal separator, as the file format
            // requires, e.g. 12.5 rather than 12,5.
            return CreateCellBase(r, c, d_Value.ToString(CultureInfo.InvariantCulture), s);
        }

        /// <summary>
        /// Creates a cell with a date
        /// </summary>
        /// <param name="regel">Row index of the cell</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="datum">The value for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        /// <returns>Returns the created cell</returns>
        public static Cell CreateCell(uint regel, long kolom, DateTime datum, UInt32Value styleIndex = null) //aparte functie voor datums
        {
            // Dates are stored as OLE Automation serial numbers, e.g. 1 January 2000 becomes
            // 36526; only a date style makes them display as dates.
            return CreateCellBase(regel, kolom, datum.ToOADate().ToString(CultureInfo.GetCultureInfo("en-US")), styleIndex);
        }

    

        /// <summary>
        /// Create a cell with a formule
        /// </summary>
        /// <param name="regel">Row index of the cell</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="formule">The formula for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        /// <returns>Returns the created cell</returns>
        public static Cell CreateFormulaCell(uint regel, long kolom, string formule, UInt32Value styleIndex = null)
        {
            string cellReference = OXMLHelper.IndexToCellReference(kolom, regel);
            // CalculateCell asks the application to recalculate the formula; no cached value is
            // written.
            Cell cell = new Cell()
            {
                CellFormula = new CellFormula(formule)
                {
                    CalculateCell = true
                },
                CellReference = cellReference,
                StyleIndex = styleIndex
            };
            return cell;
        }

        private static Cell CreateCellBase(uint rowIndex, long cellIndex, String waarde, UInt32Value styleIndex = null, EnumValue<CellValues> datatype = null)
        {
            // The callers count columns from 0 (column A), the reference from 1.
            string cellReference = OXMLHelper.IndexToCellReference(cellIndex + 1, rowIndex);
            // A null datatype leaves the type attribute off, which readers treat as a number.
            Cell returnCell = new Cell() { CellReference = cellReference, StyleIndex = styleIndex, DataType = datatype };
            returnCell.Append(new CellValue() { Text = waarde });
            return returnCell;
        }

        /// <summary>
        /// Set a cell value in an existing (excel)row
        /// </summary>
        /// <param name="wbPart">Workbook reference</param>
        /// <param name="regel">Existing row</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="waarde">The value for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        public static void SetCelValue(WorkbookPart wbPart, Row regel, long kolom, String waarde, UInt32Value styleIndex = null)
        {
            long index = 0;

            // When the workbook has no shared string part, an empty one is created first.
            var stringTablePart = wbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault(); //index = reference to string item
            if (stringTablePart == null)
            {
                stringTablePart = wbPart.AddNewPart<SharedStringTablePart>();
                stringTablePart.SharedStringTable = new SharedStringTable();
            }
            if (stringTablePart != null)
            {
                var item = stringTablePart.SharedStringTable.Elements<SharedStringItem>().FirstOrDefault(ssi => ssi.Text != null && ssi.Text.Text == waarde);
                if (item == null)
                {
                    // Index is taken before appending, so it is the zero-based position of the new
                    // item.
                    index = stringTablePart.SharedStringTable.Elements().Count();
                    stringTablePart.SharedStringTable.AppendChild(new SharedStringItem(new Text(waarde)));
                }
                else
                {
                    index = item.ElementsBefore().Count();//element wordt toegevoegd aan de gevonden index ipv de doorgegeven.
                }
                // Saves the table at once so the new index is persisted together with the cell
                // that refers to it.
                stringTablePart.SharedStringTable.Save();
            }

            SetCelValueBase(wbPart, regel, kolom, index.ToString(), styleIndex, CellValues.SharedString);
        }

        /// <summary>
        /// Set a cell integer with an existing (excel) row
        /// </summary>
        /// <param name="wbPart">Workbook reference</param>
        /// <param name="regel">Existing row</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="waarde">The value for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        public static void SetCelValue(WorkbookPart wbPart, Row regel, long kolom, int waarde, UInt32Value styleIndex = null)
        {
            SetCelValueBase(wbPart, regel, kolom, waarde.ToString(), styleIndex, null);
        }


        /// <summary>
        /// Set a cell DateTime with an existing (excel) row
        /// </summary>
        /// <param name="wbPart">Workbook reference</param>
        /// <param name="regel">Existing row</param>
        /// <param name="kolom">Column index of the cell</param>
        /// <param name="datum">The value for this cell</param>
        /// <param name="styleIndex">Styling index</param>
        public static void SetCelValue(WorkbookPart wbPart, Row regel, long kolom, DateTime datum, UInt32Value styleIndex = null) //aparte functie voor datums
        {
            SetCelValueBase(wbPart, regel, kolom, datum.ToOADate().ToString(CultureInfo.GetCultureInfo("en-US")), styleIndex, null);

        }

        private static void SetCelValueBase(WorkbookPart wbPart, Row regel, long kolom, String waarde, UInt32Value styleIndex, EnumValue<CellValues> datatype)
        {
            String cellReference = OXMLHelper.IndexToCellReference(kolom, (uint)regel.RowIndex);
            CellValue value = null;
            // Cells are matched by their full reference, e.g. "C7", within this row.
            Cell cell = regel.Elements<Cell>().FirstOrDefault(c => c.CellReference == cellReference);
            if (cell == null)
            {
                cell = new Cell() { CellReference = cellReference };
                value = new CellValue();
                cell.Append(value);

                Cell refCell = null;
                // Walks left from the target column to find the nearest existing cell, so the new
                // cell is inserted in column order.
                long iterator = kolom;
                while (iterator >= 0 && refCell == null)
                {
                    // At iterator 0 the letter calculation receives -1, a value outside its
                    // expected range.
                    string cellReferenceBefore = OXMLHelper.IndexToCellReference(iterator, (uint)regel.RowIndex);
                    refCell = regel.Elements<Cell>().FirstOrDefault(c => c.CellReference == cellReferenceBefore);
                    iterator--;
                }
                if (refCell == null)
                {
                    // Without a cell to its left, the new cell becomes the row's first child.
                    regel.InsertAt(cell, 0);
                }
                else
                {
                    regel.InsertAfter(cell, refCell);
                }
            }
            else
            {
                // An existing cell gets a fresh value element, replacing any previous value.
                value = new CellValue();
                cell.CellValue = value;
            }
            // Without an explicit style the cell takes the row's style, or none.
            cell.StyleIndex = styleIndex ?? regel.StyleIndex ?? null;
            // Setting the datatype to null clears a previous SharedString type, so numbers are not
            // read as string indexes.
            cell.DataType = datatype;
            value.Text = waarde;
        }


        /// <summary>
        /// Delete a work sheet
        /// </summary>
        /// <param name="sheetToDelete">The work sheet which must be deleted</param>
        /// <param name="wbPart">The workbook reference</param>
        public static void DeleteWorkSheet(string sheetToDelete, WorkbookPart wbPart)
        {
            //!!! deze code is mogelijk niet volledig en getest op verwijderen van  vba code, controls
            // https://social.msdn.microsoft.com/Forums/en-US/ffe4e3ff-4ee8-44b9-85c2-a57cca0b2655/the-deletion-of-worksheets-from-a-excel-document-using-openxml-20?forum=oxmlsdk
            // 1. delete pivot tables of worksheet
            IEnumerable<PivotTableCacheDefinitionPart> pivotTableCacheDefinitionParts = wbPart.PivotTableCacheDefinitionParts;
            // Matching parts are collected first and deleted afterwards, so the part collection is
            // not changed while it is enumerated.
            Dictionary<PivotTableCacheDefinitionPart, string> pvtDPartIdDictionary = new Dictionary<PivotTableCacheDefinitionPart, string>();
            foreach (PivotTableCacheDefinitionPart pvtdpart in pivotTableCacheDefinitionParts)
            {
                PivotCacheDefinition pvtDefinition = pvtdpart.PivotCacheDefinition;
                // Selects cache definitions whose worksheet source names the sheet being deleted.
                IEnumerable<CacheSource> cacheSources = pvtDefinition.Descendants<CacheSource>().Where(s => s.WorksheetSource.Sheet == sheetToDelete);
                if (cacheSources.Count() > 0)
                {
                    pvtDPartIdDictionary.Add(pvtdpart, pvtdpart.ToString());
                }
            }
            foreach (KeyValuePair<PivotTableCacheDefinitionPart, string> pair in pvtDPartIdDictionary)
            {
                wbPart.DeletePart(pair.Key);
            }

            // 2. delete reference sheet
            var Sheetid = "";
            // Sheet names are matched exactly; an unknown name makes sheet null and the next line
            // throws.
            var sheet = wbPart.Workbook.Descendants<Sheet>().Where(s => s.Name == sheetToDelete).FirstOrDefault();

            // The numeric sheet id is kept before removal because calculation chain entries refer
            // to sheets by this id.
            Sheetid = sheet.SheetId;

            WorksheetPart sheetPart = (WorksheetPart)wbPart.GetPartById(sheet.Id);
            // The workbook reference is removed before the part so the workbook never points to a
            // deleted part.
            sheet.Remove(); // remove sheet reference
            wbPart.DeletePart(sheetPart); // remove worksheet parts

            // 4. delete defined name
            // 4.1 get workbook part
            DefinedNames definedNames = wbPart.Workbook.Descendants<DefinedNames>().FirstOrDefault();
            if (definedNames != null)
            {
                List<DefinedName> definedNamesToDelete = new List<DefinedName>();
                foreach (DefinedName definedName in definedNames)
                {
                    // Names are matched by text containing "Name!", so a name referring to another
                    // sheet whose name ends with the same text also matches.
                    if (definedName.Text.Contains(sheetToDelete + "!")) definedNamesToDelete.Add(definedName);
                }
                foreach (DefinedName dfn in definedNamesToDelete)
                {
                    dfn.Remove();
                }
            }

            // 5. delete calcchain level
            // 5.1 get calculation part reference of target sheet if exist
            CalculationChainPart calculationChainPart = wbPart.CalculationChainPart;
            if (calculationChainPart != null)
            {
                IEnumerable<CalculationCell> calculationCellsToDelete = calculationChainPart.CalculationChain.Descendants<CalculationCell>().Where(c => c.SheetId == Sheetid);
                // Entries are copied to a list before removal, because removing while enumerating
                // the query would break it.
                List<CalculationCell> calclst = new List<CalculationCell>();
                //6.1.5. delete calculation chain objects in the target calculation chain part
                foreach (CalculationCell ccell in calculationCellsToDelete)
                {
                    calclst.Add(ccell);
                }
                foreach (CalculationCell c in calclst)
                {
                    c.Remove();
                }
                // An empty calculation chain makes the file fail to open, so the part is deleted
                // instead of kept empty.
                if (calculationChainPart.CalculationChain.Count() == 0) //empty calculationChain crashed the file .. so removed
                {
                    wbPart.DeletePart(calculationChainPart);
                }
            }

            wbPart.Workbook.Save();
        }

        /// <summary>
        /// The column width, in Excel's character units, that shows the text in the given font.
        /// </summary>
        public static double GetWidth(string font, float fontSize, string text)
        {
            using (var bitmap = new System.Drawing.Bitmap(1, 1))
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            using (var lettertype = new System.Drawing.Font(font, fontSize))
            {
                // Excel counts in widths of the digit 0 plus 5 pixels of padding, in 1/256 steps.
                double cijferbreedte = graphics.MeasureString("0", lettertype).Width;
                double tekstbreedte = graphics.MeasureString(text ?? "", lettertype).Width;
                return Math.Truncate((tekstbreedte + 5) / cijferbreedte * 256) / 256;
            }
        }

        /// <summary>
        /// Converts an old .xls workbook to a macro-enabled .xlsm; false when no converted file was made.
        /// </summary>
        public static bool ConvertXlsToXlsm(string xlsPad, string xlsmPad)
        {
            return ConverterenMetLibreOffice(xlsPad, "xlsm:\"Calc MS Excel 2007 VBA XML\"", xlsmPad);
        }

        /// <summary>
        /// Saves the workbook as a PDF document; false when no PDF was made.
        /// </summary>
        public static bool ConvertToPdf(string werkboekPad, string pdfPad)
        {
            return ConverterenMetLibreOffice(werkboekPad, "pdf", pdfPad);
        }

        /// <summary>
        /// Excel is not here: LibreOffice converts the file headless (app setting FysiekPadLibreOffice,
        /// else soffice on the path) into an empty folder, from where the result is moved to doelPad.
        /// </summary>
        private static bool ConverterenMetLibreOffice(string bronPad, string doelFormaat, string doelPad)
        {
            string map = Path.Combine(Path.GetTempPath(), "lanlerix_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(map);
            try
            {
                string soffice = System.Configuration.ConfigurationManager.AppSettings["FysiekPadLibreOffice"];
                var startInfo = new System.Diagnostics.ProcessStartInfo(string.IsNullOrEmpty(soffice) ? "soffice" : soffice,
                    string.Format("-env:UserInstallation=\"{0}\" --headless --convert-to {1} --outdir \"{2}\" \"{3}\"", new Uri(Path.Combine(map, "profiel")).AbsoluteUri, doelFormaat, map, bronPad))
                { UseShellExecute = false, CreateNoWindow = true, RedirectStandardOutput = true, RedirectStandardError = true };
                // A first start on a new profile may end without converting (it asks for a restart), so a second try is made.
                string resultaat = null;
                for (int poging = 0; poging < 2 && resultaat == null; poging++)
                {
                    using (var proces = System.Diagnostics.Process.Start(startInfo))
                    {
                        proces.StandardOutput.ReadToEnd();
                        proces.StandardError.ReadToEnd();
                        if (!proces.WaitForExit(300000)) { proces.Kill(); return false; }
                    }
                    resultaat = Directory.GetFiles(map).FirstOrDefault();
                }
                if (resultaat == null) return false;
                if (File.Exists(doelPad)) File.Delete(doelPad);
                File.Move(resultaat, doelPad);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                try { Directory.Delete(map, true); } catch (Exception) { }
            }
        }

        private static void ReleaseObject(object obj)
        {
            try
            {
                int count = 0; // herhalen totdat het resultaat 0 is
                // ReleaseComObject returns the remaining reference count; it is called until 0 so
                // the COM object is fully released.
                do
                {
                    count = System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                } while (count > 0);
            }
            finally
            {
                obj = null;
                // Forces a collection so the released COM wrapper is finalized at once.
                GC.Collect();
            }
        }

        /// <summary>
        /// Reads an excel file into sheets, rows and cells.
        /// </summary>
        /// <param name="stream">The excel file which must be processed</param>
        /// <returns>Returns the processed excel file</returns>
        public static ExcelDataImport ReadExcelFile(Stream stream)
        {
            var retval = new ExcelDataImport();
            try
            {
                // The stream is opened read-only; the document is disposed when reading ends.
                using (SpreadsheetDocument document = SpreadsheetDocument.Open(stream, false))
                {
                    //Get a reference to the workbook
                    WorkbookPart wbPart = document.WorkbookPart;
                    //First Iteration, get all Sheets
                    foreach (Sheet sheet in wbPart.Workbook.Descendants<Sheet>())
                    {
                        //Sheet object contains an Id referencing to its data file.
                        OpenXmlPart part = wbPart.GetPartById(sheet.Id);
                        ExcelSheet newSheet = new ExcelSheet(sheet.Name);
                        retval.Sheets.Add(newSheet);
                        //Read the sheet data and add to the dataset for further processing 
                        OpenXmlReader reader = OpenXmlReader.Create(part);
                        while (reader.Read())
                        {
                            if (reader.ElementType == typeof(Row))
                            {
                                ExcelSheetRow newRegel = new ExcelSheetRow();
                                newSheet.Rows.Add(newRegel);
                                // Moves into the row's children; each child is visited through
                                // ReadNextSibling.
                                reader.ReadFirstChild();
                                do
                                {
                                    if (reader.ElementType == typeof(Cell))
                                    {
                                        Cell excelGeladenCell = (Cell)reader.LoadCurrentElement();
                                        String waarde = String.Empty;
                                        if (excelGeladenCell.DataType != null && excelGeladenCell.DataType == CellValues.SharedString)
                                        {
                                            // Shared string cells hold a zero-based index into the
                                            // table, resolved here to the actual text.
                                            SharedStringItem item = wbPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(Int32.Parse(excelGeladenCell.CellValue.InnerText));
                                            waarde = item.Text != null ? item.Text.Text : String.Concat(item.Elements<Run>().Select(r => r.Text != null ? r.Text.Text : ""));
                                        }
                                        else if (excelGeladenCell.DataType != null && excelGeladenCell.DataType == CellValues.InlineString && excelGeladenCell.InlineString != null)
                                        {
                                            InlineString inline = excelGeladenCell.InlineString;
                                            waarde = inline.Text != null ? inline.Text.Text : String.Concat(inline.Elements<Run>().Select(r => r.Text != null ? r.Text.Text : ""));
                                        }
                                        else
                                        {
                                            // Cells without a value element, such as styled empty
                                            // cells, yield an empty string.
                                            waarde = excelGeladenCell.CellValue == null ? "" : excelGeladenCell.CellValue.InnerText;
                                        }
                                        ExcelSheetCell newCell = new ExcelSheetCell()
                                        {
                                            ColumnName = OXMLHelper.GetExcelColumnLetters(excelGeladenCell.CellReference),
                                            Value = waarde
                                        };
                                        newRegel.Cells.Add(newCell);
                                    }
                                } while (reader.ReadNextSibling()); // Skip to the next Cell
                            }
                        }
                    }
                }
            }
            catch (Exception inner)
            {
                // Every read failure is turned into one generic error key and the inner exception
                // is not passed on.
                throw new Exception("ErrorReadingExcelFile");
            }
            // The import requires at least one sheet and rows in the first sheet; other sheets may
            // be empty.
            if (retval.Sheets.Count == 0) { throw new Exception("NoDataExcelFile"); }
            if (retval.Sheets.First().Rows.Count == 0) { throw new Exception("NoDataExcelFile"); }
            return retval;
        }

        /// <summary>
        /// Searches for a decimal in a row. It will search from the beginning.
        /// </summary>
        /// <param name="row">The row which must be iterated for searching</param>
        /// <param name="columnNumber">The number of the cell where the decimal begins. Starts at 1</param>
        /// <returns>Returns the first found decimal from the cell beginning. Else null</returns>
        public static decimal? GetCelDecimal(ExcelSheetRow row, int columnNumber, int decimals = 2)
        {
            decimal retVal = 0;
            var waarde = GetCelString(row, columnNumber); // Expect the correct Column number (start at 1)

            // Parses with a dot as decimal separator; NumberStyles.Any also accepts currency
            // symbols, thousands separators and parentheses.
            if (!decimal.TryParse(waarde, NumberStyles.Any, new CultureInfo("en-US"), out retVal))
            {
                return null;
            }
            // Rounds to the given number of decimals, default 2, e.g. 12.345 becomes 12.34 with
            // banker's rounding.
            retVal = Math.Round(retVal, decimals);
            return retVal;
        }

        /// <summary>
        /// Searches for a text value in a row. It will search from the beginning.
        /// </summary>
        /// <param name="row">The row which must be iterated for searching</param>
        /// <param name="columnNumber">The number of the cell where the value is located. Starts at 1</param>
        /// <returns>Returns the first found text from the cell beginning. Else an empty string</returns>
        public static string GetCelString(ExcelSheetRow row, int columnNumber)
        {
            if (row.Cells.Count == 0)
            {
                return "";
            }
            // Column number 1 becomes index 0, which is letter "A".
            var columnName = OXMLHelper.GetExcelKolomLetter(columnNumber - 1);
            // Matched by letters, so cells absent from the sparse row give an empty string, not a
            // shift.
            var cell = row.Cells.FirstOrDefault(x => x.ColumnName == columnName);
            if (cell != null)
            {
                return cell.Value;
            }
            return "";
        }

        private static string[] numbers = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
    }
}
