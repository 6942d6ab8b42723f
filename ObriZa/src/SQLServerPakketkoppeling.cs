using System;
using System.Configuration;

namespace ObriZa
{
    /// <summary>
    /// Ondersteunende klasse voor de pakketkoppelingen die naar een SQL server connecten
    /// </summary>
    public abstract class SQLServerPakketkoppeling : PakketKoppelingBase
    {
        public int SQLTimeout
        {
            get
            {
                // default 30 seconden (zie app.config)
                int retval = 30;
                String Timeout = ConfigurationManager.AppSettings["SQLTimeout"];
                // A missing or non-numeric value makes TryParse set retval to 0, which the check
                // below turns back into 30.
                Int32.TryParse(Timeout, out retval);
                if (retval <= 0)
                {
                    retval = 30;
                }
                return retval;
            }
        }
    }
}
