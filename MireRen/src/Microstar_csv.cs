namespace MireRen
{
    using BelvaRix;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Extends the <see cref="PreConverter"/> for the Microstar csv format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class Microstar_csv : PreConverter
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
                // The "@@" placeholder is left in the string here; this class never replaces it.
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
                return "Microstar (.csv)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Microstar_csv";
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
                // The section name must match the temporary file name "import.txt" written by
                // ConverteerExportBestand, and the query reads it back as [IMPORT#TXT].
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Only Col1 to Col4 are filled by Converteer; Col5 to Col8 are never written to
                // the temporary file.
                schema.AppendLine("Col1=Rekening TEXT");
                schema.AppendLine("Col2=Naam TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");
                schema.AppendLine("Col5=Bedrag2 TEXT");
                schema.AppendLine("Col6=Bedrag3 TEXT");
                schema.AppendLine("Col7=Bedrag4 TEXT");
                schema.AppendLine("Col8=Niks5 TEXT");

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
  , Trim ( Debet ) AS Debet
  , Trim ( Credit )  AS Credit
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
            var tmpFile = new StringBuilder();
            var lines = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            foreach (var line in lines)
            {
                // The export quotes its fields and separates them with commas, so the line is
                // split at each comma plus opening quote before the remaining quotes are
                // stripped; a comma inside an amount such as "0,00" is left alone because it is
                // not followed by a quote, and a ';' in a description stays in its field.
                var columns = line.Split(new string[] { ",\"" }, StringSplitOptions.None);
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = columns[i].Replace("\"", string.Empty);
                var dummy = 0;
              // Only lines whose first column parses as an int are kept, which drops headers,
              // totals and blank lines; a line that passes but has fewer than seven columns throws
              // IndexOutOfRangeException in GetAmount.
              if (!int.TryParse(columns[0], out dummy))
                {
                    continue;
                }

                var grootboekNr = columns[0];
                var omschrijving = columns[1];

                // Debet and Credit each choose between two source columns (3 or 5, and 4 or 6), so
                // the temporary file always has exactly four columns to match Col1 to Col4 of the
                // schema.
                var debet = GetAmount(columns, AmounTypes.Debet);
                var credit = GetAmount(columns, AmounTypes.Credit);

                // The output has no header line, which matches ColNameHeader=False in the schema.
                tmpFile.AppendLine(grootboekNr + ";\"" + omschrijving + "\";" + debet + ";" + credit);
            }

            // The file is written in codepage 1252, which matches CharacterSet=1252 in the schema.
            File.WriteAllText(volledigPadTijdelijkBestand, tmpFile.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Returns the amount found.
        /// </summary>
        /// <param name="data">the array of found bedragen.</param>
        /// <param name="type">the <see cref="AmounTypes"/>.</param>
        /// <returns>the amount found.</returns>
        private string GetAmount(string[] data, AmounTypes type)
        {
            var amount = string.Empty;
            switch (type)
            {
                case AmounTypes.Debet:
                    // When column 3 is exactly "0,00" the amount is taken from column 5, and
                    // otherwise column 3 is used if column 5 is "0,00"; when neither equals "0,00"
                    // the result is empty. Example: 3="0,00", 5="12,50" gives "12,50".
                    if (data[3].Equals("0,00"))
                    {
                        amount = data[5];
                    }
                    else if (data[5].Equals("0,00"))
                    {
                        amount = data[3];
                    }

                    break;
                case AmounTypes.Credit:
                    // Same rule for credit with columns 4 and 6; the comparison is an exact string
                    // match, so "0" or "0.00" do not count as zero.
                    if (data[4].Equals("0,00"))
                    {
                        amount = data[6];
                    }
                    else if (data[6].Equals("0,00"))
                    {
                        amount = data[4];
                    }

                    break;
}

            return amount;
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

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new Exception("Bestand is niet van het correcte type");
            }
            ////bepaal tijdelijke verwerkings bestand
            var fileNameTmp = Path.Combine(tijdelijkeDirectory, "import.txt");
            ////Convert bestand
            this.Converteer(volledigPadExportbestand, fileNameTmp);

            // schema.ini must sit next to import.txt in the same directory for the text driver to
            // apply the column definitions.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        /// <summary>Initializes a new instance of the <see cref="Microstar_csv"/> class.</summary>
        public Microstar_csv()
        {
            // No columns are skipped for this format.
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Enumeration of the Ammont types.
        /// </summary>
        private enum AmounTypes
        {
            /// <summary>Enum entry for value Debet</summary>
            Debet, 

            /// <summary>Enum entry for value Credit</summary>
            Credit
        }
    }
}
