/*
 * Describes an MKG v2 export that is read as is through the ACE Excel driver.
 * ExportbestandIsDataSource is true and ConverteerExportBestand does no work. Amounts come from
 * column AA (F27), and a minus sign moves them to the credit column.
 */
using System.Collections.Generic;
using BelvaRix;
using Excel = Microsoft.Office.Interop.Excel;

namespace MireRen
{
    /// <summary>
    /// Importeren van MKG v2 naar lanlerix
    /// </summary>
    public class MKG_v2_xls : PreConverter
    {
        public MKG_v2_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override string ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "MKG v2 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "MKG_v2_xls"; }
        }

        public override string Schema
        {
            get
            {
                return string.Empty;
            }

        }

        public override string Sql
        {
            get
            {
                // F27 without '-' is Debet and Credit is 0. With '-' not in last place, Credit is
                // the trimmed text after it, so "-250" gives "250". With '-' last, Credit is the
                // text before it, so "250-" gives "250". Rows with an empty F2 are dropped.
                return "(SELECT " +
                        "   Trim( B.F2 ) AS GrootboekNr , " +

                        "   Trim( B.F3 ) As Omschrijving , " +

                        "    IIF( Instr( UCASE( B.F27 ), '-' ) > 0, " +
                        "    0, " +
                        "    B.F27 ) AS Debet , " +

                        "   IIF( Instr( UCASE( TRIM( B.F27 ) ), '-' ) > 0 AND LEN( TRIM( B.F27 ) ) > Instr( UCASE( TRIM(B.F27) ), '-' ) , " +
                        "   TRIM( MID( B.F27, INSTR( B.F27, '-' ) + 1, LEN(B.F27) )) , " +
                        "   IIF( Instr( UCASE( B.F27 ), '-' ) > 0, " +
                        "   MID( B.F27, 1, INSTR( B.F27, '-' )-1), 0 ) ) AS Credit " +

                    "FROM [Sheet$] B " +
                    "WHERE NOT B.F2 IS NULL " +
                    "ORDER BY B.F2)";
            }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }
    }
}
