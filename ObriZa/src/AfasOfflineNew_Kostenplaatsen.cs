/*
 * Makes the online AFAS cost-centre link work as an offline variant. It overrides only the licence
 * check, the package name, the package ID and the webservice address, which it reads from the
 * offline setting, and inherits everything else.
 */
using System.Windows.Forms;
using System.Linq;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace ObriZa
{
	public class AfasOfflineNew_Kostenplaatsen : AfasOnlineNew_Kostenplaatsen
	{

		public override bool Beschikbaar
		{
			get
			{
				return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBAFAS || t == SettingsDBKoppeling.LicentieType.DBALLES);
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
				return SettingsDBKoppeling.AfasOfflineNewWebservice;
			}
		}

	}
}
