using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Globalization;

namespace MireRen
{
    /// <summary>
    /// Converts a cost-centre workbook in place with Excel: the first sheet is renamed LANLERIX and
    /// each account number gets a per-cost-centre suffix, so the same account in two cost centres
    /// yields two distinct account numbers.
    /// </summary>
    public class Syntess_kostenplaatsen_xls : PreConverter
    {
        #region Variabelen
        //Een kolomscheider is een char waarmee een kolom wordt gescheiden.
        private const string KOLOM_SCHEIDER = ";";
        //Het aantal kolommen dat verwacht wordt bij het exportbestand.
        private const Int32 AANTAL_KOLOMMEN = 10;

        //De connection string voor de ODBC verbinding.
        private string connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";

        #endregion
        /// <summary>
        /// Last number handed out to a cost centre; starts at 0, so the first cost centre seen gets
        /// 1.
        /// </summary>
        private Int32 kostenplaatsTeller;
        /// <summary>
        /// Maps a cost-centre value to its number; numbers follow the order in which cost centres
        /// first appear in the sheet, per instance.
        /// </summary>
        private Dictionary<string, int> KostenplaatsLijst = new Dictionary<string, int>();

        public Syntess_kostenplaatsen_xls()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }
        // De connection string voor de ODBC verbinding.
        public override string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// Zegt dat het bestand met de helplijn is te gebruiken
        /// als bron voor de ODBC verbinding.  
        /// </summary>
        override public bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        /// <summary>
        /// Voor de tabel LANLERIX.FILE de velden directory_id of filetype van de te converteren bestanden 
        /// aan of maak nieuwe id's die in de converter en in het registry van de server moeten worden opgenomen 
        /// en aangepast.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Syntess kostenplaatsen (.xls)"; }
        }

        /// <summary>
        /// Voor de kolom IdFinancieelPakket van de tabel LANLERIX.FILE een ID invullen>
        /// waarop het importbestand moet gaan afstemmen.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Syntess_kostenplaatsen_xls"; }
        }

        /// <summary>
        /// Zorg ervoor dat het schema klopt met hetgeen wat je naar export wilt converteren
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder Schema = new StringBuilder();
                Schema.AppendLine("[IMPORT.TXT]");
                Schema.AppendLine("ColNameHeader=False");
                Schema.AppendLine("CharacterSet=1252");
                Schema.AppendLine("DecimalSymbol=,");
                Schema.AppendLine("Format=DELIMITED(;)");
                Schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                Schema.AppendLine("Col1=acct_nr Text");
                Schema.AppendLine("Col2=acct_name TEXT");
                Schema.AppendLine("Col3=acct_type TEXT");
                Schema.AppendLine("Col4=pa_code TEXT");
                Schema.AppendLine("Col5=rng_code Text");
                Schema.AppendLine("Col6=acct_bal Text");
                Schema.AppendLine("Col7=dr2_amt Text");
                Schema.AppendLine("Col8=cr2_amt Text");
                Schema.AppendLine("Col9=dr_amt Text");
                Schema.AppendLine("Col10=cr_amt Text");
                return Schema.ToString();
            }
        }

        /// <summary>
        /// De SQL om het exportbestand dat ongewild door het financiele pakket is gewijzigd te converteren naar een bestand
        /// dat alleen gebruik maakt van de tab character als scheidingsteken, alleen gebruik maakt
        /// van dd-mm-yyyy als datumformaat en alleen punten gebruikt worden voor getallen.
        /// De columnen moeten in de juiste volgorde staan.
        /// </summary>
        public override string Sql
        {
            // Reads the sheet renamed to LANLERIX in Converteer; F1..F5 are the default column
            // names because the connection string sets hdr=No. F4 holds the signed balance, which
            // a minus sign makes a credit; F5 is the cost centre, already added to the account number.
            get { return "SELECT " +
                        "Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , IIF( Instr( B.F4, '-' ) > 0, 0, Trim( B.F4 ) ) AS Debet , IIF( Instr( B.F4, '-' ) > 0, Trim( MID( B.F4, INSTR( B.F4, '-' ) + 1 ) ), 0 ) AS Credit " +
                        "FROM [LANLERIX$] B " +
                        "WHERE B.F1 IS NOT NULL " +
                        "ORDER BY B.F1"; }
        }
        #region Methodes
        #region Variabelen
        #endregion


        /// <summary>
        /// Copies the export to the temporary path and rewrites column 1 there; the original export
        /// file is only read, never saved.
        /// </summary>
        private void Converteer(String volledigpadTeConvBestand, String volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook xlWorkbook = null;
            Microsoft.Office.Interop.Excel.Worksheet xlWorksheet = null;
            String exportbestandInhoud = String.Empty;
            CultureInfo SavedCulture = Thread.CurrentThread.CurrentCulture;

            try
            {
                // Excel Interop calls run under en-US and the caller's culture is restored in
                // finally, even when Excel throws.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;
                xlWorkbook = xlApp.Workbooks.Open(volledigpadTeConvBestand);
                xlWorksheet = (Microsoft.Office.Interop.Excel.Worksheet)xlWorkbook.Worksheets[1];
                xlWorksheet.Name = "LANLERIX";
                // SaveAs moves the open workbook to the temporary path, so the later Save writes
                // the changed account numbers to the copy and not to the original.
                xlWorkbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal);

                if (xlWorksheet != null)
                {
                    Microsoft.Office.Interop.Excel.Range RngUsed = xlWorksheet.UsedRange;
                    // Rows are 1-based in Excel; looping up to UsedRange.Rows.Count assumes the
                    // used range starts at row 1.
                    for (int i = 1; i <= RngUsed.Rows.Count; i++) // We lopen de ingelezen cellen af
                    {

                        try
                        {
                            // An empty cell gives a null Value2, so ToString throws; the empty
                            // catch then skips that row, which drops header and blank rows without
                            // stopping the run.
                            string Grootboeknummer = ((Microsoft.Office.Interop.Excel.Range)xlWorksheet.Cells[i, 1]).Value2.ToString();
                            string kostenplaats = ((Microsoft.Office.Interop.Excel.Range)xlWorksheet.Cells[i, 5]).Value2.ToString();
                            ((Microsoft.Office.Interop.Excel.Range)xlWorksheet.Cells[i, 1]).Value2 = CreeerGrootboekNummer(ref Grootboeknummer, kostenplaats);

                            Grootboeknummer.ToString();
                        }
                        catch { }
                    }
                    // Without this second save the rewritten account numbers are lost when
                    // Close(false) discards changes.
                    xlWorkbook.Save();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Close and Quit run in finally so no hidden Excel process stays open after a
                // failure.
                if (xlWorkbook != null)
                    xlWorkbook.Close(false);
                xlWorkbook = null;
                if (xlApp != null)
                    xlApp.Quit();
                xlApp = null;
                Thread.CurrentThread.CurrentCulture = SavedCulture;
            }
        }
        #region Converteer methode
       
        /// <summary>
        /// Appends the cost-centre number to the account number; for example account 4000 in the
        /// second distinct cost centre becomes 40002. Suffixes are plain digits, so 400 with cost
        /// centre 12 and 4001 with cost centre 2 both give 40012.
        /// </summary>
        private string CreeerGrootboekNummer(ref string Grootboeknummer, string kostenplaats)
        {
            if (!KostenplaatsLijst.ContainsKey(kostenplaats))
            {
                kostenplaatsTeller++;
                KostenplaatsLijst.Add(kostenplaats, kostenplaatsTeller);
            }
            Int32 kostenplaats_id = KostenplaatsLijst[kostenplaats];
            Grootboeknummer = Grootboeknummer + kostenplaats_id.ToString();
            return Grootboeknummer;

        }
        #endregion


        #region ConverteerExportBestand

        /// <summary>
        /// Converteert het exportbestand naar een importbestand in de tijdelijke directory.
        /// </summary>
        public override void ConverteerExportBestand
            (String volledigPadExportbestand, String tijdelijkeDirectory)
        {
            if (String.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string importbestand = tijdelijkeDirectory + Path.DirectorySeparatorChar + "import" + Path.GetExtension(volledigPadExportbestand);

            // Replace only has effect the first time, because "@@" is gone afterwards; a second
            // call on the same instance keeps the first file path.
            connectionString = connectionString.Replace("@@", importbestand);

            Converteer(volledigPadExportbestand, importbestand);
        }

        #endregion
        #endregion
    }
}
