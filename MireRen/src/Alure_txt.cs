/*
 * Rewrites a fixed-width text report into a semicolon-separated import.txt and writes a schema.ini
 * beside it, so the Jet text driver given by ConnectionString can read the result with the query
 * in Sql. ConverteerExportBestand checks the path and extension, then Converteer cuts every input
 * line into nine columns. It does so by calling VoegKolomAanRegelToe once per width in
 * Kolombreedtes, passing the returned position into the next call. The column order in Schema must
 * match that call order.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

#endregion

namespace MireRen
{
    //
    /// <summary>
    /// Alure_txt Class
    /// </summary>
    public class Alure_txt : PreConverter
    {
        #region Enums

        /// <summary>
        /// Character widths of the report's columns, left to right. The total is 9 + 31 + seven
        /// times 13 = 131, so a line needs at least 131 characters for credit to be filled: the
        /// ledger number is characters 0 to 8, the description 9 to 39 and credit 118 to 130.
        /// </summary>
        private enum Kolombreedtes
        {
            AANTAL_KAR_GROOTBOEKNR = 9 ,
            AANTAL_KAR_OMSCHRIJVING = 31 ,
            AANTAL_KAR_BEGINBALANS = 13 ,
            AANTAL_KAR_KOLOM1 = 13 ,
            AANTAL_KAR_KOLOM2 = 13 ,
            AANTAL_KAR_KOLOM3 = 13 ,
            AANTAL_KAR_KOLOM4 = 13 ,
            AANTAL_KAR_DEBET = 13 ,
            AANTAL_KAR_CREDIT = 13
        } ;

        #endregion Enums

        #region Fields

        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Alure_txt Class constructor
        /// </summary>
        public Alure_txt()
        {
            KolommenOverTeSlaan = new List< string >();
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Connectiestring Property
        /// </summary>
        public override string ConnectionString
        {
            // The Jet text driver reads a text file together with a schema.ini in the same folder;
            // ConverteerExportBestand writes both into the temporary directory.
            get { return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        /// <summary>
        /// Geeft aan of het exportbestand via de standaard provider kan worden geopend.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            // False, since the fixed-width report has no delimiters the text driver could use;
            // Converteer adds them.
            get { return false; }
        }

        /// <summary>
        /// FinancieelPakketEnType Property
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "Alure (.txt)"; }
        }

        /// <summary>
        /// IdFinancieelPakket Property
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "Alure_txt"; }
        }

        /// <summary>
        /// Schema Property
        /// </summary>
        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine( "[IMPORT.TXT]" );
                // The converted file has no header line, because Converteer writes only the cut
                // data lines, so the columns get their names from the ColN entries below.
                sb.AppendLine( "ColNameHeader=False" );
                sb.AppendLine( "CharacterSet=1252" );
                sb.AppendLine( "DecimalSymbol=," );
                sb.AppendLine( "Format=DELIMITED(;)" );
                sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                // Col1 to Col9 must stay in the same order as the nine VoegKolomAanRegelToe calls
                // in Converteer; the Sql query uses only GrootboekNr, Omschrijving, Debet and
                // Credit.
                sb.AppendLine( "Col1=GrootboekNr TEXT" );
                sb.AppendLine( "Col2=Omschrijving TEXT" );
                sb.AppendLine( "Col3=Beginbalans TEXT" );
                sb.AppendLine( "Col4=Kolom1 TEXT" );
                sb.AppendLine( "Col5=Kolom2 TEXT" );
                sb.AppendLine( "Col6=Kolom3 TEXT" );
                sb.AppendLine( "Col7=Kolom4 TEXT" );
                sb.AppendLine( "Col8=Debet TEXT" );
                sb.AppendLine( "Col9=Credit TEXT" );

                return sb.ToString();
            }
        }

        /// <summary>
        /// Sql Property
        /// </summary>
        public override string Sql
        {
            get
            {
                // Rows without a numeric ledger number are filtered out here, because Converteer
                // writes every input line, including blank lines and header lines.
                return
                    "SELECT   Trim( GrootboekNr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( Debet ) AS Debet , Trim( Credit ) AS Credit FROM [IMPORT#TXT] WHERE NOT GrootboekNr IS NULL AND IsNumeric( GrootboekNr ) ORDER BY GrootboekNr";
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Deze private functie voegt een veldbreedte toe aan een regel en kapt verticale strepen, tabs en spaties aan de randen van een veld af
        /// </summary>
        /// <param name="regel"></param>
        /// <param name="nieuweRegel"></param>
        /// <param name="kolomBreedte"></param>
        /// <param name="startIndex"></param>
        /// <returns></returns>
        private int VoegKolomAanRegelToe( string regel , ref string nieuweRegel , int kolomBreedte , int startIndex )
        {
            // If the line ends before this column does, only a separator is written and startIndex
            // is returned unchanged. Example: a 50-character line fills the ledger number and
            // description (up to position 40), but Beginbalans would need 53 characters, so it and
            // every later column stay empty.
            if ( regel.Length < startIndex + kolomBreedte )
            {
                nieuweRegel = nieuweRegel + KOLOM_SCHEIDER;
            }
            else
            {
                // Vertical bars and tabs are trimmed as well, so the column borders of the report
                // do not end up in the values. A field that holds a ';' is put in quotes so it
                // stays one column.
                string kolom = regel.Substring( startIndex , kolomBreedte ).Trim( '|' , '\t' , ' ' );
                // Example: a field a;b is written as "a;b", with any quotes inside doubled; a
                // field without ';' is written as it is.
                nieuweRegel += ( kolom.Contains( KOLOM_SCHEIDER ) ? "\"" + kolom.Replace( "\"" , "\"\"" ) + "\"" : kolom )
                               + KOLOM_SCHEIDER;
                startIndex += kolomBreedte;
            }

            // The caller passes this value as startIndex of the next column, so the columns are
            // read one after another without gaps.
            return startIndex;
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
        {
            // Read as Windows-1252, the same code page used for the output and named by
            // CharacterSet in Schema.
            var regels = File.ReadAllLines( volledigpadTeConvBestand , Encoding.GetEncoding( 1252 ) );

            var sb = new StringBuilder();
            var nieuweRegel = string.Empty;
            var index = 0;

            foreach ( var p in regels )
            {
                // Position and output are reset for each input line, so every line, even a blank
                // one, yields one output line with nine separators.
                index = 0;
                nieuweRegel = string.Empty;

                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_GROOTBOEKNR ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel ,
                    ( int ) Kolombreedtes.AANTAL_KAR_OMSCHRIJVING , index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_BEGINBALANS ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_KOLOM1 ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_KOLOM2 ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_KOLOM3 ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_KOLOM4 ,
                    index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_DEBET , index );
                index = this.VoegKolomAanRegelToe( p , ref nieuweRegel , ( int ) Kolombreedtes.AANTAL_KAR_CREDIT ,
                    index );

                sb.AppendLine( nieuweRegel );
            }

            File.WriteAllText( volledigPadTijdelijkBestand , sb.ToString() , Encoding.GetEncoding( 1252 ) );
        }

        /// <summary>
        /// ConverteerExportBestand Method
        /// </summary>
        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
        {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
            {
                throw new Exception( "volledigPadExportbestand niet gezet." );
            }
            if ( !File.Exists( volledigPadExportbestand ) )
            {
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            }
            // The extension check ignores case, so .TXT is accepted too.
            if ( !Path.GetExtension( volledigPadExportbestand ).Equals(
                ".txt" , StringComparison.CurrentCultureIgnoreCase ) )
            {
                throw new Exception( "Bestand is niet van het correcte type" );
            }

            // The fixed name import.txt matches the [IMPORT.TXT] section of Schema and the
            // [IMPORT#TXT] table in Sql, where the text driver writes the dot as #. An existing
            // file of that name is overwritten.
            var volledigpadTijdelijkBestand = Path.Combine( tijdelijkeDirectory , @"import.txt" );

            this.Converteer( volledigPadExportbestand , volledigpadTijdelijkBestand );
            // schema.ini goes into the same directory as import.txt, where the text driver looks
            // for it.
            File.WriteAllText( Path.Combine( tijdelijkeDirectory , @"schema.ini" ) , this.Schema );
        }

        #endregion Methods
    }
}
