/*
 * Tests each bookkeeping-export converter and importer in MireRen against a small export built
 * inside the test. Text exports come from Bestand and workbooks from Werkmap, and each test checks
 * the rows or records that come out. Cost-centre converters are called directly and return a
 * DataTable. Balance importers go through Inlezen by import name, client and year, and return a
 * source whose ImportRecords values hold account number, description, debit and credit. When a
 * test asserts that the source is not null, fout supplies the failure message.
 */
using System;
using System.Data;
using System.Linq;
using MireRen;
using Xunit;
using static Lanlerix.Tests.Testhulp;
using S = DocumentFormat.OpenXml.Spreadsheet;

namespace Lanlerix.Tests
{
    // Converters as the factory of DalviVan builds them: by their parameterless constructor, then ConverteerExportBestand(path).
    [Collection("ValbeVel")]
    public class MireRenTests
    {
        [Fact]
        public void Roadrunner_LeestKostenplaatsregelsEnSlaatKopEnNulregelsOver()
        {
            // The header line and the zero-amount rent line produce no rows. The one signed amount
            // column is split: -1,250.50 on 8000 becomes credit 1250.50 with debit 0, and 830.25
            // on 4000 becomes debit.
            DataTable dt = new Roadrunner_txt_kostenplaatsen().ConverteerExportBestand(Bestand("kostenplaatsen.txt",
                "Kostenplaats;Grootboek;Omschrijving;;Bedrag;\n100;8000;Omzet;;-1,250.50;\n100;4000;Lonen;;830.25;\n200;4100;Huur;;0;\n"));
            // Expected order is account, description, cost centre, then debit and credit. Columns
            // 4 and 5 hold strings, so they are parsed as decimals before comparing.
            Assert.Equal(new[] { "8000|Omzet|100|0|1250.50", "4000|Lonen|100|830.25|0" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], decimal.Parse((string)r[4]), decimal.Parse((string)r[5]))));
        }

        [Fact]
        public void Asperion_RegelMetTeWeinigVeldenWordtOvergeslagen()
        {
            // The first line has six quoted fields and the second only three. Only the first line
            // may become a row.
            string pad = Bestand("kostenplaatsen.csv", "\"4000\";\"Lonen\";\"10\";\"Winkel\";\"1200\";\"0\"\n\"8000\";\"Omzet\";\"10\"\n");
            DataTable dt = new Apserion_csv_Kostenplaatsen().ConverteerExportBestand(pad);
            Assert.Equal(new[] { "4000|Lonen|10|Winkel" }, dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], r[3])));
        }

        [Fact]
        public void Elite_LeestCellenUitDeWerkmapViaExcel()
        {
            // Row one is the header. Each amount sits in the eighth cell, after three empty ones.
            string pad = Werkmap("Export", new object[] { "Grootboek", "KP", "Sub", "Omschrijving" }, new object[] { 4000, 100, 20, "Lonen", null, null, null, 830.25 },
                new object[] { 8000, 100, 20, "Omzet", null, null, null, -1250.5 }, new object[] { 9000, 100, 20, "Nul", null, null, null, 0 });
            // The cost centre and sub code become one value joined by an underscore, 100 and 20
            // giving 100_20. The negative -1250.5 becomes credit, and the 9000 row with amount 0
            // is dropped.
            DataTable dt = new Elite_Kostenplaatsen_xls_kostenplaatsen().ConverteerExportBestand(pad);
            Assert.Equal(new[] { "4000|Lonen|100_20|830.25|0", "8000|Omzet|100_20|0|1250.5" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], decimal.Parse((string)r[4]), decimal.Parse((string)r[5]))));
        }

        [Fact]
        public void KingDos_SchemaMetTweeKolommenNull_LeestGrootboekrekeningenEnBedragen()
        {
            // Fixed-width lines are account 13 wide, description 30 wide, debit 13 wide, then
            // credit. Amounts use Dutch notation, so 1.250,00 is read as 1250.00, and an empty
            // amount becomes 0.
            Func<string, string, string, string, string> regel = (nr, oms, debet, credit) => nr.PadRight(13) + oms.PadRight(30) + debet.PadRight(13) + credit + "\r\n";
            string pad = Bestand("saldi.dat", regel("Rekening", "Omschrijving", "Debet", "Credit") + regel("1000", "Kas", "125,50", "") + regel("8000", "Omzet", "", "1.250,00"));
            string fout;
            // Only the two data lines may reach ImportRecords; the Rekening header line must not.
            var bron = Inlezen("KingDos (.dat)", pad, Klant("King Dos"), 2024, out fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0", "8000|Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Agrovision_CreditKomtUitDeCreditkolomAlleen()
        {
            // Ten comma-separated quoted columns; debit is the fifth and credit the sixth. The
            // credit must be 1250.00 from the Credit column, not derived from EndingBalance
            // -1250.00 or the Begin value. The one-field Totaal line must not produce a record.
            string pad = Bestand("balans.csv", "\"Bedrijf\",\"Periode\",\"Nummer\",\"Omschrijving\",\"Debet\",\"Credit\",\"Begin\",\"Adjustments\",\"EndingBalance\",\"Ref\"\n"
                + "\"A\",\"2024\",\"1000\",\"Kas\",\"125.50\",\"0.00\",\"100.00\",\"0.00\",\"125.50\",\"\"\n"
                + "\"A\",\"2024\",\"8000\",\"Omzet\",\"0.00\",\"1250.00\",\"0.00\",\"0.00\",\"-1250.00\",\"W1\"\n\"Totaal\"\n");
            string fout;
            var bron = Inlezen("Agrovision (.csv)", pad, Klant("Agrovision"), 2024, out fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0.00", "8000|Omzet|0.00|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Asperion_RegelZonderAfsluitendeSpatiesWordtIngelezen()
        {
            // Widths are 15, 50 and 30, and credit is appended unpadded, so no line has trailing
            // spaces. On the first line, 0,00 is right-aligned in a 30-wide field.
            Func<string, string, string, string, string> regel = (nr, oms, debet, credit) => nr.PadRight(15) + oms.PadRight(50) + debet.PadRight(30) + credit + "\r\n";
            string pad = Bestand("saldi.txt", regel("1000", "Kas", "125,50", "0,00".PadLeft(30)) + regel("8000", "Omzet", "0,00", "1.250,00"));
            string fout;
            var bron = Inlezen("Asperion (.txt)", pad, Klant("Asperion"), 2024, out fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0.00", "8000|Omzet|0.00|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Bis_LeestOmschrijvingUitDeHoofdomschrijving()
        {
            // Account 15 wide, description 47 wide, 50 blank characters, then a saldo
            // right-aligned in 18. A trailing "- C" marks the saldo as credit: 1.250,00 - C gives
            // debit 0 and credit 1250.00, and an unmarked saldo is debit.
            Func<string, string, string, string> regel = (nr, oms, saldo) => nr.PadRight(15) + oms.PadRight(47) + "".PadRight(50) + saldo.PadLeft(18) + "\r\n";
            string pad = Bestand("saldi.txt", regel("Rekening", "Omschrijving", "Saldo") + regel("1.20.4000", "Kas", "125,50") + regel("1.80.8000", "Omzet", "1.250,00 - C"));
            string fout;
            var bron = Inlezen("Bis (.txt)", pad, Klant("Bis"), 2024, out fout);
            Assert.True(bron != null, fout);
            // Only description and amounts are checked, not the dotted account numbers.
            Assert.Equal(new[] { "Kas|125.50|0", "Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Elite_BedragMetMinAchteraanIsCredit()
        {
            // Amounts are text in the sixth cell. A trailing minus as in 1250.50- means credit.
            string werkmap = Werkmap("Export", new object[] { 4000, "Lonen", null, null, null, "830.25" }, new object[] { 8000, "Omzet", null, null, null, "1250.50-" });
            // The workbook is handed to the importer under a .xls name.
            string pad = System.IO.Path.ChangeExtension(werkmap, ".xls");
            System.IO.File.Move(werkmap, pad);
            string fout;
            var bron = Inlezen("Elite (.xls)", pad, Klant("Elite"), 2024, out fout);
            Assert.Equal(new[] { "4000|Lonen|830.25|0", "8000|Omzet|0|1250.50" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void SyntessKostenplaatsen_NegatiefSaldoIsCreditEnKostenplaatsGeenBedrag()
        {
            // The fifth cell 12 is a cost-centre code and must not be taken as an amount. The
            // signed saldo in the fourth cell decides the side, so -1250.50 gives credit 1250.50.
            string werkmap = Werkmap("Export", new object[] { 4000, "Lonen", null, "830.25", "12" }, new object[] { 8000, "Omzet", null, "-1250.50", "12" });
            string pad = System.IO.Path.ChangeExtension(werkmap, ".xls");
            System.IO.File.Move(werkmap, pad);
            string fout;
            var bron = Inlezen("Syntess kostenplaatsen (.xls)", pad, Klant("Syntess Kostenplaatsen"), 2024, out fout);
            Assert.True(bron != null, fout);
            // The expected account numbers are 40001 and 80001.
            Assert.Equal(new[] { "40001|Lonen|830.25|0", "80001|Omzet|0|1250.50" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void MetacomSubcategorie_KopregelWordtDoorDeKostenplaatsregelsVervangen()
        {
            // The 4000 row carries the total 830,25 in column B. Rows below it with only a cost
            // centre in column C split it as 500,25 plus 330. The 8000 row has no such rows under
            // it.
            string pad = Werkmap("Export", new object[] { null, "4000", null, "Lonen", null, null, "830,25" }, new object[] { null, null, "12", "Lonen afdeling 12", null, null, "500,25" },
                new object[] { null, null, "13", "Lonen afdeling 13", null, null, "330" }, new object[] { null, "8000", null, "Omzet", null, null, "-1250,50" });
            string fout;
            // The 4000 heading row must give way to records 400012 and 400013, account number
            // followed by cost centre. 8000 stays as it is.
            var bron = Inlezen("Metacom subcategorie (.xlsx)", pad, Klant("Metacom Subcategorie"), 2024, out fout);
            Assert.True(bron != null, fout);
            // Records are sorted by account number before comparing, so their order in
            // ImportRecords does not matter.
            Assert.Equal(new[] { "400012|500.25|0", "400013|330|0", "8000|0|1250.50" }, bron.ImportRecords.Values.OrderBy(r => r.GrootboekNr).Select(r => string.Join("|", r.GrootboekNr, r.Debet, r.Credit)));
        }

        [Fact]
        public void ExactOnline_OmschrijvingMetAccentBlijftHeel()
        {
            // The first cell is split at " - " into number and description. The accented Café must
            // survive whole. Debit is in the second cell and credit in the third.
            string pad = Werkmap("Proefbalans", new object[] { "1000 - Café", 125, null }, new object[] { "8000 - Omzet", null, 1250 });
            string fout;
            var bron = Inlezen("Exact Online (.xls)", pad, Klant("Exact Online xls"), 2024, out fout);
            Assert.Equal(new[] { "1000|Café|125|0", "8000|Omzet|0|1250" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void GroteBeerDos_EersteRegelIsEenGrootboekrekening()
        {
            // Account 7 wide, description 40 wide, 36 blank, debit 18 wide, then credit. There is
            // no header, so the very first line must already become the 1000 record.
            Func<string, string, string, string, string> regel = (nr, oms, debet, credit) => nr.PadRight(7) + oms.PadRight(40) + "".PadRight(36) + debet.PadRight(18) + credit + "\r\n";
            string pad = Bestand("saldi.dat", regel("1000", "Kas", "125,50", "") + regel("8000", "Omzet", "", "1.250,00"));
            string fout;
            var bron = Inlezen("Grote Beer DOS (.dat)", pad, Klant("Grote Beer Dos"), 2024, out fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0", "8000|Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void SapV4_LeestOokDeEersteRekening()
        {
            // Each account line starts with a space and the number padded to 12. Its amounts
            // follow on a separate line.
            Func<string, string, string> rekening = (nr, oms) => " " + nr.PadRight(12) + oms + "\r\n";
            // After 99 spaces come two 16-wide right-aligned fields, debit then credit, in English
            // notation. 1,250.00 is read as 1250.00.
            Func<string, string, string> bedragen = (debet, credit) => "".PadRight(99) + debet.PadLeft(16) + credit.PadLeft(16) + "\r\n";
            string pad = Bestand("saldi.dat", rekening("1000", "Kas") + bedragen("125.50", "") + rekening("8000", "Omzet") + bedragen("", "1,250.00"));
            string fout;
            var bron = Inlezen("SAP v4.0 (.dat)", pad, Klant("SAP Vier"), 2024, out fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0", "8000|Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void King_KostenplaatsregelLeestDebetEnCreditUitHunKolommen()
        {
            // Every field is quoted and comma-separated.
            Func<string[], string> regel = velden => "\"" + string.Join("\",\"", velden) + "\"\n";
            string pad = Bestand("kostenplaatsen.csv",
                regel(new[] { "4400.50", "Verkoop eieren/Stal 50", "", "", "EIEREN", "291270", "29127", "0.10", "29127", "0", "0.01", "0.00", "29127.00", "01-01-1900", "", "1", "", "", "0914", "Verkoop eieren", "", "3", "Eieren", "3", "Stuks" })
                + regel(new[] { "4000.10", "Lonen", "", "", "", "0", "0", "0", "0", "0", "0", "830.25", "0.00", "01-01-1900", "", "1", "", "", "4000", "Lonen", "", "", "", "", "" }));
            // 4400.50 splits into account 4400 and cost centre 50. The many numeric fields, such
            // as 291270 and 29127, must not be taken as amounts. Only the twelfth and thirteenth
            // fields feed debit and credit, so the first row gets credit 29127.00 and the second
            // debit 830.25.
            DataTable dt = new King_csv_kostenplaatsen().ConverteerExportBestand(pad);
            // A zero side is expected as 0 even where the field reads 0.00.
            Assert.Equal(new[] { "4400|Verkoop eieren|50|Stal 50|0|29127.00", "4000|Lonen|10|Lonen|830.25|0" },
                dt.Rows.Cast<DataRow>().Select(r => string.Join("|", r[0], r[1], r[2], r[3], decimal.Parse((string)r[4]), decimal.Parse((string)r[5]))));
        }

        [Fact]
        public void InformerVWB_RekeningMetAlleenResultaatOfAlleenBalansBehoudtZijnBedrag()
        {
            // Tab-separated: account, description, then two debit and credit pairs, one per
            // section. Kas fills only the second pair and Omzet only the first. Lonen has 800.00
            // and 30.25 in the two debit columns, and the expected debit is their sum, 830.25.
            string pad = Bestand("saldi.txt", "1000\tKas\t\t\t125.50\t\n8000\tOmzet\t\t1250.00\t\t\n4000\tLonen\t800.00\t\t30.25\t\n");
            string fout;
            var bron = Inlezen("Informer W&V + Balans (.txt)", pad, Klant("Informer"), 2024, out fout);
            Assert.Equal(new[] { "1000|125.5|0", "4000|830.25|0", "8000|0|1250" }, bron.ImportRecords.Values.OrderBy(r => r.GrootboekNr).Select(r => string.Join("|", r.GrootboekNr, r.Debet, r.Credit)));
        }

        [Fact]
        public void QuickbooksUk_BedragMetDuizendtalscheidingBlijftEenVeld()
        {
            // A title line and a header line come before the data. The trailing TOTAL line must
            // not become an account.
            string pad = Bestand("proefbalans.csv", "\"Trial Balance\"\r\n\"\",\"Debit\",\"Credit\"\r\n\"1200 - Bank\",\"1,250.00\",\"\"\r\n"
                + "\"4000 - Sales\",\"\",\"1,250.00\"\r\n\"TOTAL\",\"1,250.00\",\"1,250.00\"\r\n");
            string fout;
            // The comma inside the quoted 1,250.00 must not split the field. The amount is
            // 1250.00, and the empty other side becomes 0.00.
            var bron = Inlezen("Quickbooks UK (.csv)", pad, Klant("Quickbooks UK"), 2024, out fout);
            Assert.Equal(new[] { "1200|Bank|1250.00|0.00", "4000|Sales|0.00|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Prodin_GrootboekNrMetEenSpatieBreektDeQueryNietAf()
        {
            // Account number, description, debit and credit sit in the third, fourth, eleventh and
            // twelfth cells, after a header row.
            string pad = Werkmap("Proefbalans", new object[] { null, null, "Rekening", "Omschrijving", null, null, null, null, null, null, "Debet", "Credit" },
                new object[] { null, null, "1200 10", "Bank", null, null, null, null, null, null, 830.25, null });
            string fout;
            var bron = Inlezen("Prodin (.xlsx)", pad, Klant("Prodin"), 2024, out fout);
            // The space in 1200 10 is removed, so the account number becomes 120010.
            Assert.Equal(new[] { "120010|Bank|830.25|0" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void Unit4AccountingTxt_PuntkommaInDeOmschrijvingVerschuiftDeBedragenNiet()
        {
            // Columns are 55, 130, 61 blank, 31 and 30 wide. The semicolon in the description must
            // not split the line, so 830.25 still lands in debit and the description stays Huur;
            // pand.
            Func<string, string, string, string, string> regel = (nr, oms, debet, credit) => nr.PadRight(55) + oms.PadRight(130) + "".PadRight(61) + debet.PadRight(31) + credit.PadRight(30) + "\r\n";
            string pad = Bestand("saldi.txt", regel("4000", "Huur; pand", "830.25", "") + regel("8000", "Omzet", "", "1250.00"));
            string fout;
            var bron = Inlezen("Unit4Accounting (.txt)", pad, Klant("Unit4 Puntkomma"), 2024, out fout);
            Assert.Equal(new[] { "4000|Huur; pand|830.25|0", "8000|Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        [Fact]
        public void KleisteenXml_RijMetLegeCelBreektDeConversieNietAf()
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            // A null cell is written as an empty Cell element with no Data child. The converter
            // has to handle a row where a cell carries no value.
            Func<string[], string> rij = cellen => "<Row>" + string.Concat(cellen.Select(c => c == null ? "<Cell/>" : "<Cell><Data ss:Type=\"String\">" + c + "</Data></Cell>")) + "</Row>";
            // The workbook is in the spreadsheet XML namespace shown above, with one sheet named
            // Saldi. The empty debit or credit cell must come out as 0.
            string pad = Bestand("saldi.xml", "<?xml version=\"1.0\"?><Workbook xmlns=\"" + ss + "\" xmlns:ss=\"" + ss + "\"><Worksheet ss:Name=\"Saldi\"><Table>"
                + rij(new[] { "1000", "Kas", "125.50", null }) + rij(new[] { "8000", "Omzet", null, "1250.00" }) + "</Table></Worksheet></Workbook>");
            string fout;
            var bron = Inlezen("Kleisteen (.xml)", pad, Klant("Kleisteen Xml"), 2024, out fout);
            Assert.True(bron != null, fout);
            Assert.Equal(new[] { "1000|Kas|125.50|0", "8000|Omzet|0|1250.00" }, bron.ImportRecords.Values.Select(r => string.Join("|", r.GrootboekNr, r.Omschrijving, r.Debet, r.Credit)));
        }

        /// <summary>Excel Algemeen dcc (balance, cost centres, budget) reads the workbook's first sheet, also when the second comes first in the alphabet.</summary>
        [Fact]
        public void ExcelAlgemeenDcc_LeestHetEersteWerkbladNietHetEersteInHetAlfabet()
        {
            // The single row has account, description and four amounts, and sits on a sheet named
            // Saldi.
            string pad = Werkmap("Saldi", new object[] { 1000, "Kas", 125.5, 0, 125.5, 0 });
            // Opened for editing. Disposing the document at the end of the using block saves the
            // added part before any importer reads the file.
            using (var document = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument.Open(pad, true))
            {
                var werkmap = document.WorkbookPart;
                var blad = werkmap.AddNewPart<DocumentFormat.OpenXml.Packaging.WorksheetPart>();
                // The extra sheet holds one row of decoy values starting with 9999. Its cells
                // carry no cell references.
                blad.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new[] { "9999", "1", "1", "1", "1" }.Select(v => new S.Cell { CellValue = new S.CellValue(v) }))));
                // Appending keeps Archief second in the Sheets list, though it sorts before Saldi
                // alphabetically.
                werkmap.Workbook.Sheets.Append(new S.Sheet { Id = werkmap.GetIdOfPart(blad), SheetId = 2, Name = "Archief" });
            }
            string fout;
            // Reading Archief instead of Saldi would give account 9999.
            var bron = Inlezen("Excel Algemeen dcc (.xlsx)", pad, Klant("Excel Dcc"), 2024, out fout);

            Assert.True(bron != null, fout);
            // The balance importer must find only 1000. The cost-centre and budget converters
            // below are held to the same sheet choice.
            Assert.Equal(new[] { "1000" }, bron.ImportRecords.Values.Select(r => r.GrootboekNr));
            Assert.Equal(new[] { "1000" }, new ExcelAlgemeenKostenplaats_dcc_xls_Kostenplaatsen().ConverteerExportBestand(pad).Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal(new[] { "1000" }, new ExcelAlgemeen_dcc_xls_Budget().ConverteerExportBestand(pad).Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }
    }
}
