/*
 * Prepares a Varial text export, which is already separated by ';', for the Jet text driver.
 * ConverteerExportBestand validates the path, Converteer copies the file unchanged to import.txt
 * in the temporary directory, and a schema.ini with 32 named text columns is written next to it.
 * Sql then takes Code as the ledger number and splits Saldo into debit and credit by its minus
 * sign. Because nothing is rewritten, the export must already use the column order, ';' separator,
 * ',' decimal symbol and code page 1252 that Schema declares.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Text;
using System.IO;

namespace MireRen
{
    /// <summary>
    /// Varial (.txt)
    /// </summary>
    public class Varial_txt : PreConverter
    {
        /// <summary>
        /// Same separator as Format=Delimited(;) in Schema.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Equals the number of Col entries in Schema.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 32;

        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                return false;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Varial (.txt)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "Varial_txt";
            }
        }
        #endregion IdFinancieelPakket

        #region Schema
        public override string Schema
        {
            get
            {
                StringBuilder schema = new StringBuilder();

                schema.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=False: the first line is read as data. Column names come only from
                // the Col entries below, which must follow the order of the fields in the Varial
                // file.
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Firma TEXT");
                schema.AppendLine("Col2=Code TEXT");
                schema.AppendLine("Col3=Omschrijving TEXT");
                schema.AppendLine("Col4=Type TEXT");
                schema.AppendLine("Col5=Categorie TEXT");
                schema.AppendLine("Col6=Valuta TEXT");
                schema.AppendLine("Col7=Boekjaar TEXT");
                schema.AppendLine("Col8=JaarVan TEXT");
                schema.AppendLine("Col9=JaarTot TEXT");
                schema.AppendLine("Col10=Beginsaldo TEXT");
                schema.AppendLine("Col11=Debet TEXT");
                schema.AppendLine("Col12=Credit TEXT");
                schema.AppendLine("Col13=Saldo TEXT");
                schema.AppendLine("Col14=Vergelijkingsjaar TEXT");
                schema.AppendLine("Col15=VergelijkingsjaarVan TEXT");
                schema.AppendLine("Col16=VergelijkingsjaarTot TEXT");
                schema.AppendLine("Col17=Beginsaldo-vergelijking TEXT");
                schema.AppendLine("Col18=DebetVergelijking TEXT");
                schema.AppendLine("Col19=CreditVergelijking TEXT");
                schema.AppendLine("Col20=BalansVergelijking TEXT");
                schema.AppendLine("Col21=Afwijking TEXT");
                schema.AppendLine("Col22=Notitie TEXT");
                schema.AppendLine("Col23=Analysecode1 TEXT");
                schema.AppendLine("Col24=Analysecode2 TEXT");
                schema.AppendLine("Col25=Analysecode3 TEXT");
                schema.AppendLine("Col26=Analysecode4 TEXT");
                schema.AppendLine("Col27=Analysecode5 TEXT");
                schema.AppendLine("Col28=Analysecode6 TEXT");
                schema.AppendLine("Col29=Analysecode7 TEXT");
                schema.AppendLine("Col30=Analysecode8 TEXT");
                schema.AppendLine("Col31=Analysecode9 TEXT");
                schema.AppendLine("Col32=Analysecode10 TEXT");

                return schema.ToString();
            }
        }
        #endregion Schema

        #region SQL
        public override string Sql
        {
            get
            {
                // Alle niet lege records ophalen in volgorde van code

                return "SELECT   Trim( Code ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( Saldo ), '-' ) > 0, 0, Saldo ) AS Debet , IIF( Instr( UCASE( Saldo ), '-' ) > 0, MID( Saldo, INSTR( Saldo, '-' ) + 1, LEN( Saldo )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT Code IS NULL ORDER BY Code";
            }
        }
        #endregion SQL


        #region Converteer
        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Het bestand is al door Varial aangemaakt met voor elke kolom een scheider. 
            // We hoeven het bestand alleen maar te kopieren.

            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }
        #endregion Converteer

        #region ConverteerExportBestand
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // Checks run in this order: path set, file present, extension .txt compared without
            // case. Each failure throws a plain Exception before anything is copied.
            if (string.IsNullOrEmpty(volledigPadExportbestand))
            {
                throw new Exception("volledigPadExportbestand niet gezet.");
            }

            if (!System.IO.File.Exists(volledigPadExportbestand))
            {
                throw new Exception("Bestand " + volledigPadExportbestand + " bestaat niet.");
            }

            if (!System.IO.Path.GetExtension(volledigPadExportbestand).Equals(".txt", StringComparison.CurrentCultureIgnoreCase))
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
        public Varial_txt()
            : base()
        {

            this.KolommenOverTeSlaan = new List<string>();

        }
        #endregion Ctor
    }
}
