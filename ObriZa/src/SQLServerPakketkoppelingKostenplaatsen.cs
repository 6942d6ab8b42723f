using System.Configuration;
using System.Data.SqlClient;
using System.Windows.Forms;



namespace ObriZa
{
	/// <summary>
	/// Het basiselement voor koppelingen met SQL databases
	/// </summary>
    public abstract class SQLServerPakketkoppelingKostenplaatsen : PakketKoppelingBaseKostenplaatsen
	{
		/// <summary>
		/// Haalt de timeout waarde voor queries op uit het configuratie bestand
		/// </summary>
		public int SQLTimeout
		{
			get
			{
				// The default of 30 applies when the setting is missing or not a number.
				int Resultaat = 30;

				string Opgehaald = ConfigurationManager.AppSettings["SQLTimeout"];

				if (int.TryParse(Opgehaald, out Resultaat))
				{
					// Negative values fall back to 30, while zero is passed through as is.
					if (Resultaat < 0) Resultaat = 30;
				}
				else Resultaat = 30;

				return Resultaat;
			}
		}
	}
}
