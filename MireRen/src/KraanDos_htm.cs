/*
 * Converts a Kraan Dos balance export saved as .htm into a semicolon-separated import.txt and a
 * schema.ini that the Jet text driver can query. ConverteerExportBestand checks the input path and
 * calls Converteer. Converteer has Excel open the HTML and save it as tab-separated text, then
 * rewrites each line with semicolons. Schema describes the 22 columns of that file. Sql reads it
 * back, joins three columns into one zero-padded ledger key and takes the current balance as debit
 * and credit. ConverteerExportBestand must run before the query, because the query reads the files
 * it writes.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.Reflection;

namespace MireRen
{
    /// <summary>
    /// Kraan Dos .htm
    /// </summary>
    public class KraanDos_htm : PreConverter
    {
        /// <summary>
        /// Separator that Converteer writes between fields; it matches Format=Delimited(;) in
        /// Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Widths that Sql pads Kostendrager, Kostenplaats and GrootboekNr to with leading zeros
        /// before joining them into one key.
        /// </summary>
        private const int AANTALKAR_KOSTENDRAGER = 4;
        private const int AANTALKAR_KOSTENPLAATS = 3;
        private const int AANTALKAR_GROOTBOEKNR = 6;

        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                // Jet text driver: Data Source names a folder, and each text file in it is a
                // table, so IMPORT#TXT in Sql is import.txt in that folder. The value holds the
                // literal token @@, not a path.
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                // False because the query does not read the .htm itself but the import.txt and
                // schema.ini that ConverteerExportBestand writes to the temporary directory.
                return false;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Kraan Dos (.htm)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "KraanDos_htm";
            }
        }
        #endregion IdFinancieelPakket

        #region Schema
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                // The section name must match import.txt for Jet to apply these settings to it.
                // ColNameHeader=False means the first line is data and the Col entries below name
                // the columns by position. Every column is Text, so Jet does not guess types, and
                // amounts with ',' decimals reach the query as text.
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr Text");
                schema.AppendLine("Col2=Kostendrager Text");
                schema.AppendLine("Col3=Kostenplaats Text");
                schema.AppendLine("Col4=MutPeriodeDebet Text");
                schema.AppendLine("Col5=MutPeriodeCredit Text");
                schema.AppendLine("Col6=MutPeriodeSaldo Text");
                schema.AppendLine("Col7=HuidigSaldoDebet Text");
                schema.AppendLine("Col8=HuidigSaldoCredit Text");
                schema.AppendLine("Col9=HuidigSaldoSaldo Text");
                schema.AppendLine("Col10=BegBalansDebet Text");
                schema.AppendLine("Col11=BegBalansCredit Text");
                schema.AppendLine("Col12=BegBalansSaldo Text");
                schema.AppendLine("Col13=VerliesDebet Text");
                schema.AppendLine("Col14=WinstCredit Text");
                schema.AppendLine("Col15=VerliesWinstSaldo Text");
                schema.AppendLine("Col16=BalansDebet Text");
                schema.AppendLine("Col17=BalansCredit Text");
                schema.AppendLine("Col18=BalansSaldo Text");
                schema.AppendLine("Col19=Omschrijving Text");
                schema.AppendLine("Col20=Aantal Text");
                schema.AppendLine("Col21=Budget Text");
                schema.AppendLine("Col22=Details Text");

                return schema.ToString();
            }
        }
        #endregion Schema

        #region SQL
        public override string Sql
        {
            get
            {
                // Builds one key from three columns, each trimmed and left-padded with '0' to its
                // width; a value longer than its width gets no padding, because the IIf turns a
                // negative count into 0. A null Kostenplaats or Kostendrager becomes all zeros,
                // and a null GrootboekNr makes the whole key 'geen waarde'. Example: GrootboekNr
                // '1200', Kostenplaats '5' and Kostendrager null give '001200' + '005' + '0000' =
                // '0012000050000'. Debet and Credit come from the current balance columns, and
                // sorting is on the trimmed source columns as text.
                return "SELECT (   IIf( IsNull( GrootboekNr ), 'geen waarde', String( IIf(" + AANTALKAR_GROOTBOEKNR + " - Len( Trim(GrootboekNr) ) < 0, 0, " + AANTALKAR_GROOTBOEKNR + " - Len( Trim(GrootboekNr) )), '0' ) + Trim(GrootboekNr) + IIf( IsNull( Kostenplaats ), String(" + AANTALKAR_KOSTENPLAATS + ",'0' ),String( IIf(" + AANTALKAR_KOSTENPLAATS + " - Len( Trim(Kostenplaats) ) < 0, 0, " + AANTALKAR_KOSTENPLAATS + " - Len( Trim(Kostenplaats) )), '0' ) + Trim(Kostenplaats))+ IIf( IsNull( Kostendrager ), String(" + AANTALKAR_KOSTENDRAGER + ",'0') , String( IIf(" + AANTALKAR_KOSTENDRAGER + " - Len( Trim(Kostendrager) ) < 0, 0, " + AANTALKAR_KOSTENDRAGER + " - Len( Trim(Kostendrager) )), '0' ) + Trim(Kostendrager)))) As GrootboekNr ,  Trim( Omschrijving ) As Omschrijving ,  Trim( HuidigSaldoDebet) AS Debet ,  Trim( HuidigSaldoCredit) AS Credit FROM [IMPORT#TXT] ORDER BY Trim( GrootboekNr ), Trim( Kostenplaats ), Trim( Kostendrager )";
            }
        }
        #endregion SQL

        #region Converteer
        /// <summary>
        /// Runs Excel through COM to turn the HTML into tab-separated text at
        /// volledigPadTijdelijkBestand, then rewrites that same file in place with ';' between
        /// fields. Both the read and the write use code page 1252, matching CharacterSet in Schema.
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Microsoft.Office.Interop.Excel.Application app = null;
            Microsoft.Office.Interop.Excel.Workbook book = null;

            System.Globalization.CultureInfo currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // Excel calls run under en-US. The caller's culture is saved first and put back in
                // finally, also when opening or saving fails.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

                Type officeType = null;

                // Excel is started from its type, so no Excel instance that is already running is
                // reused.
                officeType = typeof(Microsoft.Office.Interop.Excel.Application);


                app = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(officeType);
                // Application might be visible but I wanted less screen movements
                app.Visible = false;
                // With screen updates and alerts off, SaveAs to text does not stop on a dialog,
                // and an existing file at the target path is overwritten without a prompt.
                app.ScreenUpdating = false;
                app.DisplayAlerts = false;

                // open workbook
                // https://msdn.microsoft.com/en-us/library/office/ff839186.aspx
                book = app.Workbooks.Open(volledigpadTeConvBestand, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
                    Missing.Value, Missing.Value);

                //http://msdn.microsoft.com/en-us/library/office/ff839831.aspx
                // Tab character. The default file format.
                book.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the workbook without saving changes back to the .htm, then quits Excel.
                // Each is null-checked because an earlier step may have failed before it was set.
                // This all runs before the file is read back below, so Excel has let go of the
                // text file by then.
                if (book != null) { book.Close(false, Missing.Value, Missing.Value); }
                book = null;
                if (app != null) { app.Quit(); }
                app = null;
                System.Threading.Thread.CurrentThread.CurrentCulture = currentCulture;
            }

            //aanname is dat een .txt heeft gemaakt en dat deze tab gescheiden is
            //verander voor ieder record de tabs in puntkomma's
            StringBuilder nieuwBestand = new StringBuilder();
            // The whole text file that Excel saved is read into memory as code page 1252 lines.
            string[] regels = System.IO.File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            foreach (string regel in regels)
            {
                // Tab is character 9. Trim also removes leading and trailing whitespace from the
                // whole line, but the inner fields are left untouched. A cell that already holds a
                // semicolon is put in quotes so it stays one column.
                string[] kolommen = regel.Split((char)9);
                for (int i = 0; i < kolommen.Length; i++)
                    if (kolommen[i].Contains(KOLOM_SCHEIDER) && !kolommen[i].StartsWith("\""))
                        kolommen[i] = "\"" + kolommen[i] + "\"";
                // Example: the tab-separated fields 0100, 'Kas; bank' and 12,50 are joined as
                // 0100;"Kas; bank";12,50.
                nieuwBestand.AppendLine(string.Join(KOLOM_SCHEIDER, kolommen).Trim());
            }
            // Overwrites the temporary file with the semicolon version, so import.txt ends up with
            // the layout that Schema describes.
            System.IO.File.WriteAllText(volledigPadTijdelijkBestand, nieuwBestand.ToString(), Encoding.GetEncoding(1252));
        }
        #endregion Converteer

        #region ConverteerExportBestand
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Checks run in this order: path set, file present, extension .htm compared without
            // case, so '.HTM' passes but '.html' is rejected. Each failure throws a plain
            // Exception before anything is written.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".htm", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // bestand dat voor Import.mdb wordt aangemaakt
            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            //converteer het exportbestand
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // maak schema.ini
            System.IO.File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }
        #endregion  ConverteerExportBestand

        #region Ctor
        public KraanDos_htm() : base()
        {
            // No columns are listed in KolommenOverTeSlaan for this format.
            this.KolommenOverTeSlaan = new List<string>();

        }
        #endregion Ctor
    }
}
