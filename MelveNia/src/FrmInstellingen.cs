/*
 * Settings screen that loads the current configuration into its controls and writes edits back to
 * ConfigMgr, DirectoryMgr and ProxyData. The configuration covers language, start directory,
 * update, sync and release-notes flags, formatted file name, central administration and proxy.
 * InitialiseerScherm attaches the port rule, sets the texts and calls InitialiseerVelden to fill
 * the fields. Opslaan_Click validates first, then Opslaan snapshots the start directory and
 * language, applies the edits through VoerWijzigingenDoor and runs the licence checks. When
 * Opslaan fails, HerstelFoutsituatie puts that snapshot back. StartDirectoryGewijzigd is set by
 * the folder browser and decides whether Opslaan runs the licence steps around the save.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Noogen.Validation;
using DalviVan.BC;
using DalviVan.BPC;
using MireRen;
using ValbeVel;
using TorroNia;
using ObriZa;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
	public partial class FrmInstellingen : Form, IFrmLanlerix
	{
		/// <summary>
		/// Start directory captured at the start of Opslaan; it is the copy source in
		/// VoerWijzigingenDoor and the value HerstelFoutsituatie writes back.
		/// </summary>
		private string volledigPadLanlerixApplicatie;
		/// <summary>
		/// Language captured at the start of Opslaan, restored by HerstelFoutsituatie.
		/// </summary>
		private string geselecteerdeTaal;

		/// <summary>
		/// Set when a save changed the language, cleared by InitialiseerScherm.
		/// </summary>
		private bool taalIsGewijzigd;
		/// <summary>
		/// Set only when the folder browser returns OK; cleared at the end of Opslaan.
		/// </summary>
		private bool StartDirectoryGewijzigd;

		/// <summary>
		/// Rows bound to cmbAdministratieTegenrekeningen; rebuilt on every InitialiseerVelden call.
		/// </summary>
		private List<Klantrelatie> Administraties;

		/// <summary>
		/// Type name, used as the form key for every Taalmodule lookup here.
		/// </summary>
		public string NaamFormulier
		{ get { return GetType().Name; } }

		public bool TaalIsGewijzigd
		{ get { return taalIsGewijzigd; } }

		/// <summary>
		/// Null when the form is not hosted in a Lanlerix parent; several methods dereference it
		/// without a check.
		/// </summary>
		public Lanlerix Hoofdscherm
		{ get { return ParentForm as Lanlerix; } }

		/// <summary>
		/// Passed to PCSchermLayout.ZetTeksten both at start-up and after a language change, so a
		/// new label/control pair must be added here to be part of that call.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			return new Dictionary<Label, Control>
			       	{
			       		{lblTaal, cmbTaal},
			       		{lblHomeDirLanlerix, txtHomeDirLanlerix},
			       		{lblControleerUpdates, chkbUpdatesControle},
			       		{lblSynchroniserenStartdirectory, chkbSynchroniserenStartdirectory},
			       		{lblToonReleasenotes, chkbToonReleasenotes},
			       		{lblProxyServer, txtProxyServer},
			       		{lblPort, txtPoort},
			       		{lblGebruikersnaam, txtGebruikersnaam},
			       		{lblWachtwoord, txtWachtwoord},
			       		{lblBestandsnaamMetOpmaak, txtBestandsnaamMetOpmaak}
			       	};
		}

		/// <summary>
		/// Rebuilds every field from the stored configuration; runs at start-up, after each save
		/// and after a failed save, so unsaved edits are discarded.
		/// </summary>
		private void InitialiseerVelden()
		{
			cmbTaal.Items.Clear();
			List<string> volledigeNamenTaalbestanden = DirectoryMgr.BepaalLijstMetVolledigePadenTaalbestanden();

			foreach (string volledigePadTaalbestand in volledigeNamenTaalbestanden)
			{
				string friendlyname = Path.GetFileNameWithoutExtension(volledigePadTaalbestand);
				// Files whose name contains RGSMapping are not offered as languages.
				if (friendlyname.Contains("RGSMapping"))
					continue;
                // A file named dutch in any case is listed as Nederlands; VoerWijzigingenDoor maps
                // the choice back to Dutch.
                if (friendlyname.ToLower() == "dutch")
                    friendlyname = "Nederlands";
				cmbTaal.Items.Add(friendlyname);
			}

            Administraties = new List<Klantrelatie>();
            // Blank first row, so a stored value of "" selects it through the Handelsnaam value
            // member.
            Administraties.Add(new Klantrelatie { Handelsnaam = "", Handelsnaam_Rapportage = "" });
            // Only rows not deleted, with no Moederbedrijf_ID and no Consolidatie_ID are offered,
            // ordered by report name.
            Administraties.AddRange(DataUtilities.Klantrelatielijst.Where(x => !x.Verwijderd && string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID)).OrderBy(x => x.Handelsnaam_Rapportage));
			
			cmbAdministratieTegenrekeningen.DataSource = Administraties;
			cmbAdministratieTegenrekeningen.DisplayMember = "Handelsnaam_Rapportage";
			cmbAdministratieTegenrekeningen.ValueMember = "Handelsnaam";

			string taal = ConfigMgr.GeselecteerdeTaal;
            if (taal.ToLower() == "dutch")
                taal = "Nederlands";
			cmbTaal.SelectedItem = taal;
			txtHomeDirLanlerix.Text = DirectoryMgr.VolledigPadValbeVel();

			chkbUpdatesControle.Checked = ConfigMgr.ControleerOpUpdates;
			chkbSynchroniserenStartdirectory.Checked = ConfigMgr.SynchroniseerStartdirectory;
			chkbToonReleasenotes.Checked = ConfigMgr.ToonReleasenotes;
			txtBestandsnaamMetOpmaak.Text = ConfigMgr.BestandsnaamMetOpmaak;
			cmbAdministratieTegenrekeningen.SelectedValue = ConfigMgr.AdministratieTegenrekeningen;
			// Loading before SetProxyVelden matters: the enabled state and required flags are
			// derived from the checkboxes just loaded, also when their value did not change and no
			// CheckedChanged fires.
			LaadProxySettings();
			SetProxyVelden();
			SetModules();

			// versie selecteren
			Assembly assembly = Assembly.GetExecutingAssembly();
			string executingdir = Path.GetDirectoryName(assembly.Location);

			DirectoryInfo di = new DirectoryInfo(executingdir);

			cbVersies.Items.Clear();
			try
			{
				// Each pattern is searched on its own; the concatenation order below decides which
				// file ends up as item 0.
				FileInfo[] lanlerixExe = di.GetFiles("lanlerix.exe");
				FileInfo[] melsalixrapportExe = di.GetFiles("melsalixrapport.exe");
				FileInfo[] greytreportingExe = di.GetFiles("greytreporting.exe");
				FileInfo[] melsalixDlls = di.GetFiles("melsalix*.dll");
				FileInfo[] cynetoDlls = di.GetFiles("cyneto*.dll");
				FileInfo[] lanlerixDlls = di.GetFiles("lanlerix*.dll");

                // Order is lanlerix.exe, melsalixrapport.exe, greytreporting.exe, then the dll
                // patterns; item 0 is the one marked (SQL) and selected.
                var fileInfos = Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(Enumerable.Concat(lanlerixExe, melsalixrapportExe), greytreportingExe), melsalixDlls), cynetoDlls), lanlerixDlls);
                foreach (FileInfo fileinfo in fileInfos)
				{
					try
					{
						// Entries read "name (file version)"; a file whose version cannot be read
						// is skipped without dropping the others.
						cbVersies.Items.Add(Path.GetFileName(fileinfo.FullName) + " (" + FileVersionInfo.GetVersionInfo(fileinfo.FullName).FileVersion.ToString() + ")");
					}
					catch
					{ }
				}
			}
			catch
			{ }

			if (cbVersies.Items.Count > 0)
			{
				if (ConfigMgr.LanlerixSQL)
					cbVersies.Items[0] = cbVersies.Items[0] + " (SQL)";
				cbVersies.SelectedIndex = 0;
			}
			// The Windows user name is appended as the last item, after the selection is made.
			cbVersies.Items.Add(Environment.UserName.Trim());

			cmbTaal.Focus();
		}

		/// <summary>
		/// Licence text comes from the first LicentieTypeTonen value that has a translation and
		/// appears in ConfigMgr.Types; if none matches, the label keeps its previous text. Every
		/// ModuleTypeTonen value is listed, untranslated ones by their code, and active ones get "
		/// (*)". An active untranslated module X shows as "X (*)".
		/// </summary>
		private void SetModules()
		{
			foreach (ConfigMgr.LicentieTypeTonen licentie in Enum.GetValues(typeof(ConfigMgr.LicentieTypeTonen)))
			{
				string licentiecode = licentie.ToString();
				string text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, licentiecode);
				if (string.IsNullOrEmpty(text))
					continue;
				// Matching is by name: a Types entry counts when its ToString equals the enum
				// code.
				if (ConfigMgr.Types.Any(m => m.ToString().Equals(licentiecode)))
				{
					lblLicentieOmschrijving.Text = text;
					break;
				}
			}

		    List<string> modules = new List<string>();
			foreach (ConfigMgr.ModuleTypeTonen module in Enum.GetValues(typeof(ConfigMgr.ModuleTypeTonen)))
			{
				string modulecode = module.ToString();
			    string text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, modulecode);
				if (String.IsNullOrEmpty(text))
				{
					text = modulecode;
				}
				if (String.IsNullOrEmpty(text)) continue;
				if (ConfigMgr.Types.Any(m => m.ToString().Equals(modulecode)))
				{
					text += " (*)";
				}
				modules.Add(text);
			}
		    cbModules.Items.Clear();
			// Sorting happens after the suffix is added, so the list is alphabetical by the
			// displayed text.
			cbModules.Items.AddRange(modules.OrderBy(x => x).ToArray());

		    if (cbModules.Items.Count > 0)
		        cbModules.SelectedIndex = 0;

			BepaalBeschikbareAdministraties();
		}

		/// <summary>
		/// With AdminLicBeschikbaar at 0 the label keeps its current text. Otherwise {0} is filled
		/// with the used count and {1} with the available count, e.g. 3 and 10 give "3 ... 10".
		/// </summary>
		private void BepaalBeschikbareAdministraties()
		{
			if (ActivatieMgr.AdminLicBeschikbaar != 0)
			{
				string pattern = Taalmodule.GetInstance().ControlTekst(NaamFormulier, "lblAdministratielicentieBeperkt");
				if (!string.IsNullOrEmpty(pattern))
				{
					lblAdministratielicentie.Text = String.Format(pattern, ActivatieMgr.AdminLicGebruikt, ActivatieMgr.AdminLicBeschikbaar);
				}
			}
		}

		/// <summary>
		/// The start directory is compared case-insensitively. A non-empty message from
		/// AanpassenVolledigPadValbeVel aborts the whole method, so language, flags and proxy
		/// settings are then not saved either.
		/// </summary>
		private void VoerWijzigingenDoor()
		{
            if (!DirectoryMgr.VolledigPadValbeVel().Equals(txtHomeDirLanlerix.Text, StringComparison.CurrentCultureIgnoreCase))
			{
				string foutmelding = DirectoryMgr.AanpassenVolledigPadValbeVel(txtHomeDirLanlerix.Text);
				if (!string.IsNullOrEmpty(foutmelding))
				{
                    MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				// Yes copies files into the new folder; No instead checks the new directory and
				// drops the main screen's cached customer list and selection.
				string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "VoerWijzigingenDoor_BestandenMeenemen");
                if (MessageBox.Show(melding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// Copies from the folder captured in Opslaan to the newly set path. This
					// relies on Opslaan filling volledigPadLanlerixApplicatie before this method
					// runs.
					DirectoryMgr.KopieerBestanden(volledigPadLanlerixApplicatie, ConfigMgr.VolledigPadValbeVel);
				}
				else
				{
					foutmelding = DirectoryMgr.ControleerLanlerixDirectory();
					if (!string.IsNullOrEmpty(foutmelding))
					{
                        MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					Hoofdscherm.KlantrelatieLijst = null;
					Hoofdscherm.Klantrelatie = null;
				}
			}

            if (!ConfigMgr.GeselecteerdeTaal.Equals(cmbTaal.SelectedItem.ToString(), StringComparison.CurrentCultureIgnoreCase))
			{
				string taal = cmbTaal.SelectedItem.ToString();
				if (taal == "Nederlands")
					taal = "Dutch";
				ConfigMgr.GeselecteerdeTaal = taal;
				// The language file path is derived from the language just stored, so this order
				// must stay: store, set path, read, then apply texts.
				Taalmodule.GetInstance().VolledigPad = DirectoryMgr.VolledigPadBestandGeselecteerdeTaal();
				Taalmodule.GetInstance().Inlezen();
				PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

				Refresh();

				taalIsGewijzigd = true;
			}

			ConfigMgr.ControleerOpUpdates = chkbUpdatesControle.Checked;
			ConfigMgr.SynchroniseerStartdirectory = chkbSynchroniserenStartdirectory.Checked;			
			// Invalid path characters are removed by splitting on them and joining the pieces,
			// e.g. "a|b.pdf" becomes "ab.pdf".
			ConfigMgr.BestandsnaamMetOpmaak = String.Join("", txtBestandsnaamMetOpmaak.Text.Split(Path.GetInvalidPathChars()));

			// SelectedValue is null when no row is selected; the stored value is then left as it
			// was.
			if (cmbAdministratieTegenrekeningen.SelectedValue != null)
			{
				ConfigMgr.AdministratieTegenrekeningen = cmbAdministratieTegenrekeningen.SelectedValue.ToString();
			}
			ConfigMgr.ToonReleasenotes = chkbToonReleasenotes.Checked;

			SaveProxySetting();

			// The menu screen is reinitialised only after a language change in this save.
			if (taalIsGewijzigd)
				Hoofdscherm.MenuScherm.InitialiseerScherm();

			// Reloads the fields so they show what was stored.
			InitialiseerVelden();
		}

		/// <summary>
		/// Writes back the directory and language captured by Opslaan, between
		/// AdministratieLicentie(true) and AdministratieLicentie(false), clears the main screen's
		/// cached data, reports the error and reloads the fields.
		/// </summary>
		private void HerstelFoutsituatie()
		{
			ActivatieMgr.AdministratieLicentie(true);
			ConfigMgr.VolledigPadValbeVel = volledigPadLanlerixApplicatie;
			ConfigMgr.GeselecteerdeTaal = geselecteerdeTaal;

			Hoofdscherm.Klantrelatie = null;
			Hoofdscherm.Bronbestand = null;
			Hoofdscherm.KlantrelatieLijst = null;

			ActivatieMgr.AdministratieLicentie(false);

			string melding = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "HerstelFoutsituatie");
            MessageBox.Show(melding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);

			InitialiseerVelden();
		}

		private void Opslaan()
		{
			bool gelukt = true;
			// The snapshot must be taken before VoerWijzigingenDoor changes the directory and
			// language.
			volledigPadLanlerixApplicatie = DirectoryMgr.VolledigPadValbeVel();
			geselecteerdeTaal = ConfigMgr.GeselecteerdeTaal;

			Cursor huidigeCursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// The licence steps run only when a folder was picked in the browser.
				if (StartDirectoryGewijzigd)
					ActivatieMgr.AdministratieLicentie(true);

				VoerWijzigingenDoor();

				// Clears the main screen's current customer, source file and menu button so they
				// are reloaded after the change.
				Hoofdscherm.Klantrelatie = null;
				Hoofdscherm.Bronbestand = null;
				Hoofdscherm.KlantrelatieLijst = null;
				Hoofdscherm.VorigeMenuKnop = null;
				Hoofdscherm.KlantrelatieLijst.Opslaan();

				// A non-empty message from PreStartupControle counts as failure.
				string foutmelding = ActivatieMgr.PreStartupControle();
				gelukt = string.IsNullOrEmpty(foutmelding);
				if (!gelukt)
				{
					MessageBox.Show(foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				if (StartDirectoryGewijzigd)
				{
					// False means the administration limit is reached; the message differs for
					// Cyneto and Melsalix builds, and gelukt false triggers HerstelFoutsituatie
					// below.
					gelukt = ActivatieMgr.AdministratieLicentie(false);
					if (!gelukt)
					{
						string melding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt");
						if (ConfigMgr.CynetoVersie)
							melding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Cyneto");
						else if (ConfigMgr.MelsalixVersie)
							melding = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Melsalix");
						MessageBox.Show(melding, null, MessageBoxButtons.OK);
					}
					else
					{
						BepaalBeschikbareAdministraties();
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception also leads to HerstelFoutsituatie.
				gelukt = false;
				MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			if (!gelukt)
				HerstelFoutsituatie();

			Cursor.Current = huidigeCursor;
			StartDirectoryGewijzigd = false;
		}

		/// <summary>
		/// The main screen is closed whether or not the user confirms and whether deactivation
		/// succeeds.
		/// </summary>
		private void DeactiveerLicentie()
		{
			string melding = Taalmodule.GetInstance().Melding(NaamFormulier, "Lanlerix_DeactivatieBevestigen");
			DialogResult antwoord = MessageBox.Show(melding, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (antwoord == DialogResult.Yes)
			{
				ActivatieMgr.AdministratieLicentie(true);
				if (ActivatieMgr.DeactiveerApplicatie())
				{
					string gelukt = Taalmodule.GetInstance().Melding(NaamFormulier, "Lanlerix_DeactivatieGelukt");
					MessageBox.Show(gelukt, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					string mislukt = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "Lanlerix_DeactivatieMislukt");
					MessageBox.Show(mislukt, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			Hoofdscherm.Close();
		}

		private void LaadProxySettings()
		{
			cbGebruikProxy.Checked = ProxyData.Instance.UseProxy;
			txtProxyServer.Text = ProxyData.Instance.ProxySettings.Server;
			// A missing port shows as an empty field.
			txtPoort.Text = ProxyData.Instance.ProxySettings.Port.HasValue ? ProxyData.Instance.ProxySettings.Port.ToString() : "";
			cbAndereGebruiker.Checked = !ProxyData.Instance.ProxySettings.UseLoggedInUser;
			txtGebruikersnaam.Text = string.IsNullOrEmpty(ProxyData.Instance.ProxySettings.Credentials.Username)
				? ""
				: string.Format("{0}\\{1}", ProxyData.Instance.ProxySettings.Credentials.Domain, ProxyData.Instance.ProxySettings.Credentials.Username);
			txtWachtwoord.Text = ProxyData.Instance.ProxySettings.Credentials.Password;
		}

		/// <summary>
		/// The required flags follow the enabled state: the server is required whenever a proxy is
		/// used, and username and password only when another user is chosen as well.
		/// </summary>
		private void SetProxyVelden()
		{
			txtProxyServer.Enabled = cbGebruikProxy.Checked;
			validationProvider.GetValidationRule(txtProxyServer).IsRequired = cbGebruikProxy.Checked;
			txtPoort.Enabled = cbGebruikProxy.Checked;
			cbAndereGebruiker.Enabled = cbGebruikProxy.Checked;
			txtGebruikersnaam.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
			validationProvider.GetValidationRule(txtGebruikersnaam).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
			txtWachtwoord.Enabled = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
			validationProvider.GetValidationRule(txtWachtwoord).IsRequired = cbGebruikProxy.Checked && cbAndereGebruiker.Checked;
		}

		private void SaveProxySetting()
		{
			ProxyData.Instance.UseProxy = cbGebruikProxy.Checked;
			ProxyData.Instance.ProxySettings.Server = txtProxyServer.Text;

			// Text that does not parse as int, including empty text, stores no port.
			int poort;
			if (int.TryParse(txtPoort.Text, out poort))
				ProxyData.Instance.ProxySettings.Port = poort;
			else
				ProxyData.Instance.ProxySettings.Port = null;

			ProxyData.Instance.ProxySettings.UseLoggedInUser = !cbAndereGebruiker.Checked;
			ProxyData.Instance.ProxySettings.Credentials.Password = txtWachtwoord.Text;

			string gebruikersnaam = "";
			string domein = "";
			if (txtGebruikersnaam.Text.Contains("\\"))
			{
				string[] delen = txtGebruikersnaam.Text.Split(new[] { "\\" }, StringSplitOptions.None);
				if (delen.Length == 2)
				{
					gebruikersnaam = delen[1];
					domein = delen[0];
				}
			}
			else if (txtGebruikersnaam.Text.Contains("@"))
			{
				string[] delen = txtGebruikersnaam.Text.Split(new[] { "@" }, StringSplitOptions.None);
				if (delen.Length == 2)
				{
					gebruikersnaam = delen[0];
					domein = delen[1];
				}
			}
			else
			{
				gebruikersnaam = txtGebruikersnaam.Text;
			}

			ProxyData.Instance.ProxySettings.Credentials.Username = gebruikersnaam;
			ProxyData.Instance.ProxySettings.Credentials.Domain = domein;
			ProxyData.Instance.Save();
		}

		/// <summary>
		/// Paints the text of the Label held in the picture box's Tag centred on the box and hides
		/// that label. For a 147×30 box and text measuring 61×14 it draws at (43, 8).
		/// </summary>
		private void Knop_Paint(object sender, PaintEventArgs e)
		{
			if (sender == null)
				throw new ArgumentException("sender");

			PictureBox knop = sender as PictureBox;
			if (knop == null)
				return;

			Label label = knop.Tag as Label;
			if (label != null)
			{
				label.Visible = false;
				SizeF grootte = e.Graphics.MeasureString(label.Text, label.Font);
				e.Graphics.DrawString(label.Text, label.Font, new SolidBrush(label.ForeColor), (knop.Width - grootte.Width) / 2f, (knop.Height - grootte.Height) / 2f);
			}
		}

		private void VolledigPadLanlerixApplicatie_Click(object sender, EventArgs e)
		{
			folderBrowserDialog.Description = Taalmodule.GetInstance().Melding(NaamFormulier, "btnVolledigPadVanBedrijfsgebondenBestanden_Click");
			folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// Marks the change so Opslaan runs the licence steps.
				StartDirectoryGewijzigd = true;
				txtHomeDirLanlerix.Text = folderBrowserDialog.SelectedPath;
			}
		}

		private void Opslaan_Click(object sender, EventArgs e)
		{
			// Nothing is saved unless every validation rule passes; after saving, the settings
			// screen is opened again through the main screen.
			if (PCSchermLayout.ValideerControls(validationProvider))
			{
				Opslaan();
				Hoofdscherm.OpenSubscherm(Lanlerix.MdiSubSchermen.FrmInstellingen, true);
			}
		}

		private void Deactiveren_Click(object sender, EventArgs e)
		{
			DeactiveerLicentie();
		}

		private void cbGebruikProxy_CheckedChanged(object sender, EventArgs e)
		{
			SetProxyVelden();
		}

		private void cbAndereGebruiker_CheckedChanged(object sender, EventArgs e)
		{
			SetProxyVelden();
		}

		/// <summary>
		/// Empty text or anything int.TryParse accepts is valid: "8080" passes, "80a" fails.
		/// </summary>
		private void vrPoort_CustomValidationMethod(object sender, CustomValidationEventArgs e)
		{
			string waarde = e.Value.ToString();
			int poort;
			e.IsValid = string.IsNullOrEmpty(waarde) || int.TryParse(waarde, out poort);
			e.ErrorMessage = "";
		}

		public void InitialiseerScherm()
		{
			// The designer rule on txtPoort has no custom method; this replaces it with the field
			// rule that uses vrPoort_CustomValidationMethod.
			vrPoort.CustomValidationMethod += vrPoort_CustomValidationMethod;
			validationProvider.SetValidationRule(txtPoort, vrPoort);

			PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
			InitialiseerVelden();

			// Filling the fields is not a language change, so the flag is cleared afterwards.
			taalIsGewijzigd = false;
		}

		/// <summary>
		/// Always allows the screen to be left.
		/// </summary>
		public bool ControleScherm()
		{
			return true;
		}
	}
}
