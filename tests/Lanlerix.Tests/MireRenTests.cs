using System;
using System.Data;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using MireRen;
using Xunit;

namespace Lanlerix.Tests
{
    // Converters as the factory of 009 builds them: by their parameterless constructor, then ConverteerExportBestand(path).
    public class MireRenTests
    {
        private static string Bestand(string naam, params string[] regels)
        {
            string pad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + naam);
            File.WriteAllLines(pad, regels);
            return pad;
        }

        [Fact]
        public void Roadrunner_LeestKostenplaatsregelsEnSlaatKopEnNulregelsOver()
        {
            DataTable dt = new Roadrunner_txt_kostenplaatsen().ConverteerExportBestand(Bestand(".txt",
                "Kostenplaats;Grootboek;Omschrijving;;Bedrag;", "100;8000;Omzet;;-1,250.50;", "100;4000;Lonen;;830.25;", "200;4100;Huur;;0;"));
            Assert.Equal(new[] { "8000|Omzet|100|0|1250.50", "4000|Lonen|100|830.25|0" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], decimal.Parse((string)r[4]), decimal.Parse((string)r[5]))));
        }

        [Fact]
        public void Asperion_RegelMetTeWeinigVeldenBreektDeConversieAf()
        {
            string pad = Bestand(".csv", "\"4000\";\"Lonen\";\"10\";\"Winkel\";\"1200\";\"0\"", "\"8000\";\"Omzet\";\"10\"");
            Assert.Throws<IndexOutOfRangeException>(() => new Apserion_csv_Kostenplaatsen().ConverteerExportBestand(pad));
        }

        [Fact]
        public void Elite_LeestCellenUitDeWerkmapViaExcel()
        {
            string pad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(pad, SpreadsheetDocumentType.Workbook))
            {
                SheetData data = new SheetData();
                foreach (object[] rij in new[] { new object[] { "Grootboek", "KP", "Sub", "Omschrijving" }, new object[] { 4000, 100, 20, "Lonen", null, null, null, 830.25 },
                    new object[] { 8000, 100, 20, "Omzet", null, null, null, -1250.5 }, new object[] { 9000, 100, 20, "Nul", null, null, null, 0 } })
                {
                    data.AppendChild(new Row(rij.Select(w => w == null ? new Cell() : w is string ? new Cell { DataType = CellValues.String, CellValue = new CellValue((string)w) }
                        : new Cell { CellValue = new CellValue(Convert.ToDouble(w).ToString(System.Globalization.CultureInfo.InvariantCulture)) })));
                }
                WorksheetPart blad = doc.AddWorkbookPart().AddNewPart<WorksheetPart>();
                blad.Worksheet = new Worksheet(data);
                doc.WorkbookPart.Workbook = new Workbook(new Sheets(new Sheet { Id = doc.WorkbookPart.GetIdOfPart(blad), SheetId = 1, Name = "Export" }));
            }
            DataTable dt = new Elite_Kostenplaatsen_xls_kostenplaatsen().ConverteerExportBestand(pad);
            Assert.Equal(new[] { "4000|Lonen|100_20|830.25|0", "8000|Omzet|100_20|0|1250.5" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], decimal.Parse((string)r[4]), decimal.Parse((string)r[5]))));
        }
    }
}
