/*
 * Reads an Accountview period balance directly from the .xls through the ACE provider. With no
 * header row, the columns are named F1, F2 and F3, and no schema or temporary file is produced.
 */
using System;

namespace MireRen
{
    public class AccountviewPeriodebalans_xls : PreConverter
    {
        public override string ConnectionString { get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False"; } }
        public override bool ExportbestandIsDataSource { get { return true; } }
        public override string FinancieelPakketEnType { get { return "Accountview Periodebalans (.xls)"; } }
        public override string IdFinancieelPakket { get { return "AccountviewPeriodebalans_xls"; } }
        public override string Schema { get { return String.Empty; } }

        public override string Sql
        {
            // F1 is the account, F2 the description and F3 a signed amount. For example, "-40"
            // gives Debet 0 and Credit "40"; an F3 without '-' goes to Debet unchanged.
            get { return @"(SELECT Trim( B.F1 ) AS GrootboekNr , Trim ( B.F2 ) As Omschrijving , IIF( Instr( UCASE( B.F3 ), '-' ) > 0, 0, B.F3 ) AS Debet , IIF( Instr( UCASE( B.F3 ), '-' ) > 0, MID( B.F3, INSTR( B.F3, '-' ) + 1, LEN( B.F3 )), 0 ) AS Credit FROM [$A:E] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)"; }
        }

        /// <summary>
        /// Does nothing, so no temporary file or schema.ini is created.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }

        public AccountviewPeriodebalans_xls()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
