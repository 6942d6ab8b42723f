/*
 * Supplies only settings: ExportbestandIsDataSource is true and ConverteerExportBestand does
 * nothing, so the export workbook is queried as it is through the ACE provider with hdr=No.
 */
using System.Data.OleDb;
namespace MireRen
{
    public class Popsy31_xlsx : PreConverter
    {
        #region Load Settings

        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Popsy 3.1 (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Popsy31_xls"; }
        }

        public override string Schema
        {
            get { return string.Empty; }
        }

        public override string Sql
        {
            get
            {
                // Columns are fixed positions in Sheet1: F2 account, F6 description, F13 debit and
                // F17 credit. A like '0' without wildcards matches only an account that is exactly
                // 0, so such rows are dropped, along with rows that have no account.
                return "(SELECT " +
                        "  TRIM( B.F2 ) AS GrootboekNr , " +
                        "TRIM( B.F6 ) AS Omschrijving , " +
                        "TRIM( B.F13 ) AS Debet , " +
                        "TRIM( B.F17 ) AS Credit " +
                        "FROM [Sheet1$] B " +
                        "WHERE " +
                        "NOT B.F2 IS NULL AND " +
                        "NOT B.F2 like '0'" +
                        "ORDER BY B.F2)";
            }
        }

        #endregion

        #region Methodes

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // No copy, schema.ini or other file is written to the temporary directory.
            return;
        }

        #endregion

        #region Construction

        public Popsy31_xlsx()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion
    }
}
