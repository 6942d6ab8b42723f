/*
 * Makes a semicolon-separated Cashflow Pro export readable by the Jet text driver without changing
 * its content. ConverteerExportBestand checks the path and extension, copies the file to
 * import.txt in the temporary directory, and writes schema.ini beside it. schema.ini names the
 * nine columns that Sql queries.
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
    /// Converteer CashFlowPro
    /// </summary>
    public class CashflowPro_csv : PreConverter
    {
        #region Properties
        /// <summary>
        /// Declared as the delimiter in schema.ini. The copied file must already use it, since
        /// nothing here rewrites the data.
        /// </summary>
        private const string KOLOM_SCHEIDER = ";";
        private const int AANTAL_KOLOMMEN = 9;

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
            get { return "Cashflow Pro (.csv)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "CashflowPro_csv"; }
        }

        public override string Schema
        {
            get
            {
                var sbSchema = new StringBuilder();

                sbSchema.AppendLine("[IMPORT.TXT]");
                // ColNameHeader=False makes the driver treat the first line as data. All nine
                // columns are read as TEXT, in the order of the Col entries.
                sbSchema.AppendLine("ColNameHeader=False");
                sbSchema.AppendLine("CharacterSet=1252");
                sbSchema.AppendLine("DecimalSymbol=.");
                sbSchema.AppendLine("Format=Delimited(" + CashflowPro_csv.KOLOM_SCHEIDER + ")");
                sbSchema.AppendLine("DateTimeFormat=yyyy-mm-dd hh:nn");
                sbSchema.AppendLine("Col1=Reknr TEXT");
                sbSchema.AppendLine("Col2=Omschrijving TEXT");
                sbSchema.AppendLine("Col3=Beginbalans TEXT");
                sbSchema.AppendLine("Col4=DebetPeriode TEXT");
                sbSchema.AppendLine("Col5=CreditPeriod TEXT");
                sbSchema.AppendLine("Col6=SaldoPeriode TEXT");
                sbSchema.AppendLine("Col7=DebetTMPeriode TEXT");
                sbSchema.AppendLine("Col8=CreditTMPeriod TEXT");
                sbSchema.AppendLine("Col9=SaldoTMPeriode TEXT");

                return sbSchema.ToString();
            }
        }

        public override string Sql
        {
            get
            {
                // Debet and Credit come from the seventh and eighth columns, DebetTMPeriode and
                // CreditTMPeriod, not from the fourth and fifth. Lines with an empty first column
                // are dropped, and Reknr is sorted as text, so 100 comes before 20.
                return "SELECT   Trim( Reknr ) As GrootboekNr , Trim( Omschrijving ) As Omschrijving , Trim( DebetTMPeriode ) AS Debet , Trim( CreditTMPeriod ) AS Credit FROM [IMPORT#TXT] WHERE NOT Reknr IS NULL ORDER BY Reknr";
            }
        }
        #endregion Properties


        #region Methods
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
            if ( false == Path.GetExtension ( volledigPadExportbestand ).Equals ( ".csv" , StringComparison.CurrentCultureIgnoreCase ) )
                {
                throw new Exception ( "Bestand is niet van het correcte type" ) ;
                }

            var volledigPadTijdelijkBestand = Path.Combine ( tijdelijkeDirectory , "import.txt" ) ;

            // Copying with overwrite set to true replaces an import.txt left by an earlier run.
            File.Copy ( volledigPadExportbestand , volledigPadTijdelijkBestand , true ) ;

            // Written after the copy. The Jet text driver takes the column layout from schema.ini
            // in the same directory as import.txt.
            File.WriteAllText ( Path.Combine ( tijdelijkeDirectory , "schema.ini" ) , Schema ) ;
            }
        #endregion Methods
        public CashflowPro_csv ()
            {
            KolommenOverTeSlaan = new List< string > () ;
            }
        }
    }
