/*
 * Supplies the connection string and query for an .xlsx export that is read as it is, with no
 * conversion step. The query takes F1 as GrootboekNr and F2 as the description, and picks Debet
 * and Credit from one of two column pairs per row.
 */
using System.Collections.Generic;

namespace MireRen
{
    public class Finlite_xlsx : PreConverter
    {
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }

        public override bool ExportbestandIsDataSource
        {
            get
            {
                return true;
            }
        }

        public override string FinancieelPakketEnType
        {
            get
            {
                return "Finlite (.xlsx)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "Finlite_xlsx";
            }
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
                // A form-feed character in F1 is cut away together with everything before it, so a
                // form feed followed by 1000 gives 1000. When F3 reads 0.00 or 0,00, Debet comes
                // from F5 instead, and F4 and F6 work the same way for Credit. Rows whose F1 is
                // empty or exactly 0 are skipped.
                return "(SELECT IIF(Instr(B.F1, '\f') > 0,  MID( B.F1, INSTR( B.F1, '\f' ) + 1, LEN( B.F1 )), B.F1 ) AS GrootboekNr , TRIM(B.F2) AS Omschrijving , IIF( B.F3 like '0.00' OR B.F3 like '0,00', B.F5, B.F3 ) AS Debet , IIF( B.F4 like '0.00' OR B.F4 like '0,00', B.F6, B.F4 ) AS Credit FROM [Sheet1$] B WHERE NOT B.F1 IS NULL AND NOT B.F1 like '0'ORDER BY B.F1)";
            }
        }

        public Finlite_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Does nothing: the connection string keeps its @@ marker and no temporary file is
        /// written.
        /// </summary>
        public override void ConverteerExportBestand(
          string volledigPadExportbestand,
          string tijdelijkeDirectory)
        {
        }
    }
}
