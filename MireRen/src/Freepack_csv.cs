/*
 * Rewrites a Freepack semicolon-separated trial balance into import.txt in the temporary directory
 * and writes a schema.ini next to it, so the Jet text driver can query the file. Converteer
 * zero-pads the account number in the first field of each line. ConverteerExportBestand validates
 * the input, runs that rewrite and then writes Schema. Sql reads the table [IMPORT#TXT], the name
 * Jet gives import.txt, and takes the final-balance columns as debit and credit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Freepack_csv : PreConverter
    {
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 8;

        public Freepack_csv()
            : base()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@@;Extended Properties=TEXT;Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return false; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Freepack (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Freepack_csv"; }
        }

        /// <summary>
        /// The section header has to match the data file name import.txt. All eight columns are
        /// TEXT, so amounts reach Sql as strings with a comma as decimal sign.
        /// </summary>
        public override string Schema
        {
            get 
            { 
                var sb = new StringBuilder();
                sb.AppendLine( "[IMPORT.TXT]" );
                sb.AppendLine( "ColNameHeader=False" );
                sb.AppendLine( "CharacterSet=1252" );
                sb.AppendLine( "DecimalSymbol=," ); 
                sb.AppendLine( "Format=Delimited(;)" );
                sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                sb.AppendLine( "Col1=Reknr TEXT" );
                sb.AppendLine( "Col2=Omschrijving TEXT" );
                sb.AppendLine( "Col3=ProefbalDebet TEXT" );
                sb.AppendLine( "Col4=ProefbalCredit TEXT" );
                sb.AppendLine( "Col5=SaldibalDebet TEXT" );
                sb.AppendLine( "Col6=SaldibalCredit TEXT" );
                sb.AppendLine( "Col7=PeriodeVan TEXT" );
                sb.AppendLine( "Col8=PeriodeTm TEXT" );

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get 
            { 
                // Converteer zero-pads Reknr, so this text ORDER BY sorts accounts of up to six
                // digits in numeric order, for example 000099 before 000100.
                return @"SELECT   Trim( Reknr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( SaldibalDebet ) AS Debet , Trim( SaldibalCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT Reknr IS NULL ORDER BY Reknr"; 
            }
        }

        private void Converteer( string volledigpadTeConvBestand , string volledigPadTijdelijkBestand )
        {
            // Read and written in code page 1252, the same CharacterSet that schema.ini declares.
            var lines = File.ReadAllLines( volledigpadTeConvBestand , Encoding.GetEncoding( 1252 ) );
            var mutLines = new List<string>();

            foreach ( var line in lines )
            {
                var arrLine = line.Split( new char[] { ';' } );
                // Only the first field changes: " 123" becomes 000123, 1234567 stays as it is, and
                // an empty line becomes 000000. A line without a semicolon is padded as a whole.
                // The other fields are joined back unchanged.
                arrLine[ 0 ] = arrLine[ 0 ].Trim().PadLeft( 6 , '0' );

                mutLines.Add( string.Join( ";" , arrLine ) );
            }

            File.WriteAllLines( volledigPadTijdelijkBestand , mutLines.ToArray() , Encoding.GetEncoding( 1252 ) );
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
        {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
                throw new Exception( "volledigPadExportbestand niet gezet." );
            if ( !System.IO.File.Exists( volledigPadExportbestand ) )
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".csv" , StringComparison.CurrentCultureIgnoreCase ) )
                throw new Exception( "Bestand is niet van het correcte type" );

            // The name import.txt matches the [IMPORT.TXT] section of Schema and the [IMPORT#TXT]
            // table in Sql.
            string volledigPadTijdelijkBestand = System.IO.Path.Combine( tijdelijkeDirectory , "import.txt" );

            Converteer( volledigPadExportbestand , volledigPadTijdelijkBestand );

            // Written after the data file, into the same directory, because the text driver looks
            // for schema.ini there.
            System.IO.File.WriteAllText( System.IO.Path.Combine( tijdelijkeDirectory, "schema.ini" ), this.Schema );
        }
    }
}
