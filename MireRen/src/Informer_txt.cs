namespace MireRen
{
    using BelvaRix;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Extends the <see cref="PreConverter"/> for the Informer txt format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class Informer_txt : PreConverter
    {
        /// <summary>
        /// Constant value for the columnseparator.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Gets the ConnectionString to be used.
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Gets the ExportbestandIsDataSource to be used.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the FinancieelPakketEnType to be used.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Informer (.txt)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Informer_txt";
            }
        }

        /// <summary>
        /// Gets the Schema to be used.
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Rekening TEXT");
                schema.AppendLine("Col2=Naam TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");
                schema.AppendLine("Col5=SaldiBalansDebet TEXT");
                schema.AppendLine("Col6=SaldiBalansCredit TEXT");
                schema.AppendLine("Col7=Code TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// Gets the Sql  to be used.
        /// </summary>
        public override string Sql
        {
            get
            {
                return @"SELECT
     Trim( Rekening ) As GrootboekNr
  , Trim( Naam ) As Omschrijving
  , Trim( Debet ) As Debet
  , Trim( Credit ) As Credit
FROM [IMPORT#TXT]
WHERE NOT Rekening IS NULL
ORDER BY Rekening";
            }
        }

        /// <summary>
        /// Converts the volledigpadTeConvBestand.
        /// This by reading the <paramref name="volledigpadTeConvBestand"/> and storing the converted data in the <paramref name="volledigPadTijdelijkBestand"/>.
        /// </summary>
        /// <param name="volledigpadTeConvBestand">the full path of the file to convert.</param>
        /// <param name="volledigPadTijdelijkBestand">the full path of the tmp file.</param>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            var lines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));

            string[] cols;
            var tmpFile = new StringBuilder();
            // This header line is written because the schema sets ColNameHeader=True, so the
            // driver treats it as the column-name row rather than a data row; its first column is
            // the text "Nr" rather than a number.
            tmpFile.AppendLine("Nr;Omschrijving;Debet;Credit");

            foreach (var line in lines)
            {
                string tmpLine = "";
                // Input columns are tab-separated; the output uses ";" to match
                // Format=Delimited(;).
                cols = Regex.Split(line, "\t");
                var dummy = 0;
                // Only lines with at least six tab-separated columns whose first column parses as
                // an int are kept, so the indexing below stays inside the line.
                if (cols.Length < 6 || !int.TryParse(cols[0], out dummy))
                {
                    continue;
                }

                var grootboekNr = cols[0];
                // A description that holds a ';' is put in quotes so it stays one column.
                var omschrijving = cols[1].Contains(KOLOM_SCHEIDER) && !cols[1].StartsWith("\"") ? "\"" + cols[1].Replace("\"", "\"\"") + "\"" : cols[1];
                // Debit and credit come from the fifth and sixth input columns, skipping columns 2
                // and 3.
                var debet = cols[4];
                var credit = cols[5];

                // The trailing separator produces an empty fifth field on every line.
                tmpLine = grootboekNr + KOLOM_SCHEIDER + omschrijving + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit + KOLOM_SCHEIDER;

                tmpFile.AppendLine(tmpLine);
            }

            File.WriteAllText(volledigPadTijdelijkBestand, tmpFile.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Converts the <paramref name="volledigPadExportbestand"/>.
        /// </summary>
        /// <param name="volledigPadExportbestand">the full path to the Exportbestand.</param>
        /// <param name="tijdelijkeDirectory">The tmp directory.</param>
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            ////bepaal tijdelijke verwerkings bestand
            var fileNameTmp = Path.Combine(tijdelijkeDirectory, "import.txt");
            ////Convert bestand
            this.Converteer(volledigPadExportbestand, fileNameTmp);

            // schema.ini must be in the same directory as import.txt so the text driver picks it
            // up.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        /// <summary>Initializes a new instance of the <see cref="Informer_txt"/> class.</summary>
        public Informer_txt()
        {
            // No columns are skipped for this format.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
