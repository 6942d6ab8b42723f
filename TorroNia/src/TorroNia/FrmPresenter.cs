/*
 * A form that collects the inputs for an export: one client relationship, a from-year and a
 * through-year, an export folder, and whether to start the presenter afterwards. Choosing a client
 * in the combo raises its change event, which sets the Klantrelatie property, and that setter
 * rebuilds both year lists from the years that have source files. A registry key under
 * LocalMachine is opened once, when the form is created. Its installdir value decides whether the
 * start option is offered, and its datadir value fills the export folder, which is written back
 * when the user picks a new folder. A caller reads the choices through Exportlocatie,
 * StartPresenter and getJaarSelectie.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Lanlerix.SQLData.Models;
using ValbeVel;
using MelveVik;
using BelvaRix;

namespace TorroNia
{
	public class FrmPresenter : Form
	{
		/// <summary>
		/// Backing field for Klantrelatie. ToonBeschikbarePeriodes reads it through the property,
		/// so the setter assigns it before rebuilding the year lists.
		/// </summary>
		Klantrelatie _Klantrelatie;

		/// <summary>
		/// OpenSubKey returns null when the key is absent, so every read of a value first checks
		/// this field.
		/// </summary>
		RegistryKey rkPresenter = Registry.LocalMachine.OpenSubKey(@"Software\Lanlerix\presenter");

		/// <summary>
		/// Uses the runtime type name, which ToonBeschikbarePeriodes passes to Taalmodule to look
		/// up its error text.
		/// </summary>
		public string NaamFormulier {
			get { return GetType().Name; }
		}

		public Klantrelatie Klantrelatie {
			get { return _Klantrelatie; }
			set {
				_Klantrelatie = value;
				// Reload the years before syncing the combo. If the combo index changes here, the
				// event re-enters this setter. A name not in the list gives index -1, which resets
				// Klantrelatie to null.
				ToonBeschikbarePeriodes();
				if (_Klantrelatie == null)
					cmbKlantrelaties.SelectedIndex = -1;
				else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
					cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
			}
		}
		
		/// <summary>
		/// Holds the required rules that InitializeComponent sets on the client combo, both year
		/// combos and the export box, so a caller can validate them.
		/// </summary>
		public Noogen.Validation.ValidationProvider ValidationProvider {
			get { return validationProvider; }
		}
		
		/// <summary>
		/// The box is read-only, so only SetPresenterDataFolder and the folder button change this
		/// value.
		/// </summary>
		public string Exportlocatie {
			get { return txtExportLocatie.Text; }
		}

		public bool StartPresenter {
			// This is always false when the presenter is not installed, whatever the checkbox
			// shows.
			get { return PresenterInstalled && cbStartPresenter.Checked; }
		}	

		/// <summary>
		/// Installed only when the key exists and has a non-empty installdir value.
		/// </summary>
		private bool PresenterInstalled {
			get {
				string installdir = string.Empty;
				if (rkPresenter != null)
					installdir = rkPresenter.GetValue("installdir", string.Empty).ToString();

				return !string.IsNullOrEmpty(installdir);
			}
		}

		/// <summary>
		/// VullenFormulier runs last, so the change event it raises finds the year combos already
		/// created and cleared.
		/// </summary>
		public FrmPresenter()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			//Standaard schermlayout toepassen
			PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

			SetPresenterDataFolder();
			// Without an installation, the option is hidden and unchecked.
			if (PresenterInstalled) {
				cbStartPresenter.Visible = true;
				cbStartPresenter.Checked = true;
			}	
			else {
				cbStartPresenter.Checked = false;
				cbStartPresenter.Visible = false;
			}

			VullenFormulier();
		}

		/// <summary>
		/// These label and control pairs go to PCSchermLayout.ZetTeksten together with the
		/// validation provider.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls() {
			return new Dictionary<Label,Control>(){
					{lblKlantrelatie, cmbKlantrelaties},
					{lblPeriode1, cmbPeriode1},
					{lblPeriode2, cmbPeriode2},
					{lblExportLocatie, txtExportLocatie}
				};
		}

		public void VullenFormulier(){
			// Detach the handler while binding, because setting DataSource selects the first item
			// and would otherwise load that client's years.
			this.cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
			// Only clients whose AantalPeriodes key equals 12 are offered. ToList binds a separate
			// list, not the source sequence.
			this.cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruiker.Where( x => x.AantalPeriodes.Key == 12).ToList();
			this.cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
			this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

			// With the handler attached again, this fires the change event, so Klantrelatie
			// becomes null and both year lists are cleared.
			this.cmbKlantrelaties.SelectedIndex = -1;
		}

		private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
		{
			string exportLocatie = GetFileToSave();
			// A cancelled dialog or a folder that does not exist leaves the current location
			// unchanged.
			if (!string.IsNullOrEmpty(exportLocatie) && System.IO.Directory.Exists(exportLocatie))
				txtExportLocatie.Text = exportLocatie;
		}

		/// <summary>
		/// At index -1 SelectedItem is null, and the as cast also gives null for anything that is
		/// not a Klantrelatie, so the setter clears the years.
		/// </summary>
		private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e) {
			this.Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
		}

		#region private methods

		/// <summary>
		/// Toont de locatie van de PresenterUI waarnaar de ExportData geschreven gaat worden.
		/// </summary>
		private void SetPresenterDataFolder()
		{
			// Stays empty when the key or the value is missing, which leaves the required export
			// box empty.
			string datadir = string.Empty;
			if (rkPresenter != null)
				datadir = rkPresenter.GetValue("datadir", string.Empty).ToString();

			txtExportLocatie.Text = datadir;
		}

		/// <summary>
		/// Bepalen waar de export heen
		/// </summary>
		private string GetFileToSave()
		{
			string saveFile = string.Empty;

			// Toon dialog
			FolderBrowserDialog fbDialog = new FolderBrowserDialog();
			// On cancel the empty string is returned, and the click handler ignores it.
			if (fbDialog.ShowDialog() == DialogResult.OK)
			{
				saveFile = fbDialog.SelectedPath;
				try
				{
					// Registry.SetValue needs the full key path, which RegistryKey.ToString
					// supplies. Any failure to store the folder, including a missing key, is
					// ignored, and the chosen folder is still returned.
					String key = rkPresenter.ToString();
					Microsoft.Win32.Registry.SetValue(key, "datadir", saveFile);
				}
				catch
				{
				}
			}

			return saveFile;
		}

		private void ToonBeschikbarePeriodes()
		{
			// Clear both lists first, so years from a previous client never remain when there is
			// no client or reading fails.
			cmbPeriode1.Items.Clear();
			cmbPeriode1.Text = string.Empty;
			cmbPeriode2.Items.Clear();
			cmbPeriode2.Text = string.Empty;

			if (Klantrelatie == null) {
				return;
			}

			// Source files are looked up by Handelsnaam, while the combo shows and matches
			// Handelsnaam_Rapportage.
			BronbestandPadLijst _pl = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
			// On failure the lists stay empty after the error message, so getJaarSelectie returns
			// false.
			if (!_pl.Inlezen()) {
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string[] bronbestandlijst = _pl.JarenMetBeschikbareBronbestanden;

			// Both lists get the same array, so the from-year and the through-year come from the
			// same set.
			this.cmbPeriode1.Items.AddRange(bronbestandlijst);
			this.cmbPeriode2.Items.AddRange(bronbestandlijst);
		}

		/// <summary>
		/// Returns true only when both combos hold text. For example, choosing 2019 and 2021 gives
		/// beginJaar 2019, tmJaar 2021. int.Parse throws FormatException if an entry is not a whole
		/// number.
		/// </summary>
		public bool getJaarSelectie(out int beginJaar, out int tmJaar)
		{
			// Both years are -1 whenever false is returned.
			beginJaar = tmJaar = -1;
			if (string.IsNullOrEmpty(cmbPeriode1.Text) || string.IsNullOrEmpty(cmbPeriode2.Text))
			{
				return false;
			}

			// The order of the two years is not checked, so beginJaar may exceed tmJaar.
			beginJaar = int.Parse(cmbPeriode1.Text);
			tmJaar = int.Parse(cmbPeriode2.Text);
			return true;
		}
		#endregion

		/// <summary>
		/// The components container holds the validation provider, so disposing it releases that
		/// provider too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// cmbPeriode2 (through-year, y 34) sits above cmbPeriode1 (from-year, y 62), yet in tab
		/// order cmbPeriode1 (1) comes before cmbPeriode2 (4).
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPresenter));
			Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
			this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
			this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
			this.txtExportLocatie = new System.Windows.Forms.TextBox();
			this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
			this.lblPeriode1 = new System.Windows.Forms.Label();
			this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
			this.lblPeriode2 = new System.Windows.Forms.Label();
			this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
			this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
			this.btnExportLocatieSelecteren = new System.Windows.Forms.Button();
			this.lblExportLocatie = new System.Windows.Forms.Label();
			this.cbStartPresenter = new System.Windows.Forms.CheckBox();
			this.lblKlantrelatie = new System.Windows.Forms.Label();
			this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
			this.lblVerplichtVeld = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// validationProvider
			// 
			this.validationProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			// 
			// cmbPeriode1
			// 
			this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPeriode1.FormattingEnabled = true;
			this.cmbPeriode1.Location = new System.Drawing.Point(224, 62);
			this.cmbPeriode1.Name = "cmbPeriode1";
			this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
			this.cmbPeriode1.TabIndex = 1;
			validationRule1.ErrorMessage = "%ControlName%";
			validationRule1.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
			// 
			// cmbPeriode2
			// 
			this.cmbPeriode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPeriode2.FormattingEnabled = true;
			this.cmbPeriode2.Location = new System.Drawing.Point(224, 34);
			this.cmbPeriode2.Name = "cmbPeriode2";
			this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
			this.cmbPeriode2.TabIndex = 4;
			validationRule2.ErrorMessage = "%ControlName%";
			validationRule2.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule2);
			// 
			// txtExportLocatie
			// 
			this.txtExportLocatie.BackColor = System.Drawing.SystemColors.Window;
			this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExportLocatie.Location = new System.Drawing.Point(224, 89);
			this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2);
			this.txtExportLocatie.Name = "txtExportLocatie";
			this.txtExportLocatie.ReadOnly = true;
			this.txtExportLocatie.Size = new System.Drawing.Size(374, 22);
			this.txtExportLocatie.TabIndex = 23;
			validationRule3.ErrorMessage = "%ControlName%";
			validationRule3.IsRequired = true;
			this.validationProvider.SetValidationRule(this.txtExportLocatie, validationRule3);
			// 
			// cmbKlantrelaties
			// 
			this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbKlantrelaties.FormattingEnabled = true;
			this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 6);
			this.cmbKlantrelaties.MaxDropDownItems = 25;
			this.cmbKlantrelaties.MaxLength = 100;
			this.cmbKlantrelaties.Name = "cmbKlantrelaties";
			this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
			this.cmbKlantrelaties.TabIndex = 125;
			validationRule4.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule4);
			this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
			// 
			// lblPeriode1
			// 
			this.lblPeriode1.AutoSize = true;
			this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode1.Location = new System.Drawing.Point(16, 65);
			this.lblPeriode1.Name = "lblPeriode1";
			this.lblPeriode1.Size = new System.Drawing.Size(90, 14);
			this.lblPeriode1.TabIndex = 0;
			this.lblPeriode1.Text = "Boekjaar van";
			// 
			// lblPeriode1Verplicht
			// 
			this.lblPeriode1Verplicht.AutoSize = true;
			this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
			this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 62);
			this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
			this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
			this.lblPeriode1Verplicht.TabIndex = 2;
			this.lblPeriode1Verplicht.Text = "*";
			// 
			// lblPeriode2
			// 
			this.lblPeriode2.AutoSize = true;
			this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode2.Location = new System.Drawing.Point(16, 37);
			this.lblPeriode2.Name = "lblPeriode2";
			this.lblPeriode2.Size = new System.Drawing.Size(83, 14);
			this.lblPeriode2.TabIndex = 3;
			this.lblPeriode2.Text = "Boekjaar tm";
			// 
			// lblPeriode2Verplicht
			// 
			this.lblPeriode2Verplicht.AutoSize = true;
			this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
			this.lblPeriode2Verplicht.Location = new System.Drawing.Point(662, 34);
			this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
			this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
			this.lblPeriode2Verplicht.TabIndex = 5;
			this.lblPeriode2Verplicht.Text = "*";
			// 
			// lblHomeDirLanlerixVerplicht
			// 
			this.lblHomeDirLanlerixVerplicht.AutoSize = true;
			this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(599, 87);
			this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
			this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblHomeDirLanlerixVerplicht.TabIndex = 26;
			this.lblHomeDirLanlerixVerplicht.Text = "*";
			// 
			// btnExportLocatieSelecteren
			// 
			this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExportLocatieSelecteren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
			this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 87);
			this.btnExportLocatieSelecteren.Name = "btnExportLocatieSelecteren";
			this.btnExportLocatieSelecteren.Size = new System.Drawing.Size(42, 25);
			this.btnExportLocatieSelecteren.TabIndex = 25;
			this.btnExportLocatieSelecteren.Tag = "File";
			this.btnExportLocatieSelecteren.UseVisualStyleBackColor = true;
			this.btnExportLocatieSelecteren.Click += new System.EventHandler(this.btnExportLocatieSelecteren_Click);
			// 
			// lblExportLocatie
			// 
			this.lblExportLocatie.AutoSize = true;
			this.lblExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExportLocatie.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExportLocatie.Location = new System.Drawing.Point(16, 92);
			this.lblExportLocatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblExportLocatie.Name = "lblExportLocatie";
			this.lblExportLocatie.Size = new System.Drawing.Size(98, 14);
			this.lblExportLocatie.TabIndex = 24;
			this.lblExportLocatie.Text = "Export locatie:";
			// 
			// cbStartPresenter
			// 
			this.cbStartPresenter.AutoSize = true;
			this.cbStartPresenter.Checked = true;
			this.cbStartPresenter.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbStartPresenter.Location = new System.Drawing.Point(224, 125);
			this.cbStartPresenter.Name = "cbStartPresenter";
			this.cbStartPresenter.Size = new System.Drawing.Size(251, 18);
			this.cbStartPresenter.TabIndex = 27;
			this.cbStartPresenter.Text = "Presenter starten wanneer gereed.";
			this.cbStartPresenter.UseVisualStyleBackColor = true;
			// 
			// lblKlantrelatie
			// 
			this.lblKlantrelatie.AutoSize = true;
			this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
			this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
			this.lblKlantrelatie.Name = "lblKlantrelatie";
			this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
			this.lblKlantrelatie.TabIndex = 124;
			this.lblKlantrelatie.Text = "Klantrelatie";
			// 
			// lblKlantrelatieVerplicht
			// 
			this.lblKlantrelatieVerplicht.AutoSize = true;
			this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 6);
			this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
			this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblKlantrelatieVerplicht.TabIndex = 126;
			this.lblKlantrelatieVerplicht.Text = "*";
			// 
			// lblVerplichtVeld
			// 
			this.lblVerplichtVeld.AutoSize = true;
			this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
			this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 163);
			this.lblVerplichtVeld.Name = "lblVerplichtVeld";
			this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
			this.lblVerplichtVeld.TabIndex = 127;
			this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
			// 
			// FrmPresenter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(719, 191);
			this.Controls.Add(this.lblVerplichtVeld);
			this.Controls.Add(this.lblKlantrelatie);
			this.Controls.Add(this.cmbKlantrelaties);
			this.Controls.Add(this.lblKlantrelatieVerplicht);
			this.Controls.Add(this.cbStartPresenter);
			this.Controls.Add(this.lblHomeDirLanlerixVerplicht);
			this.Controls.Add(this.btnExportLocatieSelecteren);
			this.Controls.Add(this.lblExportLocatie);
			this.Controls.Add(this.txtExportLocatie);
			this.Controls.Add(this.lblPeriode2Verplicht);
			this.Controls.Add(this.cmbPeriode2);
			this.Controls.Add(this.lblPeriode2);
			this.Controls.Add(this.lblPeriode1Verplicht);
			this.Controls.Add(this.cmbPeriode1);
			this.Controls.Add(this.lblPeriode1);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmPresenter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmFinan";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblPeriode1;
		private System.Windows.Forms.ComboBox cmbPeriode1;
		private System.Windows.Forms.Label lblPeriode1Verplicht;
		private System.Windows.Forms.Label lblPeriode2;
		private System.Windows.Forms.ComboBox cmbPeriode2;
		private System.Windows.Forms.Label lblPeriode2Verplicht;
		private Noogen.Validation.ValidationProvider validationProvider;
		private System.Windows.Forms.Label lblHomeDirLanlerixVerplicht;
		private System.Windows.Forms.Button btnExportLocatieSelecteren;
		private System.Windows.Forms.Label lblExportLocatie;
		private System.Windows.Forms.TextBox txtExportLocatie;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.CheckBox cbStartPresenter;
		private System.Windows.Forms.Label lblKlantrelatie;
		private System.Windows.Forms.ComboBox cmbKlantrelaties;
		private System.Windows.Forms.Label lblKlantrelatieVerplicht;
		private System.Windows.Forms.Label lblVerplichtVeld;
	}
}
