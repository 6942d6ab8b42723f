using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Text;

namespace MireRen
{
    /// <summary>
    /// Class voor conversie van Kraan huur (csv)
    /// </summary>
    public class Kraan_csv : PreConverter
    {
        #region Constants

        /// <summary>
        /// Kolom scheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";

        /// <summary>
        /// Aantal kolommen
        /// </summary>
        private const int AANTAL_KOLOMMEN = 9;

        #endregion // Constants

        /// <summary>
        /// Constructor
        /// </summary>
        public Kraan_csv()
        {
            // Empty list: no columns are skipped for this export.
            this.KolommenOverTeSlaan = new List<string>();
        }

        #region Properties

        /// <summary>
        /// De te vullen connectiestring afgeleid klassen
        /// </summary>
        public override string ConnectionString
        {
            get
            {
                // The @@ placeholder is replaced by the caller with the work directory holding
                // import.txt and schema.ini.
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Bool die bepaalt of het exportbestand de datasource van de query is
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Naam van het financieel pakket inclusief export type
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Kraan (.csv)";
            }
        }

        /// <summary>
        /// Id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "Kraan_csv";
            }
        }

        /// <summary>
        /// Schema bestand
        /// </summary>
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                // A comma as decimal symbol, matching the comma decimals of the copied csv file.
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=GrootboekNr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                // The csv has nine columns; only columns 1, 2, 8 and 9 are used. Columns 3 to 7
                // are placeholders that the query never selects.
                schema.AppendLine("Col3=Dummy TEXT");
                schema.AppendLine("Col4=Dummy TEXT");
                schema.AppendLine("Col5=Dummy TEXT");
                schema.AppendLine("Col6=Dummy TEXT");
                schema.AppendLine("Col7=Dummy TEXT");
                schema.AppendLine("Col8=Debet TEXT");
                schema.AppendLine("Col9=Credit TEXT");

                return schema.ToString();
            }
        }

        /// <summary>
        /// Sql voor conversie
        /// </summary>
        public override string Sql
        {
            get
            {
                // Columns 8 and 9 are used directly as debit and credit, with no sign splitting.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr 
                                , Trim( Omschrijving ) As Omschrijving 
                                , Trim( Debet ) As Debet 
                                , Trim( Credit ) As Credit 
                         FROM [IMPORT#TXT] 
                         WHERE NOT GrootboekNr IS NULL 
                         ORDER BY GrootboekNr";
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string ( en schema.ini bestand )
        /// </summary>
        /// <param name="volledigPadExportbestand">Bestand met volledig pad te converteren bestand</param>
        /// <param name="tijdelijkeDirectory">Tijdelijke directory voor werk bestanden</param>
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

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            // Geen conversie nodig, Lanlerix kan het zelf, dus kopieer het bestand alleen maar
            System.IO.File.Copy(volledigPadExportbestand, volledigPadTijdelijkBestand, true);

            // The schema must sit in the same directory as import.txt for the text driver to find
            // it.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        #endregion // Methods
    }
}
