/*
 * Turns a fixed-width report into a semicolon-separated import.txt plus a schema.ini for the Jet
 * text driver. Converteer reads the whole file, turns page breaks into line breaks, skips lines
 * shorter than 128 characters and cuts the rest into seven columns through VoegKolomAanRegelToe,
 * each call starting where the previous one ended. The query in Sql then reads that file and uses
 * the Teken column to put Saldo into either Debet or Credit; the file's own debit and credit
 * columns are not used.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

#endregion

namespace MireRen {

    //
    /// <summary>
    /// Anfin_Historische_Mutaties_dat Class
    /// </summary>
    public class Anfin_Historische_Mutaties_dat : PreConverter {
        #region Enums

        /// <summary>
        /// The widths add up to 129: TotaalTekst 0-18, GrootboekNr 19-27, Omschrijving 28-69, Debet
        /// 70-84, Credit 85-99, Saldo 100-127 and Teken at position 128.
        /// </summary>
        private enum Kolombreedtes {
            AANTAL_KAR_TOTAALTEKST = 19 ,
            AANTAL_KAR_GROOTBOEKNR = 9 ,
            AANTAL_KAR_OMSCHRIJVING = 42 ,
            AANTAL_KAR_DEBET = 15 ,
            AANTAL_KAR_CREDIT = 15 ,
            AANTAL_KAR_SALDO = 28 ,
            AANTAL_KAR_TEKEN = 1
        } ;

        #endregion Enums

        #region Fields

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Anfin_Historische_Mutaties_dat Class constructor
        /// </summary>
        public Anfin_Historische_Mutaties_dat() {
            KolommenOverTeSlaan = new List<string>();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Connectiestring Property
        /// </summary>
        public override string ConnectionString {
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het exportbestand via de standaard provider kan worden geopend.
        /// </summary>
        public override bool ExportbestandIsDataSource {
            get { return false; }
        }

        /// <summary>
        /// FinancieelPakketEnType Property
        /// </summary>
        public override string FinancieelPakketEnType {
            get { return "Anfin Historische Mutaties (.dat)"; }
        }

        /// <summary>
        /// IdFinancieelPakket Property
        /// </summary>
        public override string IdFinancieelPakket {
            get { return "Anfin_Historische_Mutaties_dat"; }
        }

        /// <summary>
        /// Schema Property
        /// </summary>
        public override string Schema {
            get {
                var sb = new StringBuilder();
                sb.AppendLine( "[IMPORT.TXT]" );
                // ColNameHeader=False because the converted file has no header line, so every
                // line of data that passed the filter is returned as a row.
                sb.AppendLine( "ColNameHeader=False" );
                sb.AppendLine( "CharacterSet=1252" );
                sb.AppendLine( "DecimalSymbol=," );
                sb.AppendLine( "Format=DELIMITED(;)" );
                sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                // Col1 to Col7 follow the order of the seven VoegKolomAanRegelToe calls in
                // Converteer; changing one means changing the other.
                sb.AppendLine( "Col1=TotaalTekst TEXT" );
                sb.AppendLine( "Col2=GrootboekNr TEXT" );
                sb.AppendLine( "Col3=Omschrijving TEXT" );
                sb.AppendLine( "Col4=Debet TEXT" );
                sb.AppendLine( "Col5=Credit TEXT" );
                sb.AppendLine( "Col6=Saldo TEXT" );
                sb.AppendLine( "Col7=Teken TEXT" );

                return sb.ToString();
            }
        }

        /// <summary>
        /// Sql Property
        /// </summary>
        public override string Sql {
            get {
                // Only Saldo and Teken decide the amounts. With a '-' in Teken the query returns
                // Debet 0 and Credit = Saldo; otherwise it returns Debet = Saldo and Credit 0. For
                // example, Teken '-' with Saldo 150,00 gives Credit 150,00. Rows with an empty
                // GrootboekNr are dropped.
                return
                    "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , IIF( Instr( UCASE( Teken ), '-' ) > 0, 0, TRIM( Saldo )) AS Debet , IIF( Instr( UCASE( Teken ), '-' ) > 0, TRIM( Saldo ), 0 ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL ORDER BY GrootboekNr";
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Deze private functie voegt een veldbreedte toe aan een regel en kapt spaties aan het einde van een veld af
        /// </summary>
        /// <param name="regel"></param>
        /// <param name="nieuweRegel"></param>
        /// <param name="kolomBreedte"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        private int VoegKolomAanRegelToe( string regel , ref string nieuweRegel , int kolomBreedte , int startIndex ) {
            // When the line ends inside this column, only a separator is written and startIndex is
            // not advanced.
            if ( regel.Length < startIndex + kolomBreedte ) {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            } else {
                // A field that holds a ';' is put in quotes so it stays one column.
                string kolom = regel.Substring( startIndex , kolomBreedte ).Trim();
                nieuweRegel += ( kolom.Contains( KOLOM_SCHEIDER ) ? "\"" + kolom.Replace( "\"" , "\"\"" ) + "\"" : kolom )
                               + KOLOM_SCHEIDER;
                // Moving past the column lets the caller pass the result on as the start of the
                // next column.
                startIndex += kolomBreedte;
            }

            return startIndex;
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand ) {
            // Read as one string rather than as lines, so page breaks can be rewritten before the
            // text is split.
            var regels = File.ReadAllText( volledigpadTeConvBestand , Encoding.GetEncoding( 1252 ) );

            ///////////////////////////////////////////////////////////
            // Als ergens in het bestand de formfeed-kar voorkwomt dan gaat de inleeshandeling fout.
            // Om dit te vermijden worden deze formfeed-kar vervangen bt enter-kar.
            ///////////////////////////////////////////////////////////
            while ( regels.IndexOf( "\r\x000C" ) >= 0 ) {
                // A carriage return followed by a form feed becomes CRLF, so the text on either
                // side of a page break ends up on separate lines after the split below.
                regels = regels.Replace( "\r\x000C" , "\r\n" );
            }

            var sb = new StringBuilder();
            var nieuweRegel = string.Empty;
            // Only CRLF ends a line here; a lone LF or CR stays inside the line and counts toward
            // its length.
            var regelSplits = regels.Split( new string[] {"\r\n"} ,
                StringSplitOptions.None );
            var index = 0;

            foreach ( var p in regelSplits ) {
                index = 0;
                nieuweRegel = string.Empty;

                // Lines under 128 characters, blank lines included, are skipped. A line of exactly
                // 128 characters fills the first six columns, but Teken at position 128 does not
                // fit and stays empty. From 129 characters on, all seven columns are filled and
                // anything past position 128 is ignored.
                if ( p.Length < 128 ) {
                    continue;
                }

                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel ,
                    ( int ) Kolombreedtes.AANTAL_KAR_TOTAALTEKST , index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_GROOTBOEKNR ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel ,
                    ( int ) Kolombreedtes.AANTAL_KAR_OMSCHRIJVING , index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_DEBET ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_CREDIT ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_SALDO , index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_TEKEN , index );

                // Each line that passed the length check yields one output line with seven
                // separators.
                sb.AppendLine( nieuweRegel );
            }

            File.WriteAllText( volledigPadTijdelijkBestand , sb.ToString() , Encoding.GetEncoding( 1252 ) );
        }

        /// <summary>
        /// ConverteerExportBestand Method
        /// </summary>
        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory ) {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) ) {
                throw new Exception( "volledigPadExportbestand niet gezet." );
            }
            if ( !File.Exists( volledigPadExportbestand ) ) {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            }
            // Only the .dat extension is accepted, compared without regard to case.
            if ( !Path.GetExtension( volledigPadExportbestand ).Equals(
                ".dat" , StringComparison.CurrentCultureIgnoreCase ) ) {
                throw new Exception( "Bestand is niet van het correcte type" );
            }

            // import.txt must match the [IMPORT.TXT] section of Schema and the [IMPORT#TXT] table
            // in Sql; an existing file of that name is overwritten.
            var volledigpadTijdelijkBestand = Path.Combine( tijdelijkeDirectory , @"import.txt" );

            this.Converteer( volledigPadExportbestand , volledigpadTijdelijkBestand );
            // schema.ini goes into the same directory as import.txt, where the text driver looks
            // for it.
            File.WriteAllText( Path.Combine( tijdelijkeDirectory , @"schema.ini" ) , this.Schema );
        }

        #endregion Methods
    }
}
