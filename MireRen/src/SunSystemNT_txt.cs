/*
 * Converts a tab-separated SunSystems NT text export into a semicolon-separated import.txt and
 * writes a matching schema.ini, so the Jet text driver can run Sql over the temporary directory.
 * ConverteerExportBestand accepts only .txt files. Converteer keeps lines that have at least 11
 * tab fields and a nonzero numeric account, with BepaalWaarde cleaning each field it uses. The D
 * or C marker in the eleventh field decides whether the amount lands in the debit or the credit
 * column.
 */
using System;
using BelvaRix;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Text;
using System.IO;
using System.Data.OleDb;
using System.Linq;

namespace MireRen
{
    public class SunSystemNT_txt : PreConverter
    {

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 11;

        public SunSystemNT_txt()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "SunSystems NT (.txt)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "SunSystemNT_txt"; }
        }

        public override string Schema
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("[IMPORT.TXT]");
                sb.AppendLine("ColNameHeader=False");
                sb.AppendLine("CharacterSet=1252");
                // Amounts are copied unchanged from the export, and the driver reads them with a
                // period as the decimal symbol.
                sb.AppendLine("DecimalSymbol=.");
                sb.AppendLine("Format=Delimited(;)");
                sb.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sb.AppendLine("Col1=fldNummer TEXT");
                sb.AppendLine("Col2=fldOmschrijving TEXT");
                sb.AppendLine("Col3=fldDebet TEXT");
                sb.AppendLine("Col4=fldCredit TEXT");

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Rows with an empty fldNummer are left out, and ordering is on the account as
                // text.
                return @"SELECT   Trim( fldNummer ) As GrootboekNr , Trim( fldOmschrijving ) As Omschrijving , Trim( fldDebet ) As Debet , Trim( fldCredit ) As Credit FROM [IMPORT#TXT] WHERE NOT fldNummer IS NULL ORDER BY fldNummer";
            }
        }

        /// <summary>
        /// Appends the trimmed field of kolomBreedte characters at startIndex plus a separator, and
        /// returns the index just past it. When the line is too short, only an empty field is added
        /// and startIndex comes back unchanged: width 10 at index 5 on a 12-character line adds
        /// just ";" and returns 5.
        /// </summary>
        private int VoegKolomAanRegelToe(string regel, ref string nieuweRegel, int kolomBreedte, int startIndex)
        {
            if (regel.Length < startIndex + kolomBreedte)
            {
                nieuweRegel += KOLOM_SCHEIDER;
            }
            else
            {
                nieuweRegel += regel.Substring(startIndex, kolomBreedte).Trim() + KOLOM_SCHEIDER;
                startIndex = startIndex + kolomBreedte;
            }
            return startIndex;
        }

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {

            string[] teconverterenLines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            StringBuilder nieuweImport = new StringBuilder();

            string nieuweRegel = string.Empty;
            foreach (string teconverterenLine in teconverterenLines)
            {
                var cols = teconverterenLine.Split('\t');
                // The amount and its D or C marker sit at indexes 9 and 10, so lines with 10 or
                // fewer fields are skipped.
                if (cols.Count() > 10)
                {
                    // Hyphens in the account become zeros, so 1000-10 becomes 1000010.
                    string tmp1 = BepaalWaarde(cols[0]).Replace("-", "0");
                    string tmp2 = BepaalWaarde(cols[1]);
                    string tmp3 = BepaalWaarde(cols[9]);
                    string tmp4 = BepaalWaarde(cols[10]);

                    double dbl1 = 0.0;
                    // A failed parse leaves dbl1 at 0, so lines whose account isn't a nonzero
                    // number under the current culture, such as headers, are dropped.
                    Double.TryParse(tmp1, out dbl1);
                    if (dbl1 != 0.0)
                    {
                        // The description is quoted so that a semicolon inside it stays in one
                        // column, and BepaalWaarde has already removed all double quotes from it.
                        // Marker D puts the amount in the debit field and C in the credit field;
                        // any other marker gives 0 in both. Example: 1000;"Kas";125.50;0 for
                        // marker D.
                        nieuweRegel = tmp1 + KOLOM_SCHEIDER + "\"" + tmp2 + "\"" + KOLOM_SCHEIDER + ((tmp4 == "D") ? tmp3 : "0") + KOLOM_SCHEIDER + ((tmp4 == "C") ? tmp3 : "0");
                        nieuweImport.AppendLine(nieuweRegel);
                    }
                }
            }
            File.WriteAllText(volledigPadTijdelijkBestand, nieuweImport.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Cleans spreadsheet-style text: one leading = is dropped and every double quote is
        /// removed, so ="0123" becomes 0123.
        /// </summary>
        private string BepaalWaarde(string parveld)
        {
            string returnwaarde = parveld;

            if (returnwaarde.StartsWith("="))
            {
                returnwaarde = returnwaarde.Substring(1);
            }

            if (returnwaarde.Contains("\""))
            {
                returnwaarde = returnwaarde.Replace("\"", "");
            }

            return returnwaarde;
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");

            // Only the .txt extension is accepted, compared case-insensitively.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string tijdelijkbestand = Path.Combine(tijdelijkeDirectory, "import.txt");
            Converteer(volledigPadExportbestand, tijdelijkbestand);

            // schema.ini is written next to import.txt so the text driver picks up the four column
            // definitions for it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }
    }
}
