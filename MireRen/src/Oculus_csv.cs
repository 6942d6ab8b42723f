/*
 * Prepares an Oculus semicolon export for the Jet text provider by copying it unchanged to
 * import.txt in the temporary directory. It also writes a schema.ini that names the file's nine
 * columns. ConverteerExportBestand checks the path and extension, copies the file through
 * Converteer, and then writes Schema. The Sql reads only the account, description and balance
 * columns and splits the balance into Debet and Credit.
 */
using System;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Oculus_csv : PreConverter
    {
        #region Private

        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 9;

        #endregion

        #region Public

        public override string ConnectionString
        {
            get
            {
                return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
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
            get
            {
                return "Oculus (.csv)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Oculus_csv";
            }
        }

        public override string Schema
        {

            get
            {
                StringBuilder schema = new StringBuilder();
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                // The decimal symbol here is a point, where the MPlus schema uses a comma.
                schema.AppendLine("DecimalSymbol=.");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                // Columns 1-3 and 6-8 are placeholders that the Sql never selects. fldSaldo is
                // TEXT so that the query can look for a minus sign in it.
                schema.AppendLine("Col1=DUMMY TEXT");
                schema.AppendLine("Col2=DUMMY TEXT");
                schema.AppendLine("Col3=DUMMY TEXT");
                schema.AppendLine("Col4=fldRekeningcode TEXT");
                schema.AppendLine("Col5=fldOmschrijving TEXT");
                schema.AppendLine("Col6=DUMMY TEXT");
                schema.AppendLine("Col7=DUMMY TEXT");
                schema.AppendLine("Col8=DUMMY TEXT");
                schema.AppendLine("Col9=fldSaldo TEXT");

                return schema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A balance containing a minus goes to Credit as the text after the first minus;
                // otherwise the trimmed balance goes to Debet. For example -80.00 gives Debet 0
                // and Credit 80.00, and 80.00 gives Debet 80.00 and Credit 0.
                return @"SELECT   Trim( fldRekeningcode ) As GrootboekNr , Trim( fldOmschrijving ) As Omschrijving , IIF( Instr( UCASE( fldSaldo ), '-' ) > 0, 0, Trim(fldSaldo) ) AS Debet , IIF( Instr( UCASE( fldSaldo ), '-' ) > 0, MID(fldSaldo, INSTR( fldSaldo, '-' ) + 1, LEN( fldSaldo )), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT fldRekeningcode IS NULL ORDER BY fldRekeningcode";
            }
        }

        #endregion

        #region Public methods

        public Oculus_csv()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
            // Only this converter puts a value, SUBTOT, into KolommenOverTeSlaan; the Eva, MPlus
            // and ShipNet converters leave the list empty.
            this.KolommenOverTeSlaan.Add("SUBTOT");
        }

        #endregion

        #region Private Methods

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Overwrite is true, so an import.txt left from an earlier run is replaced instead of
            // raising an exception.
            File.Copy(volledigpadTeConvBestand, volledigPadTijdelijkBestand, true);
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            // Only .csv passes, and the comparison ignores case.
            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
    }
}
