// Replacement for Microsoft.Office.Interop.Excel: Excel is a COM host program that does not exist here.
// Only the types and members that MireRen calls. A workbook is read into memory when it is opened:
// xls/xlsx/xlsb/csv through ExcelDataReader, HTML tables through HtmlAgilityPack and SpreadsheetML 2003
// through System.Xml, as Excel opens those files. SaveAs writes tab or comma separated text (Windows-1252)
// of the first sheet, or every sheet as an Open XML workbook through DocumentFormat.OpenXml.
// Cells hold raw values, so text output shows numbers as .NET prints them, not in Excel's display format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using ExcelDataReader;
using HtmlAgilityPack;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat
    {
        xlCSV = 6, xlExcel12 = 50, xlOpenXMLWorkbook = 51, xlWorkbookDefault = 51, xlCurrentPlatformText = -4158, xlWorkbookNormal = -4143
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1, xlExclusive = 3
    }

    public class Application : _Application
    {
    }

    public class _Application
    {
        /// <summary>
        /// These three properties only hold their value: no window is shown and nothing prompts,
        /// whatever they are set to.
        /// </summary>
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
        public bool DisplayAlerts { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            // Excel's Quit closes the application; here it only calls Workbooks.Close, which does
            // nothing.
            Workbooks.Close();
        }
    }

    public class Workbooks
    {
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null, object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            // Every argument but Filename is ignored, so Password, Delimiter, Format and ReadOnly
            // have no effect here, unlike in Excel.
            return new Workbook(Filename);
        }

        /// <summary>Nothing stays open: a workbook is read whole when it is opened, and unsaved changes are dropped as with DisplayAlerts off.</summary>
        public void Close()
        {
        }
    }

    public class Workbook : _Workbook
    {
        internal Workbook(string pad) : base(pad)
        {
        }
    }

    public class _Workbook
    {
        private string pad;
        private XlFileFormat formaat = XlFileFormat.xlWorkbookDefault;

        public Sheets Worksheets { get; } = new Sheets();

        internal _Workbook(string pad)
        {
            this.pad = pad;
            byte[] kop = new byte[4];
            using (FileStream fs = File.OpenRead(pad))
            {
                fs.Read(kop, 0, 4);
            }
            // OLE (xls, old xlsb), zip (xlsx, xlsb) and raw BIFF2-5 files are binary; anything else is text.
            string tekst = kop[0] == 0xD0 && kop[1] == 0xCF || kop[0] == 'P' && kop[1] == 'K' || kop[0] == 0x09 ? null : File.ReadAllText(pad, Encoding.GetEncoding(1252));
            if (tekst != null && tekst.Contains("urn:schemas-microsoft-com:office:spreadsheet"))
            {
                LeesSpreadsheetMl();
            }
            else if (tekst != null && tekst.IndexOf("<table", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                LeesHtml();
            }
            else
            {
                using (FileStream fs = new FileStream(pad, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (IExcelDataReader lezer = tekst == null ? ExcelReaderFactory.CreateReader(fs) : ExcelReaderFactory.CreateCsvReader(fs, new ExcelReaderConfiguration { FallbackEncoding = Encoding.GetEncoding(1252) }))
                {
                    do
                    {
                        Worksheet blad = NieuwBlad(string.IsNullOrEmpty(lezer.Name) ? Path.GetFileNameWithoutExtension(pad) : lezer.Name);
                        for (int rij = 1; lezer.Read(); rij++)
                        {
                            for (int kol = 0; kol < lezer.FieldCount; kol++)
                            {
                                blad.Zet(rij, kol + 1, lezer.GetValue(kol));
                            }
                        }
                    }
                    while (lezer.NextResult());
                }
            }
        }

        private Worksheet NieuwBlad(string naam)
        {
            Worksheet blad = new Worksheet { Name = naam };
            Worksheets.lijst.Add(blad);
            return blad;
        }

        /// <summary>Excel opens an HTML file as one sheet holding its table rows; cell text is read as typed input.</summary>
        private void LeesHtml()
        {
            HtmlDocument document = new HtmlDocument();
            document.Load(pad, Encoding.GetEncoding(1252), true);
            Worksheet blad = NieuwBlad(Path.GetFileNameWithoutExtension(pad));
            int rij = 0;
            foreach (HtmlNode tr in document.DocumentNode.SelectNodes("//tr") ?? Enumerable.Empty<HtmlNode>())
            {
                int kol = 1;
                rij++;
                foreach (HtmlNode td in tr.ChildNodes.Where(n => n.Name == "td" || n.Name == "th"))
                {
                    blad.Zet(rij, kol, Range.Invoer(HtmlEntity.DeEntitize(td.InnerText).Trim()));
                    kol += td.GetAttributeValue("colspan", 1);
                }
            }
        }

        private void LeesSpreadsheetMl()
        {
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            foreach (XElement werkblad in XDocument.Load(pad).Root.Elements(ss + "Worksheet"))
            {
                Worksheet blad = NieuwBlad((string)werkblad.Attribute(ss + "Name"));
                int rij = 0;
                foreach (XElement row in werkblad.Elements(ss + "Table").Elements(ss + "Row"))
                {
                    rij = (int?)row.Attribute(ss + "Index") ?? rij + 1;
                    int kol = 0;
                    foreach (XElement cel in row.Elements(ss + "Cell"))
                    {
                        kol = (int?)cel.Attribute(ss + "Index") ?? kol + 1;
                        XElement data = cel.Element(ss + "Data");
                        string soort = data == null ? null : (string)data.Attribute(ss + "Type");
                        if (data != null)
                        {
                            blad.Zet(rij, kol, soort == "Number" ? double.Parse(data.Value, CultureInfo.InvariantCulture)
                                : soort == "DateTime" ? DateTime.Parse(data.Value, CultureInfo.InvariantCulture)
                                : soort == "Boolean" ? data.Value == "1" : (object)data.Value);
                        }
                        kol += (int?)cel.Attribute(ss + "MergeAcross") ?? 0;
                    }
                }
            }
        }

        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            // Only Filename and FileFormat are used; Password, AccessMode, TextCodepage, Local and
            // the other arguments are ignored here, whereas Excel applies them.
            pad = (string)Filename;
            if (FileFormat is XlFileFormat)
            {
                formaat = (XlFileFormat)FileFormat;
            }
            Save();
        }

        /// <summary>Text formats hold the first sheet only; every other format is written as an Open XML workbook.</summary>
        public void Save()
        {
            if (formaat == XlFileFormat.xlCurrentPlatformText || formaat == XlFileFormat.xlCSV)
            {
                char scheider = formaat == XlFileFormat.xlCSV ? ',' : '\t';
                // Excel writes the active sheet to a text format; this stub keeps no active sheet
                // and always takes the first one.
                Worksheet blad = Worksheets[1];
                int kolommen = blad.rijen.Count == 0 ? 0 : blad.rijen.Max(r => r.Count);
                StringBuilder inhoud = new StringBuilder();
                foreach (List<object> rij in blad.rijen)
                {
                    inhoud.Append(string.Join(scheider.ToString(), Enumerable.Range(0, kolommen).Select(k => Veld(k < rij.Count ? rij[k] : null, scheider)))).Append("\r\n");
                }
                File.WriteAllText(pad, inhoud.ToString(), Encoding.GetEncoding(1252));
                return;
            }
            // xlWorkbookNormal and xlExcel12 also get an Open XML package here, whereas Excel
            // writes the binary xls and xlsb formats for them.
            using (SpreadsheetDocument document = SpreadsheetDocument.Create(pad, DocumentFormat.OpenXml.SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart werkmapdeel = document.AddWorkbookPart();
                werkmapdeel.Workbook = new X.Workbook(new X.Sheets());
                uint nummer = 1;
                foreach (Worksheet blad in Worksheets)
                {
                    X.SheetData gegevens = new X.SheetData();
                    for (int r = 0; r < blad.rijen.Count; r++)
                    {
                        X.Row rij = new X.Row { RowIndex = (uint)r + 1 };
                        for (int k = 0; k < blad.rijen[r].Count; k++)
                        {
                            if (blad.rijen[r][k] != null)
                            {
                                rij.Append(Cel(Range.Kolomletters(k + 1) + (r + 1), blad.rijen[r][k]));
                            }
                        }
                        gegevens.Append(rij);
                    }
                    WorksheetPart bladdeel = werkmapdeel.AddNewPart<WorksheetPart>();
                    bladdeel.Worksheet = new X.Worksheet(gegevens);
                    werkmapdeel.Workbook.Sheets.Append(new X.Sheet { Id = werkmapdeel.GetIdOfPart(bladdeel), SheetId = nummer++, Name = blad.Name });
                }
            }
        }

        private static X.Cell Cel(string adres, object waarde)
        {
            if (waarde is bool)
            {
                return new X.Cell { CellReference = adres, DataType = X.CellValues.Boolean, CellValue = new X.CellValue((bool)waarde ? "1" : "0") };
            }
            if (waarde is DateTime)
            {
                // The date becomes a plain serial number with no number format, so it opens as a
                // number; Excel would keep the cell's date format.
                waarde = ((DateTime)waarde).ToOADate();
            }
            if (waarde is double || waarde is int || waarde is decimal)
            {
                return new X.Cell { CellReference = adres, CellValue = new X.CellValue(Convert.ToDouble(waarde).ToString("R", CultureInfo.InvariantCulture)) };
            }
            return new X.Cell { CellReference = adres, DataType = X.CellValues.InlineString, InlineString = new X.InlineString(new X.Text(waarde.ToString())) };
        }

        private static string Veld(object waarde, char scheider)
        {
            string tekst = waarde is bool ? ((bool)waarde ? "TRUE" : "FALSE")
                : waarde is DateTime ? ((DateTime)waarde).ToString(((DateTime)waarde).TimeOfDay == TimeSpan.Zero ? "d" : "g")
                : Convert.ToString(waarde, CultureInfo.CurrentCulture);
            return tekst.IndexOfAny(new[] { scheider, '"', '\r', '\n' }) < 0 ? tekst : "\"" + tekst.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>The workbook holds no open file; closing only saves when SaveChanges is true.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges)
            {
                pad = Filename as string ?? pad;
                Save();
            }
        }
    }

    public class Sheets : IEnumerable
    {
        internal readonly List<Worksheet> lijst = new List<Worksheet>();

        public int Count
        {
            get { return lijst.Count; }
        }

        [System.Runtime.CompilerServices.IndexerName("Blad")]
        public Worksheet this[object Index]
        {
            get { return get_Item(Index); }
        }

        /// <summary>By position from 1, or by name (case-insensitive as in Excel).</summary>
        public Worksheet get_Item(object Index)
        {
            string naam = Index as string;
            // An unknown name makes First throw InvalidOperationException here, where Excel raises
            // a COM error.
            return naam != null ? lijst.First(b => string.Equals(b.Name, naam, StringComparison.OrdinalIgnoreCase)) : lijst[Convert.ToInt32(Index) - 1];
        }

        public IEnumerator GetEnumerator()
        {
            return lijst.GetEnumerator();
        }
    }

    public class Worksheet
    {
        internal readonly List<List<object>> rijen = new List<List<object>>();

        public string Name { get; set; }

        public Range Cells
        {
            get { return new Range(this, 1, 1, Range.MAXRIJ, Range.MAXKOL); }
        }

        /// <summary>The smallest block holding every filled cell; A1 alone on an empty sheet.</summary>
        public Range UsedRange
        {
            get
            {
                var cellen = rijen.SelectMany((rij, r) => rij.Select((waarde, k) => new { r, k, waarde })).Where(c => c.waarde != null).ToList();
                return cellen.Count == 0 ? new Range(this, 1, 1, 1, 1)
                    : new Range(this, cellen.Min(c => c.r) + 1, cellen.Min(c => c.k) + 1, cellen.Max(c => c.r) + 1, cellen.Max(c => c.k) + 1);
            }
        }

        /// <summary>An address such as "A1:A10", or the two corners as separate addresses.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            string[] delen = (Cell2 is string ? Cell1 + ":" + Cell2 : (string)Cell1).Split(':');
            Range van = Range.Adres(this, delen[0]), tot = Range.Adres(this, delen[delen.Length - 1]);
            return new Range(this, van.Row, van.Column, tot.Row, tot.Column);
        }

        internal object Waarde(int rij, int kol)
        {
            return rij <= rijen.Count && kol <= rijen[rij - 1].Count ? rijen[rij - 1][kol - 1] : null;
        }

        internal void Zet(int rij, int kol, object waarde)
        {
            while (rijen.Count < rij)
            {
                rijen.Add(new List<object>());
            }
            while (rijen[rij - 1].Count < kol)
            {
                rijen[rij - 1].Add(null);
            }
            rijen[rij - 1][kol - 1] = waarde as string == string.Empty ? null : waarde;
        }
    }

    public class Range
    {
        internal const int MAXRIJ = 1048576, MAXKOL = 16384;
        private readonly Worksheet blad;
        private readonly int r1, k1, r2, k2, telwijze;

        internal Range(Worksheet blad, int r1, int k1, int r2, int k2, int telwijze = 0)
        {
            this.blad = blad;
            this.r1 = r1;
            this.k1 = k1;
            this.r2 = r2;
            this.k2 = k2;
            this.telwijze = telwijze;
        }

        public int Row
        {
            get { return r1; }
        }

        public int Column
        {
            get { return k1; }
        }

        public Range Rows
        {
            get { return new Range(blad, r1, k1, r2, k2, 1); }
        }

        public Range Columns
        {
            get { return new Range(blad, r1, k1, r2, k2, 2); }
        }

        /// <summary>Cells, or rows or columns for a range taken from Rows or Columns.</summary>
        public int Count
        {
            get { return telwijze == 1 ? r2 - r1 + 1 : telwijze == 2 ? k2 - k1 + 1 : (r2 - r1 + 1) * (k2 - k1 + 1); }
        }

        public Range EntireRow
        {
            get { return new Range(blad, r1, 1, r2, MAXKOL); }
        }

        /// <summary>A cell relative to this range; the column is a number or letters such as "A".</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(blad, r1 + Convert.ToInt32(RowIndex) - 1, k1 + Kolom(ColumnIndex) - 1, r1 + Convert.ToInt32(RowIndex) - 1, k1 + Kolom(ColumnIndex) - 1); }
            set { ((Range)this[RowIndex, ColumnIndex]).Value = value; }
        }

        /// <summary>The value of the top left cell. A string that is set is read as typed input: a number becomes a number.</summary>
        public dynamic Value
        {
            // Excel returns a two-dimensional array for a range of more than one cell; here only
            // the top left cell is read.
            get { return blad.Waarde(r1, k1); }
            set
            {
                object waarde = value;
                // Setting a multi-cell range fills only its top left cell here, whereas Excel
                // writes the value into every cell of the range.
                blad.Zet(r1, k1, waarde is Range ? (object)((Range)waarde).Value : waarde is string ? Invoer((string)waarde) : waarde);
            }
        }

        /// <summary>As Value, with dates as serial numbers.</summary>
        public dynamic Value2
        {
            get { object waarde = Value; return waarde is DateTime ? ((DateTime)waarde).ToOADate() : waarde; }
            set { Value = value; }
        }

        public dynamic get_Value(object RangeValueDataType = null)
        {
            return Value;
        }

        /// <summary>Deletes the rows of this range; the rows below move up (the callers delete whole rows).</summary>
        public void Delete(object Shift = null)
        {
            int van = Math.Min(r1 - 1, blad.rijen.Count);
            // Shift and the columns of the range are ignored: whole rows are removed, whereas
            // Excel removes only the range's cells and moves the rest as Shift says.
            blad.rijen.RemoveRange(van, Math.Min(r2, blad.rijen.Count) - van);
        }

        internal static object Invoer(string tekst)
        {
            double getal;
            // Only numbers are recognised here; Excel also turns typed dates, percentages and TRUE
            // or FALSE into values of those kinds.
            return double.TryParse(tekst, NumberStyles.Number | NumberStyles.AllowExponent, CultureInfo.CurrentCulture, out getal) ? getal : (object)tekst;
        }

        private static int Kolom(object kolom)
        {
            return kolom is string ? ((string)kolom).ToUpperInvariant().Aggregate(0, (n, c) => n * 26 + c - 'A' + 1) : Convert.ToInt32(kolom);
        }

        internal static string Kolomletters(int kolom)
        {
            return kolom > 26 ? Kolomletters((kolom - 1) / 26) + (char)('A' + (kolom - 1) % 26) : ((char)('A' + kolom - 1)).ToString();
        }

        internal static Range Adres(Worksheet blad, string adres)
        {
            string letters = new string(adres.Replace("$", "").TakeWhile(char.IsLetter).ToArray());
            int rij = int.Parse(adres.Replace("$", "").Substring(letters.Length));
            return new Range(blad, rij, Kolom(letters), rij, Kolom(letters));
        }
    }
}
