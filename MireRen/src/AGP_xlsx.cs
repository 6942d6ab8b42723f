/*
 * Reads an AGP .xlsx export in place. Nothing is converted; the ACE provider queries Sheet1 of the
 * workbook with Sql, so the file itself is the data source.
 */
using System.Collections.Generic;

namespace MireRen
{
    public class AGP_xlsx : PreConverter
    {
        public override string ConnectionString
        {
            // Excel 12.0 Xml selects the .xlsx workbook format. hdr=No gives generic column names
            // F1, F2, …, and IMEX=1 reads mixed columns as text.
            get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "AGP (.xlsx)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "AGP_xlsx"; }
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
            // Returns trimmed F1, F2, F5 and F6 as GrootboekNr, Omschrijving, Debet and Credit,
            // sorted on F1. Rows without a value in F1 are left out.
            get { return @"(SELECT   Trim( B.F1 ) AS GrootboekNr , Trim( B.F2 ) As Omschrijving , Trim( B.F5 ) AS Debet , Trim( B.F6 ) AS Credit FROM [Sheet1$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)"; }
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // No conversion required.
        }

        public AGP_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
    }
}
