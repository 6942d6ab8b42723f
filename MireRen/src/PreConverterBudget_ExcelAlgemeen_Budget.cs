/*
 * Reads a workbook through the ACE OLE DB provider into a DataTable with six string columns. For a
 * .xls file, it uses the table the provider lists first; otherwise it uses the sheet given by
 * EersteWerkblad. Each row needs at least five fields. An amount containing '-' in the fifth field
 * moves to Credit, and both amounts are parsed and rounded to two decimals. Rows whose two amounts
 * sum to zero are dropped. The three subclasses change only the displayed name, the id and
 * BronSoort.
 */
using System;
using System.Linq;
using System.Data;
using JetOleDb;
using BelvaRix;

namespace MireRen
{
    public class ExcelAlgemeen_dcc_xls_Budget : PreConverterBudget
    {
        /// <summary>
        /// With hdr=No the first row is read as data, and IMEX=1 reads mixed columns as text.
        /// </summary>
        public string ConnectionString { get { return @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=@@;Extended Properties=""Excel 12.0 Xml;hdr=No;IMEX=1"";Persist Security Info=False"; } }
        public override string FinancieelPakketEnType { get { return "Excel Algemeen dcc (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeen_dcc_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Budget; } }

        public override DataTable ConverteerExportBestand(string volledigpadTeConvBestand)
        {
            var dataTable = new DataTable();
            dataTable.Columns.AddRange(new DataColumn[] 
                {
                    new DataColumn("GrootboekNr", typeof(string)),
                    new DataColumn("Omschrijving", typeof(string)),
                    new DataColumn("Kostenplaatscode", typeof(string)),
                    new DataColumn("Kostenplaatsomschrijving", typeof(string)),
                    new DataColumn("Debet", typeof(string)),
                    new DataColumn("Credit", typeof(string))
                });

            // The @@ marker in the template is replaced by the workbook path.
            string connstr = ConnectionString.Replace("@@", volledigpadTeConvBestand);
            using (OleDbConnection conn = new OleDbConnection(connstr))
            {
                conn.Open();

                // If the workbook lists no tables, Rows[0] throws and the conversion stops.
                DataTable shemaTable = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // An old binary workbook takes the table the provider lists first; an XML workbook
                // takes its leftmost sheet, not the first in the alphabet.
                var tabelnaam = (string)shemaTable.Rows[0]["TABLE_NAME"];
                if (!volledigpadTeConvBestand.EndsWith(".xls", StringComparison.OrdinalIgnoreCase))
                    tabelnaam = ExcelAlgemeen_dcc_xls.EersteWerkblad(volledigpadTeConvBestand);

                // Fields are read by position: account, description, cost-centre code, cost-centre
                // description, debit or signed amount, and an optional credit.
                OleDbCommand cmd = new OleDbCommand(string.Format("SELECT * FROM [{0}]", tabelnaam), conn);
                var drdr = cmd.ExecuteReader();

                while (drdr.Read())
                {
                    int aantK = drdr.FieldCount;
                    // Rows with fewer than five fields are skipped.
                    if (aantK >= 5)
                    {
                        string grootboeknummer = drdr[0].ToString();
                        string omschrijving = drdr[1].ToString();
                        string kpCode = drdr[2].ToString();
                        string kpOmschrijving = drdr[3].ToString();
                        // Quotes, '$', '€' and '-' are removed only at the ends, then surrounding
                        // white space.
                        string debet = drdr[4].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                        string credit = aantK > 5 ? drdr[5].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim() : "";

                        // Any '-' in the fifth field makes it a credit and replaces the sixth
                        // field. For example, "-250.5" gives debet "0" and credit "250.5".
                        if (drdr[4].ToString().Contains('-'))    //kredietbedrag 
                        {
                            debet = "0";
                            credit = drdr[4].ToString().Trim(new char[] { '"', '$', '€', '-' }).Trim();
                        }

                        Decimal deb = 0;
                        // TryParse uses the current thread culture, and text that does not parse,
                        // such as an empty cell, leaves 0.
                        Decimal.TryParse(debet, out deb);
                        Decimal cre = 0;
                        Decimal.TryParse(credit, out cre);

                        // Math.Round rounds halves to even, so 2.345 becomes 2.34 and 2.355
                        // becomes 2.36.
                        deb = Math.Round(deb, 2);
                        cre = Math.Round(cre, 2);

                        debet = deb.ToString();
                        credit = cre.ToString();

                        // A row whose amounts round to 0 and 0, for example 0.004 and an empty
                        // credit, is not added.
                        if (deb + cre != 0)
                        {
                            dataTable.Rows.Add(grootboeknummer, omschrijving, kpCode, kpOmschrijving, debet, credit);
                        }
                    }
                }
            }
            return dataTable;
        }

        private void ReleaseObject(object obj)
        {
            if (obj == null)
            {
                return;
            }

            try
            {
                var refcount = 0;
                do
                {
                    refcount = System.Runtime.InteropServices.Marshal.IsComObject(obj) ? System.Runtime.InteropServices.Marshal.ReleaseComObject(obj) : 0;
                } while (refcount > 0);
            }
            finally
            {
                obj = null;
                GC.Collect();
            }
        }
    }
    /// <summary>
    /// Reads like the base class; only the name, the id and BronSoort Operationeel differ.
    /// </summary>
    public class ExcelAlgemeenOper_dcc_xls_Budget : ExcelAlgemeen_dcc_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Operationeel dcc (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetOper_dcc_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Operationeel; } }
    }
    /// <summary>
    /// Reads like the base class and keeps BronSoort Budget; only the name and the id differ.
    /// </summary>
    public class ExcelAlgemeenBalOper_dcc_xls_Budget : ExcelAlgemeen_dcc_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Financieel en Operationeel dcc (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetBalOper_dcc_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Budget; } }
    }
    /// <summary>
    /// Reads like the base class; only the name, the id and BronSoort Balans differ.
    /// </summary>
    public class ExcelAlgemeenBal_dcc_xls_Budget : ExcelAlgemeen_dcc_xls_Budget
    {
        public override string FinancieelPakketEnType { get { return "Excel Algemeen Financieel dcc (.xls)"; } }
        public override string IdFinancieelPakket { get { return "ExcelAlgemeenBudgetBal_dcc_xls"; } }
        public override BronSoort BronSoort { get { return BronSoort.Balans; } }
    }
}
