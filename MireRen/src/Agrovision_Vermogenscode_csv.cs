#region Using

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using BelvaRix;

#endregion Using

namespace MireRen {
    /// <summary>
    /// PreConverter die het import bestand eerst inleest en vervolgens omzet naar een bruikbaar formaat
    /// </summary>
    public class Agrovision_Vermogenscode_csv : PreConverter {
        #region Fields

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 7;
        /// <summary>
        /// This is the Unicode replacement character, U+FFFD.
        /// </summary>
        private const int SCHEIDINGSKAR_GRBNR_OMSCHR = 65533;

        private enum AmountType {
            Debet ,
            Credit
        }

        #endregion Fields

        #region Constructors

        /// <summary>
        /// PreConverter die het import bestand eerst inleest en vervolgens omzet naar een bruikbaar formaat
        /// </summary>
        public Agrovision_Vermogenscode_csv() {
            KolommenOverTeSlaan = new List<string>();

            //Eerste regel bevat dit woord; overslaan.
            KolommenOverTeSlaan.Add( "SUBTOT" );
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// De connectiestring.
        /// </summary>
        public override string ConnectionString {
            get {
                return
                    "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False";
            }
        }

        /// <summary>
        /// Geeft aan of het export bestand via de standaard provider geopend kan worden
        /// </summary>
        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        /// <summary>
        /// De betreffende financieel software en het type bestand
        /// </summary>
        public override string FinancieelPakketEnType {
            get { return "Agrovision met vermogenscode (.csv)"; }
        }

        /// <summary>
        /// Id van het Financieel pakket
        /// </summary>
        public override string IdFinancieelPakket {
            get { return "Agrovision_Vermogenscode_csv"; }
        }

        /// <summary>
        /// Het schema van het export bestand; wordt gebruikt als het export bestand via olewb geopend wordt.
        /// </summary>
        public override string Schema {
            get {
                var sb = new StringBuilder();
                sb.AppendLine( "[IMPORT.TXT]" );
                sb.AppendLine( "ColNameHeader=True" );
                sb.AppendLine( "CharacterSet=1252" );
                // The decimal point here differs from the other text formats, which use a comma.
                sb.AppendLine( "DecimalSymbol=." );
                sb.AppendLine( "Format=Delimited(;)" );
                sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                sb.AppendLine( "Col1=nr TEXT" );
                sb.AppendLine( "Col2=Omschr TEXT" );
                sb.AppendLine( "Col3=Debet TEXT" );
                sb.AppendLine( "Col4=Credit TEXT" );
                // The schema lists nine columns, but Converteer writes only four plus a trailing
                // separator; the extra columns stay empty.
                sb.AppendLine( "Col5=r TEXT" );
                sb.AppendLine( "Col6=Adjustments TEXT" );
                sb.AppendLine( "Col7=EndingBalance TEXT" );
                sb.AppendLine( "Col8=WorkpaperRef TEXT" );
                sb.AppendLine( "Col9=Niks TEXT" );
                return sb.ToString();
            }
        }

        /// <summary>
        /// De select om het bestand te converteren als het bestand via de standaard provider geopend kan worden
        /// </summary>
        public override string Sql {
            get {
                // This query has no WHERE and no ORDER BY, so rows come back in file order, and
                // the header line is consumed because ColNameHeader=True.
                return
                    "SELECT   Trim( nr ) As GrootboekNr , Trim( Omschr )  As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] ";
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Converteert het export bestand naar een geimporteerd bestand
        /// </summary>
        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand ) {
            var sb = new StringBuilder();

            var regels = File.ReadAllLines( volledigpadTeConvBestand , Encoding.GetEncoding( 1252 ) );

            //Schrijf de header van het geimporteerde bestand
            sb.AppendLine( "Nr;Omschrijving;Debet;Credit;" );

            // Integers die de karakterpositie van de kolom credit en debet bijhouden
            var x = 0;
            var n = 0;

            // The last line of the file is never processed, because the loop stops at Length - 1.
            for ( int i = 0 ; i < regels.Length - 1 ; i++ ) {
                var nr = string.Empty;
                var omschrijving = string.Empty;
                var debet = string.Empty;
                var credit = string.Empty;

                // Fields are split on comma-quote, so a comma inside a quoted value does not split
                // it. Leftover quotes are then removed by CleanUp.
                var strLine = Regex.Split( regels[ i ] , Regex.Escape( ",\"" ) );

                strLine = CleanUp( strLine );

                var gbNr = 0;
                // headerregel met de namen van de de velden
                if ( IsAmountPositionColumn( strLine ) ) {
                    x = GetAmountPosition( strLine , AmountType.Debet );
                    n = GetAmountPosition( strLine , AmountType.Credit );
                }
                else if ( strLine.Length > 5 && int.TryParse( strLine[ 2 ] , out gbNr ) && !IsAmountPositionColumn( strLine )
                          && strLine.Length > n + 1 ) {
                    nr = strLine[ 4 ].Trim();
                    // The ledger number is the fifth field followed by the third field padded to
                    // four digits. For example, "A" and "12" give "A0012".
                    nr += strLine[ 2 ].PadLeft( 4 , '0' );
                    omschrijving = strLine[ 5 ];

                    if ( x != 0 && n != 0 ) {
                        // The debit amount joins all fields from the debit position up to the
                        // credit position. The credit amount joins everything from the credit
                        // position to the end of the line.
                        for ( int ii = x ; ii < n ; ii++ ) {
                            debet += strLine[ ii ];
                        }
                        for ( int ii = n ; ii < strLine.Length ; ii++ ) {
                            credit += strLine[ ii ];
                        }
                    }
                    // The description is quoted, so a ';' in it does not start a new column.
                    sb.AppendLine( nr + KOLOM_SCHEIDER + "\"" + omschrijving + "\"" + KOLOM_SCHEIDER + debet + KOLOM_SCHEIDER + credit
                                   +
                                   KOLOM_SCHEIDER );
                }
            }
            //maak het bestand aan
            File.WriteAllText( volledigPadTijdelijkBestand , sb.ToString() , Encoding.GetEncoding( 1252 ) );
        }

        private string[] CleanUp( string[] p ) {
            var list = new List<string>();
            foreach ( var regel in p ) {
                // Every quote is turned into a space and then trimmed, so quotes inside a value
                // become spaces.
                list.Add( regel.Replace( '\"' , ' ' ).Trim() );
            }
            return list.ToArray();
        }

        private int GetAmountPosition( string[] data , AmountType type ) {
            int position = 0;
            string searchText = string.Empty;

            switch ( type ) {
                case AmountType.Credit :
                    searchText = "credit";
                    break;
                case AmountType.Debet :
                    searchText = "debet";
                    break;
            }

            if ( searchText != string.Empty ) {
                for ( int i = 0 ; i < data.Length ; i++ ) {
                    var regelData = data[ i ];
                    // The match ignores case, and the last matching field wins. When nothing
                    // matches, the result is 0, and 0 blocks the amount extraction.
                    if ( regelData.ToLower().Trim().Equals( searchText ) ) {
                        position = i;
                    }
                }
            }

            return position;
        }

        private bool IsAmountPositionColumn( string[] fields ) {
            bool found = false;

            var debetCnt = 0;
            var creditCnt = 0;

            for ( int i = 0 ; i < fields.Length ; i++ ) {
                var field = fields[ i ];

                if ( field.ToLower().Trim().Equals( "credit" ) ) {
                    creditCnt++;
                }
                if ( field.ToLower().Trim().Equals( "debet" ) ) {
                    debetCnt++;
                }
            }

            // A line counts as the header only when it has both a debet field and a credit field.
            if ( debetCnt > 0 && creditCnt > 0 ) {
                found = true;
            }
            return found;
        }

        /// <summary>
        /// Converteert het export bestand naar een geimporteerd bestand
        /// </summary>
        /// <param name="volledigPadExportbestand">Het export bestand</param>
        /// <param name="tijdelijkeDirectory">De directory waarin het geimporteerde bestand komt</param>
        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory ) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) {
                throw new Exception( "volledigPadExportbestand niet gezet." );
            }
            if ( !File.Exists( volledigPadExportbestand ) ) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            }
            if ( !Path.GetExtension( volledigPadExportbestand ).Equals(
                ".csv" , StringComparison.CurrentCultureIgnoreCase ) ) {
                throw new Exception( "Bestand is niet van het correcte type" );
            }

            string volledigpadTijdelijkBestand = Path.Combine( tijdelijkeDirectory , @"import.txt" );

            this.Converteer( volledigPadExportbestand , volledigpadTijdelijkBestand );
            File.WriteAllText( Path.Combine( tijdelijkeDirectory , @"schema.ini" ) , this.Schema );
        }

        #endregion Methods
    }
}
