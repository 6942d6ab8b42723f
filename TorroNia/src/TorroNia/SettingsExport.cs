using System.Configuration;

namespace TorroNia
{
	/// <summary>
	/// Export defaults from the application settings.
	/// </summary>
	public static class SettingsExport
	{
		/// <summary>
		/// Whether a consolidated month overview starts with sources per subsidiary (app setting
		/// MO_GeconsolideerdPerBedrijf, "true" or "false"; default false).
		/// </summary>
		public static bool MO_GeconsolideerdPerBedrijf
		{
			get
			{
				bool waarde;
				return bool.TryParse(ConfigurationManager.AppSettings["MO_GeconsolideerdPerBedrijf"], out waarde) && waarde;
			}
		}
	}
}
