using System.Windows.Forms;

namespace ObriZa
{
    /// <summary>
    /// Boekhoud Gemak
    /// </summary>
    public class BoekhoudGemak : Unit4MultiversApi
    {
        
        /// <summary>
        /// Get the name of the FinancePackage to read
        /// </summary>
        public override string FinancieelPakket { get { return "Boekhoud Gemak"; } }

        /// <summary>
        /// ID to get the data in the correct language
        /// </summary>
        public override string PakketID { get { return "BoekhoudGemak_Api"; } }



        
    }
}
