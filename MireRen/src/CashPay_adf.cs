/*
 * Turns a fixed-width Cash & Pay export into semicolon-separated text that the Jet text driver can
 * query. ConverteerExportBestand checks the input, has Converteer write import.txt in the
 * temporary directory, and then writes schema.ini beside it. The [IMPORT.TXT] section of
 * schema.ini names the 15 columns that Sql refers to. Converteer cuts each input line into fields
 * by the widths in Kolombreedtes, with VoegKolomAanRegelToe taking one field at a time and
 * advancing the position. The order of those calls must match both the enum widths and the Col
 * entries in Schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using BelvaRix;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;

namespace MireRen
{
    /// <summary>
    /// Converteer CashPay
    /// </summary>
    public class CashPay_adf : PreConverter
    {
        #region Properties
        /// <summary>
        /// This separator goes between output fields and is declared in schema.ini. Semicolons in
        /// the input are turned into commas so they cannot split a field.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        /// <summary>
        /// Used as the width of the account-number and group fields in Kolombreedtes, 15 characters
        /// each.
        /// </summary>
        private const int AANTAL_KOLOMMEN = 15;
        
        public override string ConnectionString
        {
            // Uses the Jet text provider. This class does not fill in the @@ placeholder.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Cash & Pay (.adf)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "CashPay_adf"; }
        }

        public override string Schema
        {
            get
            {
                // ConverteerExportBestand writes this text to schema.ini, and the Jet text driver
                // reads it from the directory of the data file. The section name must match
                // import.txt. With ColNameHeader=False the first line counts as data, and every
                // column is TEXT, so amounts arrive as strings.
                var sbSchema = new StringBuilder();

                sbSchema.AppendLine("[IMPORT.TXT]");
                sbSchema.AppendLine("ColNameHeader=False");
                sbSchema.AppendLine("CharacterSet=1252");
                sbSchema.AppendLine("DecimalSymbol=.");
                sbSchema.AppendLine("Format=Delimited(" + KOLOM_SCHEIDER + ")");
                sbSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sbSchema.AppendLine("Col1=B1 TEXT");
                sbSchema.AppendLine("Col2=RC TEXT");
                sbSchema.AppendLine("Col3=ONBEKENDGROEP1 TEXT");
                sbSchema.AppendLine("Col4=ONBEKENDGROEP2 TEXT");
                sbSchema.AppendLine("Col5=Reknr TEXT");
                sbSchema.AppendLine("Col6=Type TEXT");
                sbSchema.AppendLine("Col7=Groep TEXT");
                sbSchema.AppendLine("Col8=Omschrijving TEXT");
                sbSchema.AppendLine("Col9=Datum TEXT");
                sbSchema.AppendLine("Col10=ONBEKENDGROEP3 TEXT");
                sbSchema.AppendLine("Col11=ONBEKENDGROEP4 TEXT");
                sbSchema.AppendLine("Col12=Mutatie TEXT");
                sbSchema.AppendLine("Col13=Debet TEXT");
                sbSchema.AppendLine("Col14=Credit TEXT");
                sbSchema.AppendLine("Col15=Rest TEXT");

                return sbSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Jet writes the table as [IMPORT#TXT] because a dot in a table name is written as
                // #. Takes trimmed Reknr, Omschrijving, Debet and Credit from each line whose
                // Reknr is not empty. There is no ORDER BY, so rows come in file order.
                return "SELECT   Trim( Reknr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT Reknr IS NULL ";

            }
        }
        #endregion Properties


        #region Methods
        /// <summary>
        /// Appends the next kolomBreedte characters from startIndex, trimmed and followed by a
        /// separator, to nieuweRegel, and returns the position after them. If the line is too short
        /// to hold the whole field, it appends only a separator and returns startIndex unchanged.
        /// Example: width 20 from position 0 appends characters 0 to 19 and returns 20.
        /// </summary>
        private int VoegKolomAanRegelToe ( string regel , ref string nieuweRegel , int kolomBreedte , int startIndex )
            {
            if ( ( regel.Length ) < startIndex+kolomBreedte )
                nieuweRegel += KOLOM_SCHEIDER ;
            else
                {
                nieuweRegel += regel.Substring ( startIndex , kolomBreedte ).Trim () +KOLOM_SCHEIDER ;
                startIndex+=kolomBreedte ;
                }
            return startIndex ;
            }
        

        private void Converteer ( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
            {
            var alleRegelsUitTeConvBestand = File.ReadAllLines ( volledigpadTeConvBestand ) ;

            var sBnewFile = new StringBuilder() ;
            var nieuweRegel = string.Empty ;
            var orginalLine = string.Empty ;
            var huidigKolIndex = 0 ;

            // The old import.txt is removed first, and the StreamWriter below opens with append
            // false, so no lines from an earlier run remain.
            if ( File.Exists ( volledigPadTijdelijkBestand ) )
                {
                File.Delete ( volledigPadTijdelijkBestand ) ;
                }
            using ( var myWriteStream = new StreamWriter ( volledigPadTijdelijkBestand , false , Encoding.GetEncoding ( 1252 ) ) )
                {
                using ( var myReadStream = new StreamReader ( volledigpadTeConvBestand , Encoding.GetEncoding ( 1252 ) ) )
                    {
                    // Reads until Peek reports the end of the stream and writes one output line
                    // per input line, empty input lines included.
                    while ( myReadStream.Peek () >= 0 )
                        {
                        var beginLine = myReadStream.ReadLine () ;

                        huidigKolIndex = 0 ;
                        nieuweRegel = string.Empty ;

                        var actualLineLend = 0 ;

                        // The widths add up to 483, the total line length of the fixed-width
                        // layout. The sum is recomputed for every line.
                        foreach(Kolombreedtes lengteKolom in Enum.GetValues(typeof(Kolombreedtes)))
                            {
                            actualLineLend += (int)lengteKolom ;
                            }
                        // Quotes become spaces, and semicolons become commas, rather than being
                        // removed, so the character positions of the fixed-width fields do not
                        // shift.
                        beginLine = beginLine.Replace ( "\"" , " " ) ;
                        beginLine = beginLine.Replace ( KOLOM_SCHEIDER , "," ) ;

                        var extraSpaces = actualLineLend - beginLine.Length ;
                        // Short lines are padded with spaces to 483 characters, so every field
                        // lies inside the line and VoegKolomAanRegelToe never takes its short-line
                        // branch. Example: a 300-character line gets 183 spaces. In a longer line,
                        // anything past position 482 is ignored.
                        orginalLine = beginLine + string.Empty.PadRight ( extraSpaces > 0 ? ( extraSpaces ) : 0 ) ;
                        // Fields are taken in enum order: B1 at 0 to 19, RC at 20 to 49, and so
                        // on, with Reknr at 100 to 114 and Rest at 317 to 482. Each field is
                        // followed by a separator, so every output line ends with one.
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_B1 , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_RC , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_ONBEKENDGROEP1 , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_ONBEKENDGROEP2 , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_GROOTBOEK , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_TYPE , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_GROEP , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_OMSCHRIJVING , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_DATUM , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_ONGEKENDGROEP3 , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_ONGEKENDGROEP4 , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_MUTATIE , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_DEBET , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_CREDIT , huidigKolIndex ) ;
                        huidigKolIndex = VoegKolomAanRegelToe ( orginalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_REST , huidigKolIndex ) ;

                        myWriteStream.WriteLine ( nieuweRegel ) ;
                        }
                    }
                }
            }

        public override void ConverteerExportBestand ( string volledigPadExportbestand , string tijdelijkeDirectory )
            {
            if ( string.IsNullOrEmpty ( volledigPadExportbestand ) )
                {
                throw new Exception ( "volledigPadExportbestand niet gezet." ) ;
                }
            if ( false == File.Exists ( volledigPadExportbestand ) )
                {
                throw new Exception ( "Bestand " + volledigPadExportbestand + " bestaat niet." ) ;
                }
            if ( false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".adf" , StringComparison.CurrentCultureIgnoreCase ) )
                {
                throw new Exception ( "Bestand is niet van het correcte type" ) ;
                }

            var volledigPadTijdelijkBestand = Path.Combine ( tijdelijkeDirectory , "import.txt" ) ;

            Converteer ( volledigPadExportbestand , volledigPadTijdelijkBestand ) ;

            // schema.ini is written after the data file and is overwritten on each call.
            File.WriteAllText ( Path.Combine ( tijdelijkeDirectory , "schema.ini" ) , Schema ) ;
            }
        #endregion Methods
        public CashPay_adf ()
            {
            KolommenOverTeSlaan = new List< string > () ;
            }

        /// <summary>
        /// Field widths in characters, in the order the fields appear on a line. Changing a value
        /// moves every later field.
        /// </summary>
        private enum Kolombreedtes
            {
            AANTAL_KAR_B1 = 20 ,
            AANTAL_KAR_RC = 30 ,
            AANTAL_KAR_ONBEKENDGROEP1 = 9 ,
            AANTAL_KAR_ONBEKENDGROEP2 = 41 ,
            AANTAL_KAR_GROOTBOEK = AANTAL_KOLOMMEN ,
            AANTAL_KAR_TYPE = 5 ,
            AANTAL_KAR_GROEP =  AANTAL_KOLOMMEN ,
            AANTAL_KAR_OMSCHRIJVING = 30 ,
            AANTAL_KAR_DATUM = 10 ,
            AANTAL_KAR_ONGEKENDGROEP3 = 35 ,
            AANTAL_KAR_ONGEKENDGROEP4 = 45 ,
            AANTAL_KAR_MUTATIE = 30 ,
            AANTAL_KAR_DEBET = 16 ,
            AANTAL_KAR_CREDIT = 16 ,
            AANTAL_KAR_REST = 166 ,
            }

        }
    }
