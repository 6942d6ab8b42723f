/*
 * Reads a Lantevo balance workbook directly through the ACE OLE DB Excel provider, with no
 * conversion step: ConverteerExportBestand does nothing and Schema is empty. Sql reads the sheet
 * BalansenWinstVerliesperperiode$ and splits its single Saldo column into debit and credit by the
 * minus sign.
 */
using Microsoft.Office.Interop.Excel;
using System.Collections.Generic;
using System.Data.OleDb;

namespace MireRen
{
    /// <summary>
    /// LANTEVO (.xls)
    /// </summary>
    public class Lantevo_xls : PreConverter
    {

        #region ConnectionString
        public override string ConnectionString
        {
            get
            {
                // hdr=Yes takes the first sheet row as column names such as CodeGrootboekrekening.
                // IMEX=1 makes the provider read mixed-type columns as text.
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=Yes;IMEX=1\";Persist Security Info=False";
            }
        }
        #endregion ConnectionString

        #region ExportbestandIsDataSource
        public override bool ExportbestandIsDataSource
        {
            get
            {
                // True: the export file itself is the data source, so nothing is written to a
                // temporary directory.
                return true;
            }
        }
        #endregion ExportbestandIsDataSource

        #region FinancieelPakketEnType
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Lantevo (.xls)";
            }
        }
        #endregion FinancieelPakketEnType

        #region IdFinancieelPakket
        public override string IdFinancieelPakket
        {
            get
            {
                return "Lantevo_xls";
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
        public override string Sql
        {
            get
            {
                // geen mdb dus geen dot-notation 

                return "(SELECT Trim ( B.CodeGrootboekrekening ) AS GrootboekNr , Trim ( B.NaamGrootboekrekening ) As Omschrijving , IIF( Instr( UCASE( B.Saldo ), '-' ) > 0, 0, B.Saldo ) AS Debet , IIF( Instr( UCASE( B.Saldo ), '-' ) > 0, MID( B.Saldo, INSTR( B.Saldo, '-' ) + 1, LEN( B.Saldo )), 0 ) AS Credit FROM [BalansenWinstVerliesperperiode$] B WHERE NOT B.CodeGrootboekrekening IS NULL ORDER BY B.CodeGrootboekrekening)";
            }
        }
        #endregion SQL

        #region ConverteerExportBestand
        /// <summary>
        /// Empty because the workbook is queried in place.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
            // niets te doen
        }
        #endregion  ConverteerExportBestand

        #region Ctor
        public Lantevo_xls()
            : base()
        {
            this.KolommenOverTeSlaan = new List<string>();

        }
        #endregion Ctor
    }
}
