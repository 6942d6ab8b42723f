using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace MireRen
{
    /// <summary>
    /// Eva converter: reads the first sheet of an Eva .xls export through Excel, renames it and
    /// saves a copy whose account numbers are stripped of a leading S or P and of dashes and dots.
    /// </summary>
    public class Eva_xls
        : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 10;

        /// <summary>
        /// The @@ placeholder is replaced once by ConverteerExportBestand with the path of the
        /// saved copy. Because the field itself is overwritten, a second call on the same instance
        /// finds no @@ and keeps the first path.
        /// </summary>
        private string connectionString =
            "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;"
            + "Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";"
            + "Persist Security Info=False";

        public Eva_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// The export is never read directly; the reporting tool reads the copy written into the
        /// temporary directory.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Eva (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Eva_xls"; }
        }

        /// <summary>
        /// Describes a semicolon-delimited IMPORT.TXT. This converter writes a workbook and writes
        /// no schema.ini, so this text is not what the Sql below reads.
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
                sb.AppendLine("Col1=acct_nr Text");
                sb.AppendLine("Col2=acct_name TEXT");
                sb.AppendLine("Col3=acct_type TEXT");
                sb.AppendLine("Col4=pa_code TEXT");
                sb.AppendLine("Col5=rng_code Text");
                sb.AppendLine("Col6=acct_bal Text");
                sb.AppendLine("Col7=dr2_amt Text");
                sb.AppendLine("Col8=cr2_amt Text");
                sb.AppendLine("Col9=dr_amt Text");
                sb.AppendLine("Col10=cr_amt Text");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
 				// Reads the sheet renamed to LANLERIX by Converteer. F3 holds a single balance:
 				// without a minus sign it becomes Debet; with one, the part after the minus
 				// becomes Credit. For example, "-250" gives Debet 0 and Credit 250.
 				return "SELECT " 
				     + "  Trim( B.F1 ) AS GrootboekNr " 
					 + " , Trim(B.F2) As Omschrijving "
					 + " , IIF(INSTR(B.F3,'-') < 1, Trim( B.F3 ),0) AS Debet "
				     + " , IIF(INSTR(B.F3,'-') > 0, Trim( MID ( B.F3, INSTR(B.F3,'-')+1) ),0) AS Credit " 
				  + " FROM "
					 + " [LANLERIX$] B "
				  + " WHERE "
					 + " B.F1 IS NOT NULL "
				  + " ORDER BY B.F1";
            }
        }

        #region Privates
        /// <summary>
        /// Konvertiert het bestand met de Eva data van excel (.xls) naar Microsoft Txt (.txt)
        /// zodat deze  door Lanlerix ingelezen kan worden.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">Het volledige pad en de naam van het bestand dat geconverteerd moet worden</param>
        /// <param name="volledigPadTijdelijkBestand">Het volledige pad en de naam van het bestand waar de geconverteerde data in komt</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            Application xlObj = null;
            Workbook xlBook = null;
            Worksheet xlSheet = null;
            string gbNr = string.Empty;

            // Cultuurinfo tijdelijk vervangen om een fout met COM wisselen bij decimalen te voorkomen
            CultureInfo origionalCultureInfo = Thread.CurrentThread.CurrentCulture;
            try
            {
                // Culture switch: the original culture is restored in finally, whether or not the
                // conversion succeeds.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                xlObj = new Application();
                xlObj.Visible = false;
                xlObj.ScreenUpdating = false;
                xlObj.DisplayAlerts = false;
                xlBook = xlObj.Workbooks.Open(volledigpadTeConvBestand);
                xlSheet = (Worksheet)xlBook.Worksheets[1];
                // The name must match the [LANLERIX$] table in Sql.
                xlSheet.Name = "LANLERIX";
                // The copy is saved before the account numbers are rewritten. The changes made
                // afterwards reach that file only through the Save call below, because after
                // SaveAs the workbook refers to the copy.
                xlBook.SaveAs(volledigPadTijdelijkBestand, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                if (xlSheet != null)
                {
                    Range r = xlSheet.UsedRange;
                    for (int row = 1; row <= r.Rows.Count; row++)
                    {
                        try
                        {
                            // Empty cells make Value2 null, and ControleerGrootboekNummer fails on
                            // an empty string. Either exception is swallowed by the catch below,
                            // so such rows keep their original value.
                            string value = ((Range)xlSheet.Cells[row, 1]).Value2.ToString();
                            ((Range)xlSheet.Cells[row, 1]).Value2 = ControleerGrootboekNummer(ref value);
                            value.ToString();
                        }
                        catch
                        {
                            //nada
                        }
                    }

                    // Writes the rewritten account numbers into the copy at
                    // volledigPadTijdelijkBestand; the input export is left unchanged.
                    xlBook.Save();
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {
                if (xlBook != null)
                {
                    // Closing without saving drops any unsaved changes. Quit then ends the hidden
                    // Excel instance.
                    xlBook.Close(false);
                }

                xlBook = null;
                if (xlObj != null)
                {
                    xlObj.Quit();
                }

                xlObj = null;
                Thread.CurrentThread.CurrentCulture = origionalCultureInfo;
            }
        }

        /// <summary>
        /// Verwijdert de "S" en "P" in de grootboeknummers van Eva.
        /// </summary>
        /// <param name="Grootboeknummer"></param>
        /// <returns></returns>
        private string ControleerGrootboekNummer(ref string Grootboeknummer)
        {
            //Check op eerste karrakter is S (balans) of P (resultaat)
            char c;
            // The input must not be empty: indexing position 0 of an empty string throws. For
            // example, "S12-34.5" becomes "12345".
            c = Grootboeknummer[0];
            if (c.Equals('S') || Grootboeknummer[0].Equals('P'))
            {
                //Eerste karakter verwijderen
                Grootboeknummer = Grootboeknummer.Substring(1);
            }

            //Check van formaat, met dashes of met puntjes..
            if (Grootboeknummer.Contains('-') || Grootboeknummer.Contains('.'))
            {
                //zonder staat in Lanlerix standaard..
                Grootboeknummer = Grootboeknummer.Replace("-", "");
                Grootboeknummer = Grootboeknummer.Replace(".", "");
            }

            return Grootboeknummer;
        }
        #endregion

        #region Overridden methods

        /// <summary>
        /// De volledige naam van het te converteren excel bestand is vereist.
        /// </summary>
        /// <param name="volledigPadExportbestand">Eva excel bestand</param>
        /// <param name="tijdelijkeDirectory">Directory voor gebruik van dit programma</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Preconditions: the path must be set, the file must exist and its extension must be
            // .xls, in any letter case.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            // Deze bestand is gelezen vanuit een tijdelijke directory, gebruik deze directory ook voor het wegschrijven van naar import.txt
            string volledigPadTijdelijkBestand = string.Concat(tijdelijkeDirectory, Path.DirectorySeparatorChar, "import", Path.GetExtension(volledigPadExportbestand));
            // Voeg de tijdelijke import naam toe aan het connectie object voor later gebruik
            connectionString = connectionString.Replace("@@", volledigPadTijdelijkBestand);
            // The connection string is already set before the conversion runs, so if the
            // conversion fails the connection string still points at a copy that may not exist.
            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);
        }
        #endregion
    }
}
