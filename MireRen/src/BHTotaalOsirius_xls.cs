/*
 * Reads the .xls export in place. ExportbestandIsDataSource is true, Schema is empty and
 * ConverteerExportBestand does nothing, so the ACE provider queries Sheet1 directly, and hdr=No
 * names its columns F1, F2 and so on.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace MireRen
{
    public class BHTotaalOsirius_xls : PreConverter
    {
        public override string ConnectionString
        {
            get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 8.0;hdr=No;IMEX=1"";Persist Security Info=False"; }
        }

        public override bool ExportbestandIsDataSource
        {
            get { return true; }
        }

        public override string FinancieelPakketEnType
        {
            get { return "Boekhouding Totaal Osirius (.xls)"; }
        }

        public override string IdFinancieelPakket
        {
            get { return "BHTotaalOsirius_xls"; }
        }

        public override string Schema
        {
            get { return String.Empty; }
        }

        public override string Sql
        {
            get
            {
                // F1 holds a number and a description split at the first '-', so "8000 - Omzet"
                // gives GrootboekNr "8000" and Omschrijving "Omzet". Without a dash GrootboekNr is
                // NULL, and because INSTR then returns 0, Omschrijving is all of F1. Debet and
                // Credit drop everything up to the first € in F10 and F12.
                return "(SELECT IIF( Instr( B.F1, '-' ) > 0, Trim ( LEFT(B.F1, INSTR( B.F1, '-' )-1 ) ), NULL ) AS GrootboekNr " +
                    ", Trim ( MID(B.F1, INSTR( B.F1, '-' ) + 1, LEN( B.F1 ) ) ) As Omschrijving " +
                    ", Trim ( MID(B.F10, INSTR( B.F10, '€' ) + 1, LEN( B.F10 ) ) ) AS Debet " +
                    ", Trim ( MID(B.F12, INSTR( B.F12, '€' ) + 1, LEN( B.F12 ) ) ) AS Credit " +
                    "FROM [Sheet1$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }

        public BHTotaalOsirius_xls()
        {
            KolommenOverTeSlaan = new List<string>();
        }

        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }
    }
}
