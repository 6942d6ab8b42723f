namespace MireRen
{
    using BelvaRix;


    /// <summary>
    /// Extends the <see cref="ExcelAlgemeen_xls"/> for the ExcelAlgemeenBal format.
    /// This when the converting from file import proces is used.
    /// </summary>
    /// <created>14-05-2014</created>
    /// <version>1.0.0.0</version>
    public class ExcelAlgemeenBal_xls : ExcelAlgemeen_xls
    {
        /// <summary>
        /// Gets the FinancieelPakketEnType to be used.
        /// </summary>
        public override string FinancieelPakketEnType
        {
            get
            {
                return "Excel Algemeen Financieel (.xls)";
            }
        }

        /// <summary>
        /// Gets the IdFinancieelPakket to be used.
        /// </summary>
        public override string IdFinancieelPakket
        {
            get
            {
                return "ExcelAlgemeenBal_xls";
            }
        }

        /// <summary>
        /// Gets the BronSoort to be used.
        /// </summary>
        public override BronSoort BronSoort
        {
            // Marks this format as balance data; the rest of the behaviour comes from
            // ExcelAlgemeen_xls.
            get
            {
                return BronSoort.Balans;
            }
        }
    }
}
