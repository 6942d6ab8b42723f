using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Pre-converter for Opera-Pegasus .xls exports: Excel saves the workbook as tab-separated
    /// text, tabs become ';', and a schema.ini describes the columns for the Jet text driver.
    /// </summary>
    public class OperaPegasus_xls : PreConverter
    {
        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 7;

        public override string ConnectionString
        {
            // The text driver's Data Source is a directory; "@@" is filled in elsewhere, and the
            // table [IMPORT#TXT] is import.txt in that directory.
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }
        public override string FinancieelPakketEnType
        {
            get { return "Opera-Pegasus (.xls)"; }
        }
        public override string IdFinancieelPakket
        {
            get { return "OperaPegasus_xls"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder Sb = new StringBuilder();
                Sb.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=True makes Jet skip the first line of import.txt as a header, so
                // the first exported row never shows up as data.
                Sb.AppendLine("ColNameHeader=True");
                Sb.AppendLine("CharacterSet=1252");
                Sb.AppendLine("DecimalSymbol=.");
                Sb.AppendLine("Format=Delimited(;)"); // NET gaat niet om met de scheider Tabulator
                Sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The order of Col1..Col8 must follow the exported columns: ledger number, two
                // unused columns, description, debit, credit, then two unused.
                Sb.AppendLine("Col1=GrootboekNr TEXT");
                Sb.AppendLine("Col2=Niks1 TEXT");
                Sb.AppendLine("Col3=Niks2 TEXT");
                Sb.AppendLine("Col4=Omschrijving TEXT");
                Sb.AppendLine("Col5=Debet_col TEXT");
                Sb.AppendLine("Col6=Credit_col TEXT");
                Sb.AppendLine("Col7=Niks3 TEXT");
                Sb.AppendLine("Col8=Niks4 TEXT");
                return Sb.ToString();
            }
        }
        public override string Sql
        {
            get { return "SELECT   Trim( GrootboekNr ) AS GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet_col ) AS Debet , Trim( Credit_col ) AS Credit " +
                        " FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr"; }
        }

        public OperaPegasus_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }


        /// <summary>
        /// Converteert het volledigpadTeConvBestand naar een tekst doorslag.
        /// Het resultaat is een tekst met kolommen gescheiden door ;
        /// </summary>
        /// <param name="volledigpadTeConvBestand"></param>
        /// <param name="volledigPadTijdelijkBestand"></param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            //First we are going to setup the Application and Workbook objects needed to perform the conversion:
            Microsoft.Office.Interop.Excel.Application xlApp = null;
            Microsoft.Office.Interop.Excel.Workbook workbook = null;

            string fileExtension = string.Empty;

            // The conversion depends on the decimal separator, which is true for the Double.ToString()
            // method of .NET.
            CultureInfo currentCulture = Thread.CurrentThread.CurrentCulture;
            try
            {
                // set the current culture to en-US, which have the decimal separator '.'
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                //We use a reference type for the xlApp.
                xlApp = new Microsoft.Office.Interop.Excel.Application();
                xlApp.Visible = false;
                //We disable errors coming from Excel.
                xlApp.ScreenUpdating = false;
                xlApp.DisplayAlerts = false;

                //The next line opens the file to convert:
                workbook = xlApp.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                                 Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                // xlCurrentPlatformText writes only the active sheet as tab-separated text to
                // import.txt; that file is read back and rewritten below.
                workbook.SaveAs(volledigPadTijdelijkBestand, Microsoft.Office.Interop.Excel.XlFileFormat.xlCurrentPlatformText, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            }

            finally
            {
                //Microsoft recommends using this way of closing the objects, although some people use: xls.Quit() instead.
                if (workbook != null) workbook.Close(false, Missing.Value, Missing.Value);
                workbook = null;

                if (xlApp != null) xlApp.Quit();
                xlApp = null;

                // reset the current culture
                Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            //We read the tab delimited file..
            StringBuilder Sb = new StringBuilder();
            string s = string.Empty;
            string[] Regels = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            int iVolgnummer = 0;
            // .. en vervang de tabs door ;
            foreach(string Regel in Regels)
            {
                // Tabs become ';' because the schema declares Delimited(;). A cell that already
                // holds a ';' is put in quotes so it stays one column.
                string[] kols = Regel.Split('\t');
                for (int i = 0; i < kols.Length; i++)
                {
                    if (kols[i].Contains(KOLOM_SCHEIDER) && !kols[i].StartsWith("\""))
                        kols[i] = "\"" + kols[i] + "\"";
                }
                // Split always returns at least one element, so kols[0] exists even for an empty
                // line.
                kols[0] = ControleerGrootboekNummer(kols[0], ref iVolgnummer);
                s = string.Join(KOLOM_SCHEIDER, kols);
                Sb.AppendLine(s.Trim());
            }

            // en schrijf het bestand weg
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, Sb.ToString(), Encoding.GetEncoding(1252));
        }


        /// <summary>
        /// Keeps only the digits of a ledger number. If anything other than a digit was removed, a
        /// running sequence number is added so numbers stay distinct. Example: with iVolgnummer at
        /// 2, "12.A" gives "12" + "3" = "123". A value with no digits is returned unchanged; an
        /// empty value returns empty.
        /// </summary>
        private string ControleerGrootboekNummer(string Grootboeknummer, ref int iVolgnummer)
        {
            string sGb = string.Empty;
            bool Gevonden = false;
            foreach(char c in Grootboeknummer)
            {
                if ( Char.IsNumber(c) )
                {
                    sGb += c;
                }
                else
                {
                    Gevonden = true;
                }
            }

            if ( Gevonden )
            {
                if ( sGb.Equals(string.Empty))
                    return Grootboeknummer;
                // The counter is shared by every line in the file and is passed by ref so it keeps
                // rising from call to call.
                ++iVolgnummer;
                sGb = sGb + iVolgnummer.ToString();
                return sGb;
            }

            return sGb;

        }


        /// <summary>
        /// Converteert een xls bestand en slaat het op als tekst (doorslag),
        /// samen met het schema bestand.
        /// </summary>
        /// <param name="volledigPadExportbestand"></param>
        /// <param name="tijdelijkeDirectory"></param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (File.Exists(volledigPadExportbestand) == false)
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Schrijf nu het schema bestand
            System.IO.File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema );

        }

    }
}
