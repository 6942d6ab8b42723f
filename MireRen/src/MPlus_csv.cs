/*
 * Turns an MPlus semicolon export into a three-column text file, import.txt, plus a matching
 * schema.ini in the temporary directory; the Jet text provider then queries these.
 * ConverteerExportBestand checks the input, lets Converteer rewrite the lines, and writes Schema
 * last. The [IMPORT.TXT] section in Schema must match that file name. The Sql splits the signed
 * balance into Debet and Credit.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;

namespace MireRen
{
    public class MPlus_csv : PreConverter
    {
        #region Private

        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 3;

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
                return "MPlus (.csv)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "MPlus_csv";
            }
        }

        public override string Schema
        {

            get
            {
                StringBuilder schema = new StringBuilder();
                // Describes the file Converteer writes: no header, Windows-1252 text, a comma as
                // decimal symbol, and the three fields it emits, in order.
                schema.AppendLine("[IMPORT.TXT]");
                schema.AppendLine("ColNameHeader=False");
                schema.AppendLine("CharacterSet=1252");
                schema.AppendLine("DecimalSymbol=,");
                schema.AppendLine("Format=Delimited(;)");
                schema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                schema.AppendLine("Col1=Reknr TEXT");
                schema.AppendLine("Col2=Omschrijving TEXT");
                schema.AppendLine("Col3=Saldo DECIMAL");

                return schema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // A positive Saldo goes to Debet, and any other Saldo goes to Credit as its
                // absolute value; rows with Saldo 0 are filtered out. For example -45,10 gives
                // Debet 0 and Credit 45,10. [IMPORT#TXT] is the provider's way of writing
                // import.txt.
                return @"SELECT   Trim( Reknr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( IIF( Saldo > 0, Saldo, 0 ) ) AS Debet , Trim( IIF( Saldo > 0, 0, ABS( Saldo ) ) ) AS Credit FROM [IMPORT#TXT] WHERE NOT Reknr IS NULL AND Saldo <> 0 ORDER BY Reknr";
            }
        }

        #endregion

        #region Public methods

        public MPlus_csv()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion

        #region Private Methods

        private void Converteer(string volledigpadTeConvBestand, string volledigPadTijdelijkBestand)
        {
            // Empties or creates the target first, because every output line below is appended to
            // it.
            File.WriteAllText(volledigPadTijdelijkBestand, "");

            string[] regels = File.ReadAllLines(volledigpadTeConvBestand, Encoding.GetEncoding(1252));
            // True when there are at least four lines and none of the first four contains "Totaal
            // t/m". The flag decides below which field holds the balance.
            bool totaalOnderin = regels.Count() > 3 && (!(regels[0] + regels[1] + regels[2] + regels[3]).Contains("Totaal t/m")); 
            foreach (string regel in regels)
            {
                // Quotes are stripped before splitting, and lines with fewer than three fields are
                // skipped.
                string[] velden = regel.Replace("\"", "").Split(';');
                if (velden.Count() > 2)
                {
                    int codeSBkolomWaardeZonderZero = 0;
                    // On a failed parse the value stays 0, so header lines, non-numeric codes and
                    // code 0 are all skipped by the check below.
                    int.TryParse(velden[1], out codeSBkolomWaardeZonderZero);
                    if (codeSBkolomWaardeZonderZero != 0)
                    {
                        // The balance is counted from the end: the third-last field when the flag
                        // is false, the last when it is true. For the fields a;8000;Omzet;120;0;95
                        // that gives 8000;Omzet;120 or 8000;Omzet;95.
                        if (!totaalOnderin)
                            File.AppendAllText(volledigPadTijdelijkBestand, velden[1] + KOLOM_SCHEIDER + velden[2] + KOLOM_SCHEIDER + velden[velden.Count() - 3] + Environment.NewLine, Encoding.GetEncoding(1252));
                        else
                            File.AppendAllText(volledigPadTijdelijkBestand, velden[1] + KOLOM_SCHEIDER + velden[2] + KOLOM_SCHEIDER + velden[velden.Count() - 1] + Environment.NewLine, Encoding.GetEncoding(1252));
                    }
                }
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {

            if (string.IsNullOrEmpty(volledigPadExportbestand))
                throw new Exception("volledigPadExportbestand niet gezet.");

            if (!File.Exists(volledigPadExportbestand))
                throw new Exception(string.Format("Bestand {0} bestaat niet.", volledigPadExportbestand));

            if (!Path.GetExtension(volledigPadExportbestand).Equals(".csv", StringComparison.CurrentCultureIgnoreCase))
                throw new Exception("Bestand is niet van het correcte type");

            string volledigPadTijdelijkBestand = System.IO.Path.Combine(tijdelijkeDirectory, "import.txt");

            Converteer(volledigPadExportbestand, volledigPadTijdelijkBestand);

            // Written after the data file, into the same directory, where the text provider looks
            // for it.
            File.WriteAllText(System.IO.Path.Combine(tijdelijkeDirectory, "schema.ini"), Schema);
        }

        #endregion
    }
}
