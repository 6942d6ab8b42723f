namespace MireRen
{
    using BelvaRix;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Extends the <see cref="PreConverter"/> for the Fortuna csv format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class Fortuna_csv : PreConverter
    {
        /// <summary>
        /// Constant value for the columnseparator.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Variable to hold the number of columns in this format.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 10;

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
                return "Fortuna (.csv)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Fortuna_csv";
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
                // The first line of the export is taken as a header, so it is not read as data.
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Verdichting TEXT");
                // Rekening is DOUBLE, so rows where that column is not numeric come back as null
                // and are dropped by the WHERE clause.
                schema.AppendLine("Col2=Rekening DOUBLE");
                schema.AppendLine("Col3=Omschrijving TEXT");
                schema.AppendLine("Col4=niets4 TEXT");
                schema.AppendLine("Col5=niets5 TEXT");
                schema.AppendLine("Col6=niets6 TEXT");
                schema.AppendLine("Col7=niets7 TEXT");
                schema.AppendLine("Col8=niets8 TEXT");
                schema.AppendLine("Col9=niets9 TEXT");
                schema.AppendLine("Col10=niets10 TEXT");
                schema.AppendLine("Col11=niets11 TEXT");
                // Column 12 holds the amount and column 13 a 'D' or 'C' flag; columns 4 to 11 are
                // not used by the query.
                schema.AppendLine("Col12=bedrag TEXT");
                schema.AppendLine("Col13=bedragType TEXT");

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
  , Trim( Omschrijving ) As Omschrijving
  , IIF (bedragType = 'D' ,Trim( bedrag ),0) As Debet
  , IIF (bedragType = 'C' ,Trim( bedrag ),0) As  Credit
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
            // The export is copied unchanged, with overwrite, and the schema describes its raw
            // layout.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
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

            File.WriteAllText(Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        /// <summary>Initializes a new instance of the <see cref="Fortuna_csv"/> class.</summary>
        public Fortuna_csv()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
