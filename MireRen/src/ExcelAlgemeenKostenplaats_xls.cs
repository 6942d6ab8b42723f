/*
 * Converts an Excel export (.xls or .xlsx) into a semicolon-delimited import.txt and a matching
 * schema.ini in the temporary directory, so the Jet text provider can read it with Sql.
 * ConverteerExportBestand checks the path and extension and calls Converteer. Converteer has Excel
 * save the first conversion as tab-delimited text at the import path, shuts Excel down, then reads
 * that text back and overwrites it in place with reordered, padded, semicolon-separated rows.
 * Schema names the five columns that the rewrite produces.
 */
using System;
using System.Collections.Generic;
 using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop;

namespace MireRen
{
    public class ExcelAlgemeenKostenplaats_xls
        : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;

        public ExcelAlgemeenKostenplaats_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Excel Algemeen met Kostenplaats (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ExcelAlgemeenKostenplaats_xls"; }
        }

        /// <summary>
        /// Five columns in the same order Converteer writes them; the comma decimal symbol means
        /// amounts like "250,00" are read as numbers.
        /// </summary>
        public override string Schema
        {
            get
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                sb.AppendLine("DecimalSymbol=,");
                sb.AppendLine("Format=DELIMITED(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=Rekening Text");
                sb.AppendLine("Col2=Omschrijving TEXT");
                sb.AppendLine("Col3=ProefDebet TEXT");
                sb.AppendLine("Col4=ProefCredit TEXT");
                sb.AppendLine("Col5=ProefSaldo TEXT");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Debet and Credit come from ProefDebet when ProefCredit is empty. A trailing minus such
        /// as "250-" gives Credit "250" through MID(1, pos-1). A leading minus such as "-250" gives
        /// Credit "250" through MID after the '-'. Either way Debet becomes 0. When ProefCredit is
        /// filled, both columns pass through trimmed.
        /// </summary>
        public override string Sql
        {
            get
            {
 				return 
                 "SELECT " +
                    "   Trim( Rekening ) As GrootboekNr " +
                    " ,  Trim( Omschrijving ) As Omschrijving " +
                    " ,  IIF( ProefCredit IS NULL, " +
                    "     IIF( Instr( UCASE( ProefDebet ), '-' ) > 0, 0, Trim(ProefDebet) ), " +
                    "     Trim(ProefDebet) ) AS Debet " +
                    " ,  IIF( ProefCredit IS NULL AND Instr( UCASE( ProefDebet ), '-' ) > 0, " +
                    "     IIF( Instr( UCASE( ProefDebet ), '-' ) > 1 , MID( ProefDebet, 1,  " +
                    "     INSTR( ProefDebet, '-' ) - 1), MID( ProefDebet, INSTR( ProefDebet, '-' ) + 1, LEN( ProefDebet )) ), Trim(ProefCredit) ) AS Credit " +
                    "FROM " +
                    " [IMPORT#TXT] " +
                    "ORDER BY Rekening";
            }
        }

        #region Privates
        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
            string result = string.Empty;

            Application xlObj = null;
            Workbook xlBook = null;
            Workbooks xlBooks = null;

            // Cultuurinfo tijdelijk vervangen om een fout met COM wisselen bij decimalen te voorkomen
            CultureInfo origionalCultureInfo = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlObj = new Application();
                xlObj.Visible = false;
                xlObj.ScreenUpdating = false;
                xlObj.DisplayAlerts = false;
                xlBooks = xlObj.Workbooks;
                xlBook = xlBooks.Open(volledigpadTeConvBestand);
                // Excel saves the workbook as tab-delimited text directly at the import path; the
                // code below splits each line of that file on tabs.
                xlBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlCurrentPlatformText, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlExclusive, Type.Missing, Type.Missing, Type.Missing, Type.Missing,Type.Missing);
            }
            finally
            {
                // The Close, ReleaseObject and Quit steps run in the finally so Excel is shut down
                // even when Open or SaveAs throws. The culture is restored last. The rewrite below
                // is reached only if no exception occurred.
                if ( xlBook != null )
                {
                    xlBook.Close( false );
                }
                this.ReleaseObject( xlBook );

                if ( xlBooks != null )
                {
                    xlBooks.Close();
                }
                this.ReleaseObject( xlBooks );

                if ( xlObj != null )
                {
                    xlObj.Quit();
                }
                this.ReleaseObject( xlObj );
                Thread.CurrentThread.CurrentCulture = origionalCultureInfo;
            }

            #region MAAK CORRECTE SCHEMA
            StringBuilder sb = new StringBuilder();
            string append = string.Empty;
            string[] tempLines = File.ReadAllLines(volledigPadTijdelijkBestand, Encoding.GetEncoding(1252));
            List<string[]> rows = new List<string[]>();
            string[] columns;

            // The longest first field over all lines, header lines included, sets the pad width.
            // For example, with first fields "5" and "1200" the width is 4 and "5" becomes "0005".
            int maxLengthKstn = 0;
            foreach (string line in tempLines)
            {
                columns = line.Split(new string[] { "\t" }, StringSplitOptions.None);
                rows.Add( columns );

                if(columns.Length > 0 && columns[0].Length > maxLengthKstn)
                {
                    maxLengthKstn = columns[0].Length;
                }
            }
            foreach(string[] row in rows)
            {
                // A description that holds a ';' is put in quotes so it stays one column.
                if (row.Length > 1 && row[1].Contains(KOLOM_SCHEIDER) && !row[1].StartsWith("\""))
                    row[1] = "\"" + row[1].Trim() + "\"";
                switch (row.Length)
                {
                    // Rows with fewer than four fields are written as an empty line.
                    case 1:
                    case 2:
                    case 3:
                        append = string.Empty;
                        break;

                    // The third field, with "(leeg)" removed, is placed directly before the padded
                    // first field with no separator, forming the Rekening column. For example,
                    // ["12","Kas","100","250,00"] with width 3 gives "100012;Kas;250,00;;",
                    // leaving ProefCredit and ProefSaldo empty.
                    case 4:
                        append = String.Format("{3}{1}{0}{2}{0}{4}{0}{0}", KOLOM_SCHEIDER, row[0].PadLeft(maxLengthKstn, '0'), row[1].Trim(), row[2].Replace("(leeg)", ""), row[3].Trim(new char[] { '"', '$', '€' }).Trim());
                        break;

                    // Rows with five or more fields are built the same way, with the fifth field
                    // filling ProefCredit; any fields after the fifth are dropped.
                    default:
                        append = String.Format("{3}{1}{0}{2}{0}{4}{0}{5}{0}", KOLOM_SCHEIDER, row[0].PadLeft( maxLengthKstn, '0' ), row[1].Trim(), row[2].Replace( "(leeg)", "" ), row[3].Trim( new char[] { '"', '$', '€' } ).Trim(), row[4].Trim( new char[] { '"', '$', '€' } ).Trim() );
                        break;
                }
                sb.AppendLine(append.Trim());
            }
            File.WriteAllText( volledigPadTijdelijkBestand, sb.ToString(), Encoding.GetEncoding( 1252 ) );
            #endregion
        }

        /// <summary>
        /// ReleaseComObject returns the remaining reference count, so the loop repeats until it
        /// reaches zero. A non-COM object yields 0 and ends the loop at once.
        /// </summary>
        private void ReleaseObject(object obj)
        {
            try
            {
                if (obj == null)
                {
                    return;
                }

                int refCount = 0;
                do
                {
                    refCount = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
                } while (refCount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
        #endregion

        #region Overrides
        /// <summary>
        /// De volledige naam van het te converteren excel bestand is vereist.
        /// </summary>
        /// <param name="volledigPadExportbestand">Excel algemeen met kostenplaats bestand: .xls of .xlsx</param>
        /// <param name="tijdelijkeDirectory">Directory voor gebruik van dit programma</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase) &&
                !Path.GetExtension(volledigPadExportbestand).Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Deze bestand is gelezen vanuit een tijdelijke directory, gebruik deze directory ook voor het wegschrijven van naar import.txt
            string volledigPadTijdelijkBestand = Path.Combine( tijdelijkeDirectory, "import.txt" );

            Converteer( volledigPadExportbestand, volledigPadTijdelijkBestand );
            // schema.ini is written into the same directory as import.txt, where the Jet text
            // driver looks for it; its [IMPORT.TXT] section describes that file.
            File.WriteAllText(
                Path.Combine(tijdelijkeDirectory, @"schema.ini"),
                this.Schema );
        }
        #endregion
    }
}
