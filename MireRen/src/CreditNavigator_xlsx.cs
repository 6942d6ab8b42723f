namespace MireRen
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Pre-Converter class
    /// </summary>
    public class CreditNavigator_xlsx : PreConverter
    {
        /// <summary>
        /// Initializes a new instance of the CreditNavigator_xlsx class.
        /// </summary>
        public CreditNavigator_xlsx()
        {
            this.KolommenOverTeSlaan = new List<string>();
        }

        /// <summary>
        /// Gets the conenction string that we have to use to open the export-file.
        /// </summary>
        public override string ConnectionString
        {
            // hdr=No names the sheet columns F1, F2, …; IMEX=1 reads mixed-type columns as text.
            // The @@ placeholder is filled with a path outside this class.
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=\"Excel 12.0 Xml;hdr=No;IMEX=1\";Persist Security Info=False"; }
        }

        /// <summary>
        /// Gets a value indicating whether the exportbestand is the actual datasource to which we can connect, or that it is a file IN a datasource.
        /// </summary>
        public override bool ExportbestandIsDataSource
        {
            // Sql runs directly against the exported workbook, so no intermediate file or
            // schema.ini is produced.
            get { return true; }
        }

        /// <summary>
        /// Gets the actual financieel pakket as displayed in the drop-down, and the filetype 
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get { return "CreditNavigator (.xlsx)"; }
        }

        /// <summary>
        /// Gets the financieel pakket and type in this format: financieelpakket_type, underscore separated, type is in lowercase
        /// </summary>
        public override string IdFinancieelPakket
        {
            get { return "CreditNavigator_xlsx"; }
        }

        /// <summary>
        /// Gets the schema.ini info for the given SQL.
        /// </summary>
        public override string Schema
        {
            get
            {
                // No schema.ini is needed, because the ACE Excel provider reads the sheet
                // directly.
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the SQL that we have to use to obtain the grootboek-data from the export-file.
        /// </summary>
        public override string Sql
        {
            // F3 is a signed balance. With no minus it is the debit ("250" gives Debet "250",
            // Credit Null). With a minus, MID from position 2 drops the first character ("-250"
            // gives Credit "250", Debet 0). Rows without an account number in F1 are skipped.
            get { return @"(SELECT " +
                                    " Trim( B.F1 ) AS GrootboekNr " +
                                    ", Trim( B.F2 ) As Omschrijving " +
                                    ", B.F3 " +
                                    ", IIF( INSTR(B.F3, '-') < 1, Trim(B.F3 ), 0 ) AS Debet " +
                                    ", IIF( INSTR(B.F3, '-') > 0, MID(Trim(B.F3), 2)) AS Credit " +
                                    "FROM [1$] B WHERE NOT B.F1 IS NULL " +
                                    "ORDER BY B.F1)"; }
        }


        /// <summary>
        /// Converteert het export-bestand (.txt, .ssv, .csv, etc) of directory (.mdb, etc) naar een formaat welke door het vgc-xml formaat gebruikt kan worden (lanlerix-xml).
        /// De originele inhoud moet gevonden kunnen worden door middel van de SQL (zie "Sql" property) en de verbindingsstring (zie "ConnectionString" property).
        /// </summary>
        /// <param name="volledigPadExportbestand">Het volledige pad en bestandsnaam naar het export-bestand.</param>
        /// <param name="tijdelijkeDirectory">De directory waarin de geconverteerde gegevens bewaard moet worden.</param>
        public override void ConverteerExportBestand(string volledigPadExportbestand, string tijdelijkeDirectory)
        {
        }
    }
}
