/*
 * Runs the inherited OAuth coupling with a form built for Land.Duitsland, under its own display
 * name and PakketID, and is available only under the DBEXACTDE or DBALLES licence.
 */
namespace ObriZa
{
	using System.Linq;
	using System.Windows.Forms;

	public class Exact_Online_OAuth_KostenplaatsenExact_DE : Exact_Online_OAuth_KostenplaatsenExact
	{
		public override Form Formulier
		{
			get
			{
				if (formulier == null)
				{
					formulier = new Forms.FrmExactOnline_OAuth(Forms.FrmExactOnline_OAuth.Land.Duitsland);
					// Handlers are attached once, at creation, so every later read returns the
					// same wired form.
					formulier.Disposed += this.formulier_Disposed;
					formulier.OnSettingsChanged += this.formulier_OnSettingsChanged;
				}
				return formulier;
			}
		}

		public override string FinancieelPakket
		{
			get { return "Exact Online Duitsland"; }
		}

		public override string PakketID
		{
			get { return "exact_db_DE"; }
		}
		
		public override bool Beschikbaar
		{
			get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTDE || t == SettingsDBKoppeling.LicentieType.DBALLES); }
		}
	}

}
