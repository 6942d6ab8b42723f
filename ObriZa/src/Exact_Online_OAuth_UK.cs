/*
 * Registers the United Kingdom variant of the Exact Online OAuth link. It creates the UK-region
 * settings form on first access and then reuses it. It reports that a login is required, gives the
 * package name and ID, and counts as available with the UK licence or the all-packages licence.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace ObriZa
{
  public class Exact_Online_OAuth_UK : Exact_Online_OAuth
  {
    public override Form Formulier {
      get {
        if (formulier == null)
        {
          formulier = new Forms.FrmExactOnline_OAuth(Forms.FrmExactOnline_OAuth.Land.UnitedKingdom);
          formulier.Disposed += formulier_Disposed;
          formulier.OnSettingsChanged += formulier_OnSettingsChanged;
        }

        return formulier;
      }
    }

    public override bool? RequieresLogin
    {
      get { return true; }
    }

    public override String FinancieelPakket
    {
      get { return "Exact Online United Kingdom"; }
    }
    public override String PakketID
    {
      get { return "exact_db_UK"; }
    }
    public override bool Beschikbaar
    {
      get { return SettingsDBKoppeling.Licentie.Any(t => t == SettingsDBKoppeling.LicentieType.DBEXACTUK || t == SettingsDBKoppeling.LicentieType.DBALLES); }
    }
  }
}
