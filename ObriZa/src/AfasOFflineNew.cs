/*
 * Reuses the Afas Online import for a local Afas installation, changing only the licence check,
 * the package name and ID, and how the web service address is chosen.
 */
using Microsoft.Practices.EnterpriseLibrary.Logging;
using ValbeVel;
using ObriZa.AfasProcessXmlNew;
using static ObriZa.SettingsDBKoppeling;
using System;
using System.Linq;
using System.Windows.Forms;

namespace ObriZa
{
	public class AfasOfflineNew : AfasOnlineNew
	{
        public override bool Beschikbaar
        {
            get
            {
                return Licentie.Any(t => t == LicentieType.DBAFAS || t == LicentieType.DBALLES);
            }
        }

        public override string FinancieelPakket
		{
			get
			{
				return "Afas Offline";
			}
		}

		public override string PakketID
		{
			get
			{
				return "AfasOffline";
			}
		}

        public override string AfasWebservice
        {
            get
            {
                // When the new setting equals this fixed localhost address, the older offline
                // setting is used instead: it is lowercased, and "getconnector" in it is replaced
                // by "appconnectorget".
                if (SettingsDBKoppeling.AfasOfflineNewWebservice == "http://localhost/profitservices/appconnectorget.asmx")
                    return SettingsDBKoppeling.AfasOfflineWebservice.ToLower().Replace("getconnector","appconnectorget");
                else
                    return SettingsDBKoppeling.AfasOfflineNewWebservice;
            }
        }
	}
}
