/*
 * Abstract base for budget links that supplies a timeout value taken from the SQLTimeout app
 * setting.
 */
using System.Configuration;
using System.Data.SqlClient;

namespace ObriZa
{
    public abstract class SQLServerPakketkoppelingBudget : PakketKoppelingBaseBudget
    {
        #region Properties

        public int SQLTimeout
        {
            get
            {
                int intTimeout = 30;
                string timeout = ConfigurationManager.AppSettings["SQLTimeout"];
                if (int.TryParse(timeout, out intTimeout))
                {
                    // A negative configured value falls back to 30.
                    if (intTimeout < 0) intTimeout = 30;
                }
                return intTimeout;
            }
        }
       
        #endregion

    }
}
