/*
 * Describes a Cash Excel export that is queried in place, without conversion. The connection
 * string opens the workbook as Excel 12.0 without a header row, and Sql reads the ledger number
 * from F1, the description from F3 and the balance from F10 on sheet Cash.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class Cash_xls : PreConverter 
    {
        public override string ConnectionString
        {
            // This class never replaces "@@" itself.
            get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0;hdr=No;IMEX=1"";Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Cash (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "Cash_xls"; }
        }

        public override string Schema
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Example: an F10 of "-250" gives Debet 0 and Credit "250", and "250" gives Debet "250"
        /// and Credit 0.
        /// </summary>
        public override string Sql
        {
            get
            {
                // F10 holds the balance. A hyphen anywhere marks credit, and the text after it
                // becomes the credit amount.
                return "(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F3 ) As Omschrijving , IIF( Instr( UCASE( B.F10 ), '-' ) > 0, 0, B.F10 ) AS Debet , IIF( Instr( UCASE( B.F10 ), '-' ) > 0, MID( B.F10, INSTR( B.F10, '-' ) + 1, LEN( B.F10 )), 0 ) AS Credit FROM [Cash$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        public Cash_xls()
        {
            // Set to an empty list rather than left null.
            KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Empty on purpose: the export is queried directly on sheet [Cash$].
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }
    }
}
