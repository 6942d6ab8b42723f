/*
 * Turns a Control Vision print file into semicolon-separated text for the Jet text driver.
 * ConverteerExportBestand checks the input, lets Converteer write import.txt, and then writes
 * schema.ini with the six column names that Sql uses. Converteer keeps only lines that split into
 * exactly three tab-separated fields. The first two fields become the account number and
 * description. The third is a fixed-width block that VoegKolomAanRegelToe cuts into four
 * 12-character amounts.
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
    public class ControlVision_prn : PreConverter
    {
        #region Properties
        /// <summary>
        /// This is the output separator, and it is also written into the Format line of schema.ini.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 6;
        
        public override string ConnectionString
        {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Control Vision (.prn)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "ControlVision_prn"; }
        }

        public override string Schema
        {
            get
            {
                var sbSchema = new StringBuilder();

                sbSchema.AppendLine("[IMPORT.TXT]");
                sbSchema.AppendLine("ColNameHeader=False");
                sbSchema.AppendLine("CharacterSet=1252");
                sbSchema.AppendLine("DecimalSymbol=.");
                sbSchema.AppendLine("Format=Delimited(" + ControlVision_prn.KOLOM_SCHEIDER + ")");
                sbSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sbSchema.AppendLine("Col1=Reknr TEXT");
                sbSchema.AppendLine("Col2=Omschrijving TEXT");
                sbSchema.AppendLine("Col3=VorigePeriodeDebet TEXT");
                sbSchema.AppendLine("Col4=VorigePeriodeCredit TEXT");
                sbSchema.AppendLine("Col5=Debet TEXT");
                sbSchema.AppendLine("Col6=Credit TEXT");

                return sbSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                return "SELECT   Trim( Reknr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT Reknr IS NULL ORDER BY Reknr";
            }
        }

        #endregion Properties


        #region Methods
        /// <summary>
        /// Appends kolomBreedte characters from startIndex, trimmed and followed by a separator,
        /// and returns the next position. If the line is too short, it appends only a separator and
        /// leaves startIndex as it is.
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
            // The whole file is read at once in code page 1252, the same character set that
            // schema.ini declares for the output.
            var alleRegelsUitTeConvBestand = File.ReadAllLines ( volledigpadTeConvBestand , Encoding.GetEncoding ( 1252 ) ) ;

            var sBnewFile = new StringBuilder () ;
            var nieuweRegel = string.Empty ;
            var originalLine = string.Empty ;
            var huidigKolIndex = 0 ;
            var actualLen = 0 ;

            // The four widths add up to 48, the length the third field is padded to.
            foreach(Kolombreedtes lengteKolom in Enum.GetValues(typeof(Kolombreedtes)))
                {
                actualLen += (int)lengteKolom ;
                }

            string[] kolommen ;
            string afterCopy ;

            foreach (var li in alleRegelsUitTeConvBestand )
                {
                kolommen = li.Split ( new string[] { "\t" } , StringSplitOptions.None ) ;
                // Lines with any other number of tab fields are skipped, including empty lines,
                // which split into a single field.
                if ( kolommen.Length == 3 )
                {
                huidigKolIndex = 0 ;
                // The account number and description come straight from the first two tab fields,
                // so they are not trimmed. A description holding a semicolon is put in quotes so it
                // stays one column.
                if ( kolommen[ 1 ].Contains ( KOLOM_SCHEIDER ) )
                    kolommen[ 1 ] = "\"" + kolommen[ 1 ].Replace ( "\"" , "\"\"" ) + "\"" ;
                nieuweRegel = kolommen[ 0 ] + ";" + kolommen[ 1 ] + ";" ;

                afterCopy = kolommen[ 2 ] ;
                originalLine = string.Empty ;
                var extraSpaces = actualLen - afterCopy.Length  ;
                // Padding to 48 means each of the four 12-character slices always fits. Example: a
                // 30-character third field gets 18 spaces and is read as positions 0-11, 12-23,
                // 24-35 and 36-47. In a longer field, characters past position 47 are ignored.
                originalLine += afterCopy + string.Empty.PadRight(extraSpaces>0?extraSpaces: 0 ) ;

                // The slices follow the order of the Col3 to Col6 entries in Schema. Each output
                // line has the form account;description;four amounts, with a separator after every
                // amount.
                huidigKolIndex = VoegKolomAanRegelToe ( originalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_VORIGEPERIODEDEBET , huidigKolIndex ) ;
                huidigKolIndex = VoegKolomAanRegelToe ( originalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_VORIGEPERIODECREDIT , huidigKolIndex ) ;
                huidigKolIndex = VoegKolomAanRegelToe ( originalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_DEBET , huidigKolIndex ) ;
                huidigKolIndex = VoegKolomAanRegelToe ( originalLine , ref nieuweRegel , (int) Kolombreedtes.AANTAL_KAR_CREDIT , huidigKolIndex ) ;

                sBnewFile.AppendLine ( nieuweRegel ) ;
                    }
                }

            // Lines are collected in memory and written in one call, replacing any existing
            // import.txt.
            File.WriteAllText ( volledigPadTijdelijkBestand , sBnewFile.ToString () , Encoding.GetEncoding ( 1252 ) ) ;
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
            if ( false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".prn" , StringComparison.CurrentCultureIgnoreCase ) )
                {
                throw new Exception ( "Bestand is niet van het correcte type" ) ;
                }

            var volledigPadTijdelijkBestand = Path.Combine ( tijdelijkeDirectory , "import.txt" ) ;

            Converteer ( volledigPadExportbestand , volledigPadTijdelijkBestand ) ;

            // schema.ini goes next to import.txt because the Jet text driver looks for it in the
            // data file's directory.
            File.WriteAllText ( Path.Combine ( tijdelijkeDirectory , "schema.ini" ) , Schema ) ;
            }
        #endregion Methods
        public ControlVision_prn ()
            {
            KolommenOverTeSlaan = new List< string > () ;
            }

        /// <summary>
        /// Widths in characters of the four amounts inside the third tab field, in order.
        /// </summary>
        private enum Kolombreedtes
            {
            AANTAL_KAR_VORIGEPERIODEDEBET = 12 ,
            AANTAL_KAR_VORIGEPERIODECREDIT = 12 ,
            AANTAL_KAR_DEBET = 12 ,
            AANTAL_KAR_CREDIT = 12 ,
            }

        }
    }
