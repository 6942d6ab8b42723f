/*
 * Reads a ShipNet Excel export in place through the ACE provider. The Sql takes the account,
 * description and balance from columns F1, F2 and F7 of the sheet SHEET1. ConverteerExportBestand
 * only checks the extension and writes no temporary file or schema.
 */
using System;
using System.IO;

namespace MireRen
{
    public class ShipNet_xlsx : PreConverter //ShipNet excel
    {
        #region Private

        const string KOLOM_SCHEIDER = ";";
        const int AANTAL_KOLOMMEN = 7;

        #endregion

        #region Public

        public override string ConnectionString
        {
            get
            {
                // With hdr=No the provider names the columns F1, F2 and so on, which are the names
                // the Sql uses.
                return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False";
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
                return "ShipNet (.xlsx)";
            }
        }

        public override string IdFinancieelPakket
        {
            get
            {
                return "ShipNet_xlsx";
            }
        }

        public override string Schema
        {

            get
            {
                // No schema.ini is needed, because the columns are addressed by their generated
                // names.
                return string.Empty;
            }
        }

        public override string Sql
        {
            get
            {
                // A balance in F7 containing a minus goes to Credit as the text after the first
                // minus; otherwise it goes to Debet. For example -12 gives Debet 0 and Credit 12.
                // The workbook must contain a sheet named Sheet1.
                return @"SELECT    Trim( F1 ) As GrootboekNr ,  Trim( F2 ) As Omschrijving ,  IIF( Instr( UCASE( F7 ), '-' ) > 0, 0, Trim(F7) ) AS Debet ,  IIF( Instr( UCASE( F7 ), '-' ) > 0, MID( F7, INSTR( F7, '-' ) + 1, LEN( F7 )), 0 ) AS Credit FROM [SHEET1$] ORDER BY F1";
            }
        }

        #endregion

        #region Public methods

        public ShipNet_xlsx()
        {
            this.KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }

        #endregion

        #region Private Methods

        private void Converteer( string volledigpadTeConvBestand, string volledigPadTijdelijkBestand )
        {
        }

        public override void ConverteerExportBestand( string volledigPadExportbestand, string tijdelijkeDirectory )
        {

            // Only .xlsx is accepted, and the comparison ignores case; the Eva converter also
            // accepts .xls.
            if (!Path.GetExtension( volledigPadExportbestand ).Equals( ".xlsx", StringComparison.CurrentCultureIgnoreCase ))
                throw new System.Exception( "Bestand is niet van het correcte type" );
        }

        #endregion
    }
}
