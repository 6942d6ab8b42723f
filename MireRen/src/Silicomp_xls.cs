/*
 * Feeds a Silicomp export to the Jet text driver by copying it unchanged to import.txt and writing
 * a schema.ini that describes it as tab-separated text. The .xls extension is only checked and
 * never parsed, so the content has to be text with eight tab-delimited columns. Sql then takes the
 * final-balance columns as debit and credit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MireRen
{
    public class Silicomp_xls : PreConverter
    {
        private const string KOLOM_SCHEIDER = "\t";

        public Silicomp_xls()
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
            get { return "Silicomp (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Silicomp_xls"; }
        }

        public override string Schema
        {
            get
            {
                var sb = new StringBuilder();
                sb.AppendLine( "[IMPORT.TXT]" );
                sb.AppendLine( "ColNameHeader=False" );
                sb.AppendLine( "CharacterSet=1252" );
                // Tab-delimited with a point as decimal sign. All eight columns are read as TEXT
                // under the names that Sql uses.
                sb.AppendLine( "DecimalSymbol=." );
                sb.AppendLine( "Format=Delimited(\t)" );
                sb.AppendLine( "DateTimeFormat=yyyy-mm-dd hh:nn" );
                sb.AppendLine( "Col1=Rekening TEXT" );
                sb.AppendLine( "Col2=Naam TEXT" );
                sb.AppendLine( "Col3=BeginsaldoDebet TEXT" );
                sb.AppendLine( "Col4=BeginsaldoCredit TEXT" );
                sb.AppendLine( "Col5=ProefDebet TEXT" );
                sb.AppendLine( "Col6=ProefCredit TEXT" );
                sb.AppendLine( "Col7=EindsaldoDebet TEXT" );
                sb.AppendLine( "Col8=EindsaldoCredit TEXT" );

                return sb.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // The Eindsaldo columns become Debet and Credit, and rows with an empty Rekening
                // are skipped.
                return @"SELECT   TRIM( Rekening ) As GrootboekNr , TRIM( Naam ) As Omschrijving , TRIM( EindsaldoDebet ) AS Debet , TRIM( EindsaldoCredit ) AS Credit FROM [IMPORT#TXT] WHERE NOT Rekening IS NULL ORDER BY Rekening";
            }
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand , string tijdelijkeDirectory )
        {
            if ( string.IsNullOrEmpty( volledigPadExportbestand ) )
                throw new Exception( "volledigPadExportbestand niet gezet." );
            if ( !System.IO.File.Exists( volledigPadExportbestand ) )
                throw new Exception( "Bestand " + volledigPadExportbestand + " bestaat niet." );
            if ( !System.IO.Path.GetExtension( volledigPadExportbestand ).Equals( ".xls" , StringComparison.CurrentCultureIgnoreCase ) )
                throw new Exception( "Bestand is niet van het correcte type" );

            string volledigPadTijdelijkBestand = System.IO.Path.Combine( tijdelijkeDirectory , "import.txt" );

            // Overwrite is true, so an import.txt left from an earlier run is replaced.
            File.Copy( volledigPadExportbestand, volledigPadTijdelijkBestand, true );

            // Written into the same directory as import.txt, where the text driver looks for it.
            System.IO.File.WriteAllText( System.IO.Path.Combine( tijdelijkeDirectory , "schema.ini" ) , this.Schema );
        }
    }
}
