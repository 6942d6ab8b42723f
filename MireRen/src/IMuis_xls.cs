/*
 * Describes an iMUIS .xls export that is queried where it lies with the ACE Excel driver:
 * ConverteerExportBestand does nothing, Schema is empty and no copy is made.
 */
namespace MireRen
{
    public class IMuis_xls : PreConverter
    {
        public override string ConnectionString
        {
            get
            {
                return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; 
            }
        }

        public override bool ExportbestandIsDataSource { get { return true; } }

        public override string FinancieelPakketEnType { get { return "iMUIS (.xls)"; } }

        public override string IdFinancieelPakket { get { return "IMuis_xls"; } }

        public override string Schema { get { return string.Empty; }}

        public override string Sql
        {
            get
            {
                // Columns A to H are read without a header, so the driver names them F1 to F8. F8
                // is a signed amount: a negative value goes to Credit without its '-', and any
                // other value goes to Debet.
                return "(SELECT   Trim( B.F1 ) AS GrootboekNr " +
                    ", Trim( B.F2 ) As Omschrijving " +
                    ", IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, 0, Trim( B.F8 ) ) AS Debet " +
                    ", IIF( Instr( UCASE( Trim( B.F8 ) ), '-' ) > 0, MID( Trim( B.F8 ), INSTR( Trim( B.F8 ), '-' ) + 1, LEN( Trim( B.F8 ) )), 0 ) AS Credit " +
                    "FROM [$A:H] B WHERE NOT B.F1 IS NULL ORDER BY B.F1) ";
            }
        }

        /// <summary>
        /// The export path is not checked here, and the temporary directory is not used.
        /// </summary>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }

        public IMuis_xls()
        {
            KolommenOverTeSlaan = new System.Collections.Generic.List<string>();
        }
    }
}
