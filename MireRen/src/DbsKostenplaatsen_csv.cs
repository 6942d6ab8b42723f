namespace MireRen
{
    using BelvaRix;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Extends the <see cref="PreConverter"/> for the DBS Kostenplaatsen csv format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class DbsKostenplaatsen_csv : PreConverter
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
                return "DBS met Kostenplaatsen (.csv)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "DbsKostenplaatsen_csv";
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
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Debet TEXT");
                schema.AppendLine("Col4=Credit TEXT");
                schema.AppendLine("Col5=BeginBalansDebet TEXT");
                schema.AppendLine("Col6=BeginBalansCredit TEXT");
                schema.AppendLine("Col7=BeginBalansSaldo TEXT");
                schema.AppendLine("Col8=VorigBalansDebet TEXT");
                schema.AppendLine("Col9=VorigBalansCredit TEXT");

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
     Trim( GrootboekNr ) As GrootboekNr
  , Trim( Omschrijving ) As Omschrijving
  , Trim( Debet ) As Debet
  , Trim( Credit ) As Credit
FROM [IMPORT#TXT]
WHERE NOT GrootboekNr IS NULL
ORDER BY GrootboekNr";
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
            var tmpFile = new StringBuilder();
            // This header line is consumed by ColNameHeader=True, so the schema names, not these,
            // are used for the columns.
            tmpFile.AppendLine("Grootboeknr;omschrijving;debet;credit;");

            string grootboekNr = "";
            string omschrijving = "";

            var dummy = 0;

            foreach (var line in lines)
            {
                var columns = line.Split(Convert.ToChar(KOLOM_SCHEIDER));

                // Only lines with exactly eight ";"-separated fields are processed; others are
                // skipped.
                if (columns.Length != 8)
                {
                    continue;
                }

                // A line with a numeric first column starts a new account; its number and
                // description are kept for the following cost-centre lines, which leave that
                // column empty.
                if (int.TryParse(columns[0], out dummy) && columns[0].Length > 0)
                {
                    grootboekNr = columns[0].Trim();
                    omschrijving = columns[1].Trim();
                }

                // The cost-centre code in column 3 is appended to the account number. Example:
                // account "8000" with cost centre "12" gives "800012".
                var fGrootboekNr = grootboekNr + columns[3];
                var fOmschrijving = omschrijving + "-" + columns[4];

                var temp = 0;
                // The combined number must still fit an int, which drops lines before the first
                // account and results longer than int range.
                if (!int.TryParse(fGrootboekNr, out temp))
                {
                    continue;
                }

                // The sign of column 7 decides the side: a value with "-" goes to Debet, otherwise
                // to Credit; the other side stays empty.
                var debet = this.IsDebet(columns[7]);
                var credit = this.IsCredit(columns[7]);

                tmpFile.AppendLine(fGrootboekNr + ";" + fOmschrijving + ";" + debet + ";" + credit + ";");
            }

            File.WriteAllText(volledigPadTijdelijkBestand, tmpFile.ToString(), Encoding.GetEncoding(1252));
        }

        /// <summary>
        /// Returns the amount is anegative or empty.
        /// </summary>
        /// <param name="bedrag">the amount to verify.</param>
        /// <returns>the amount or empty.</returns>
        private string IsDebet(string bedrag)
        {
            var debet = string.Empty;
            if (bedrag.Contains("-"))
            {
                // Substring(1) drops only the first character, assuming the "-" leads. Example:
                // "-50,00" gives "50,00".
                debet = bedrag.Substring(1);
            }

            return debet;
        }

        /// <summary>
        /// Returns the amount is not negative or empty.
        /// </summary>
        /// <param name="bedrag">the amount to verify.</param>
        /// <returns>the amount or empty.</returns>
        private string IsCredit(string bedrag)
        {
            var credit = string.Empty;
            if (!bedrag.Contains("-"))
            {
                credit = bedrag;
            }

            return credit;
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

            // schema.ini must be written into the same directory as import.txt for the text driver
            // to use it.
            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        /// <summary>Initializes a new instance of the <see cref="DbsKostenplaatsen_csv"/> class.</summary>
        public DbsKostenplaatsen_csv()
        {
            // No columns are skipped for this format.
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
