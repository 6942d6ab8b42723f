/*
 * A registration form built in code: eight labelled text boxes and an intermediary check box in a
 * two-column panel. The caller sets Registratie, which copies that object's fields into the
 * controls. Clicking Registreren writes the controls back into the same object and passes it to
 * SBR_Routines.Registreren. On success the dialog closes with OK; on an error it shows a message
 * and stays open. Registratie must be set before the button is clicked, because the handler writes
 * into that object.
 */
using System;
using System.Windows.Forms;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// Screen to register a company for SBR filing at the portal: the fields of the registration,
	/// then SBR_Routines.Registreren.
	/// </summary>
	public class FrmSBRRegistreren : Form
	{
		private readonly TableLayoutPanel pnlVelden = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
		/// <summary>
		/// Assigned in the constructor through Veld; the order of those calls is the row order on
		/// screen.
		/// </summary>
		private TextBox txtBedrijfsnaam, txtAdres, txtPostcode, txtPlaats, txtKVKNummer, txtVoornaam, txtAchternaam, txtEMail;
		private readonly CheckBox chkIntermediair = new CheckBox { Name = "chkIntermediair" };
		private Registratie registratie;

		public FrmSBRRegistreren()
		{
			Name = "FrmSBRRegistreren";
			Width = 480;
			Height = 400;
			StartPosition = FormStartPosition.CenterParent;
			txtBedrijfsnaam = Veld("Bedrijfsnaam");
			txtAdres = Veld("Adres");
			txtPostcode = Veld("Postcode");
			txtPlaats = Veld("Plaats");
			txtKVKNummer = Veld("KVKNummer");
			txtVoornaam = Veld("Voornaam");
			txtAchternaam = Veld("Achternaam");
			txtEMail = Veld("EMail");
			pnlVelden.Controls.Add(new Label { Text = Taalmodule.GetInstance().ControlTekst(Name, "lblIntermediair", "Intermediair"), AutoSize = true });
			pnlVelden.Controls.Add(chkIntermediair);
			var btnRegistreren = new Button { Name = "btnRegistreren", Text = Taalmodule.GetInstance().ControlTekst(Name, "btnRegistreren", "Registreren"), Dock = DockStyle.Bottom };
			btnRegistreren.Click += btnRegistreren_Click;
			Controls.Add(pnlVelden);
			Controls.Add(btnRegistreren);
			Text = Taalmodule.GetInstance().ControlTekst(Name, "Titel", "SBR registratie");
		}

		/// <summary>
		/// Adds a label and then a text box, so together they fill one panel row. Veld("Postcode")
		/// looks up the text under "lblPostcode", falls back to "Postcode", and names the box
		/// "txtPostcode".
		/// </summary>
		private TextBox Veld(string naam)
		{
			pnlVelden.Controls.Add(new Label { Text = Taalmodule.GetInstance().ControlTekst(Name, "lbl" + naam, naam), AutoSize = true });
			var textbox = new TextBox { Name = "txt" + naam, Width = 280 };
			pnlVelden.Controls.Add(textbox);
			return textbox;
		}

		/// <summary>
		/// The setter keeps the caller's reference rather than a copy, so the write-back on click
		/// changes the caller's object.
		/// </summary>
		public Registratie Registratie
		{
			get { return registratie; }
			set
			{
				registratie = value;
				txtBedrijfsnaam.Text = registratie.Bedrijfsnaam;
				txtAdres.Text = registratie.Adres;
				txtPostcode.Text = registratie.Postcode;
				txtPlaats.Text = registratie.Plaats;
				txtKVKNummer.Text = registratie.KVKNummer;
				txtVoornaam.Text = registratie.Voornaam;
				txtAchternaam.Text = registratie.Achternaam;
				txtEMail.Text = registratie.EMail;
				chkIntermediair.Checked = registratie.Intermediair;
			}
		}

		private void btnRegistreren_Click(object sender, EventArgs e)
		{
			// Values are written back before the call so the service sees the edits; they stay in
			// the object even when registration fails.
			registratie.Bedrijfsnaam = txtBedrijfsnaam.Text;
			registratie.Adres = txtAdres.Text;
			registratie.Postcode = txtPostcode.Text;
			registratie.Plaats = txtPlaats.Text;
			registratie.KVKNummer = txtKVKNummer.Text;
			registratie.Voornaam = txtVoornaam.Text;
			registratie.Achternaam = txtAchternaam.Text;
			registratie.EMail = txtEMail.Text;
			registratie.Intermediair = chkIntermediair.Checked;
			// An empty first element means success. Otherwise the first element selects the error
			// text through Foutmelding, and the second element is placed into it.
			string[] resultaat = SBR_Routines.Registreren(registratie);
			if (!string.IsNullOrEmpty(resultaat[0]))
			{
				// In the error text, placeholder {0} becomes a line break and {1} becomes the
				// detail from resultaat[1].
				MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", resultaat[0]), Environment.NewLine, resultaat[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
