using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Text;

namespace MireRen
{
    using System.Data.OleDb;
    using System.IO;

    /// <summary>
    /// Class voor conversie van eAccounting (csv)
    /// </summary>
    public class eAccounting_csv : PreConverter
    {
        #region Constants

        /// <summary>
        /// eAccounting kolom scheider
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";    

        #endregion // Constants

        /// <summary>
        /// Constructor
        /// </summary>
        public eAccounting_csv()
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
                return "eAccounting (.csv)";
            }
        }

        /// <summary>
        /// Id van het financieel pakket
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "eAccounting_csv";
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
                // The csv's first line holds column names; ColNameHeader=True keeps it out of the
                // data rows.
                schema.AppendLine("ColNameHeader=True");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=DELIMITED(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // The account number is read as DOUBLE, so a non-numeric value becomes NULL and is
                // filtered out by the WHERE clause.
                schema.AppendLine("Col1=GrootboekNr DOUBLE");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Kostenplaatsnr TEXT");
                schema.AppendLine("Col4=Kostenplaatsnaam TEXT");
                schema.AppendLine("Col5=Debet TEXT");
                schema.AppendLine("Col6=Credit TEXT");
                schema.AppendLine("Col7=Saldo TEXT");
               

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
                // Debit and credit come only from Saldo. A value with a minus goes to Credit
                // without the sign, otherwise to Debet. For example "-250,00" gives Debet 0 and
                // Credit "250,00". Rows with an empty description are dropped.
                return @"SELECT   Trim( GrootboekNr ) As GrootboekNr 
                                , Trim( Omschrijving ) As Omschrijving 
                                , IIF( Instr( UCASE( Saldo ), '-' ) > 0, 0, Saldo ) AS Debet
                                , IIF( Instr( UCASE( Saldo ), '-' ) > 0, MID( Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo )), 0 ) AS Credit
                         FROM [IMPORT#TXT] 
                         WHERE NOT GrootboekNr IS NULL AND Omschrijving <> ''
                         ORDER BY GrootboekNr";
            }
        }

        #endregion // Properties

        #region Methods

        /// <summary>
        /// Conversie van eAccounting
        /// </summary>
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // The file is copied unchanged; the schema supplies all the interpretation.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        /// <summary>
        /// Omzetting van het ingelezen bestand naar een bestand bruikbaar door de SQL string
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

            if ( !Path.GetExtension(volledigPadExportbestand).Equals( ".csv", StringComparison.CurrentCultureIgnoreCase ) )
            {
                throw new Exception("Bestand is niet van het correcte type");
            }

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            this.Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), this.Schema);
        }

        #endregion // Methods
    }
}
