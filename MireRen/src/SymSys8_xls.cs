/*
 * Reads a Symsys 8 balance export straight from its .xls file through the ACE OLE DB driver, so no
 * conversion step runs and no schema.ini is written. The query reads the Kolommenbalans sheet and
 * splits the first column into ledger number and description, then takes debit and credit from the
 * eighth and eleventh columns.
 */
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MireRen
{
    /// <summary>
    /// Symsys 8 Import .xls
    /// </summary>
    public class SymSys8_xls : PreConverter
    {
        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                // With hdr=No the ACE driver names the sheet columns F1, F2 and so on. IMEX=1
                // makes mixed columns read as text.
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 8.0;hdr=No;IMEX=1\";Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                // True means the .xls export itself is the data source, so ConverteerExportBestand
                // has nothing to produce.
                return true;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Symsys8 (.xls)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "SymSys8_xls";
            }
        }
        #endregion IdFinancieelPakket

        #region Schema
        public override string Schema
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion Schema

        #region SQL
        /// <summary>
        /// For example, F1 "8000 Omzet" gives GrootboekNr 8000 and Omschrijving "Omzet". If F1 has
        /// no space, GrootboekNr is NULL and Omschrijving is the whole of F1, because INSTR returns
        /// 0 and MID then starts at 1. F8 or F11 that is one character or shorter becomes '0'.
        /// Otherwise the text after the first '€' is kept, or the whole value if there is no '€'.
        /// Rows with an empty F1 are dropped, and the rest are sorted on F1 as text.
        /// </summary>
        public override string Sql
        {
            get
            {
                // geen mdb dus geen dot-notation 

                return "(SELECT IIF( Instr( B.F1, ' ' ) > 0, Trim ( LEFT(B.F1, INSTR( B.F1, ' ' )-1 ) ), NULL ) AS GrootboekNr , Trim ( MID(B.F1, INSTR( B.F1, ' ' ) + 1, LEN( B.F1 ) ) ) As Omschrijving , IIF( LEN( B.F8 ) > 1, Trim ( MID(B.F8, INSTR( B.F8, '€' ) + 1, LEN( B.F8 ) ) ), '0') AS Debet ,  IIF( LEN(B.F11) > 1, Trim ( MID(B.F11, INSTR( B.F11, '€' ) + 1, LEN( B.F11 ) ) ), '0') AS Credit FROM [Kolommenbalans$] B WHERE NOT B.F1 IS NULL ORDER BY B.F1)";
            }
        }
        #endregion SQL

        #region ConverteerExportBestand
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // niets te doen
        }
        #endregion  ConverteerExportBestand


        #region Ctor
        public SymSys8_xls()
            : base()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }
        #endregion Ctor

    }
}
