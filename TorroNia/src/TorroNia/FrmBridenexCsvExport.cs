/*
 * Lets the user pick a client relation, one year that has source files, and a target .csv path,
 * and exposes these picks through Klantrelatie, GekozenJaar and FileToSave. Choosing a client,
 * either in the combo box or through the Klantrelatie property, reloads the year list from that
 * client's source file list. The three inputs carry required-field validation rules, which can be
 * read through ValidationProvider. The form itself writes no file.
 */
#region Imports
using MelveVik;
using Val = Noogen.Validation;
#pragma warning disable 105
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ValbeVel;
#pragma warning restore 105

#endregion

namespace TorroNia
{
	/// <summary>
	/// Formulier voor het kiezen van klantrelatie, jaar en doelbestand van de CSV-export
	/// </summary>
	public class FrmBridenexCsvExport : Form
	{
		#region Eigenschappen

		/// <summary>
		/// Replaced on each year reload, so it holds the source file list last read for the current
		/// client.
		/// </summary>
		private BronbestandPadLijst bronbestandPadLijst;
		private Klantrelatie _Klantrelatie;

		public string NaamFormulier
		{
			get { return this.GetType().Name; }
		}

		/// <summary>
		/// Matches on Handelsnaam_Rapportage, the DisplayMember. When that name is not listed,
		/// FindStringExact returns -1 and the selection is cleared.
		/// </summary>
		public Klantrelatie Klantrelatie
		{
			get { return _Klantrelatie; }
			set
			{
				_Klantrelatie = value;
				this.ToonBeschikbarePeriodes();
				// Changing SelectedIndex fires the handler, which assigns SelectedItem back
				// through this setter. The reference check then stops the loop, because the item
				// now equals the field.
				if (_Klantrelatie == null) { cmbKlantrelaties.SelectedIndex = -1; }
				else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
				{ cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage); }
			}
		}

		/// <summary>
		/// Requires a selected year, because SelectedItem is null otherwise and this throws.
		/// </summary>
		public string GekozenJaar
		{ get { return cmbPeriode1.SelectedItem.ToString(); } }

		/// <summary>
		/// The box is read-only, so it is only filled from the save dialog.
		/// </summary>
		public string FileToSave { get { return this.txtExportLocatie.Text; } }

		#endregion

		#region Open methods

		public Val.ValidationProvider ValidationProvider
		{ get { return this.validationProvider; } }

		/// <summary>
		/// Pairs each input with its caption label. The asterisk labels are not included.
		/// </summary>
		private Dictionary<Label, System.Windows.Forms.Control> KoppelLabelsAanControls()
		{
			Dictionary<Label, System.Windows.Forms.Control> temp = new Dictionary<Label, Control>();
			temp.Add(this.lblKlantrelatie, this.cmbKlantrelaties);
			temp.Add(this.lblPeriode1, this.cmbPeriode1);
			temp.Add(this.lblExportLocatie, this.txtExportLocatie);

			return temp;
		}

		private void ToonBeschikbarePeriodes()
		{
			// Cleared before the null check, so a previous client's years never remain.
			this.cmbPeriode1.Items.Clear();
			this.cmbPeriode1.Text = string.Empty;
			// With no client, the year list stays empty.
			if (this.Klantrelatie == null) { return; }

			this.bronbestandPadLijst = new BronbestandPadLijst(this.Klantrelatie.Handelsnaam);
			// If reading fails, an error is shown and no years are offered.
			if (!this.bronbestandPadLijst.Inlezen())
			{
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// Each year object goes into the list as is, and GekozenJaar later reads it with
			// ToString.
			this.cmbPeriode1.Items.AddRange(this.bronbestandPadLijst.JarenMetBeschikbareBronbestanden);
		}
		#endregion

		public FrmBridenexCsvExport()
		{
			this.InitializeComponent();
			// zorgt ervoor dat de labels doorzichtig zijn
			// de UserPaint en DoubleBuffer worden gebruikt op accuratere manier de refresh te doen van het formulier.
			// de andere 2 erbij zorgen dat de labels ook doorzichtig zijn.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// This runs after InitializeComponent, because the labels, controls and provider it
			// receives are created there.
			PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());

			// The handler is detached while binding, because assigning DataSource selects the
			// first item and would load that client's years.
			cmbKlantrelaties.SelectedIndexChanged -= new EventHandler(cmbKlantrelaties_SelectedIndexChanged);

			// Cost-centre clients are not offered on this screen.
			cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
			cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";

			// The designer already attached this handler and the detach above removed that one, so
			// only one stays attached.
			cmbKlantrelaties.SelectedIndexChanged += new EventHandler(cmbKlantrelaties_SelectedIndexChanged);

			// The handler is attached again, so this fires with a null item and empties the year
			// list.
			cmbKlantrelaties.SelectedIndex = -1;
		}

		private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
		{
			SaveFileDialog sf1 = new SaveFileDialog();
			// Only .csv targets are offered, and the dialog itself writes no file.
			sf1.Filter = "csv|*.csv";
			// On Cancel, the previous path stays in the box.
			if (sf1.ShowDialog() == DialogResult.OK)
			{
				txtExportLocatie.Text = sf1.FileName;
			}
		}

		private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedItem is cast with as, so an empty selection or a non-Klantrelatie item
			// yields null and empties the year list.
			this.Klantrelatie = cmbKlantrelaties.SelectedItem as ValbeVel.Klantrelatie;
			// The setter has already rebuilt the list once, and this call clears and refills it
			// again from a fresh read.
			this.ToonBeschikbarePeriodes();
		}

		protected override void Dispose(bool disposing)
		{
			// The validation provider belongs to components, so it is released here.
			if (disposing && (components != null))
			{ components.Dispose(); }
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBridenexCsvExport));
			Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
			Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
			this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
			this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
			this.txtExportLocatie = new System.Windows.Forms.TextBox();
			this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.lblPeriode1 = new System.Windows.Forms.Label();
			this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
			this.lblVerplichtVeld = new System.Windows.Forms.Label();
			this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
			this.btnExportLocatieSelecteren = new System.Windows.Forms.Button();
			this.lblExportLocatie = new System.Windows.Forms.Label();
			this.lblKlantrelatie = new System.Windows.Forms.Label();
			this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// validationProvider
			//
			this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			//
			// cmbPeriode1
			//
			this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPeriode1.FormattingEnabled = true;
			this.cmbPeriode1.Location = new System.Drawing.Point(224, 34);
			this.cmbPeriode1.Name = "cmbPeriode1";
			this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
			this.cmbPeriode1.TabIndex = 105;
			validationRule1.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
			//
			// txtExportLocatie
			//
			this.txtExportLocatie.BackColor = System.Drawing.SystemColors.Window;
			this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExportLocatie.Location = new System.Drawing.Point(224, 61);
			this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.txtExportLocatie.Name = "txtExportLocatie";
			this.txtExportLocatie.ReadOnly = true;
			this.txtExportLocatie.Size = new System.Drawing.Size(374, 22);
			this.txtExportLocatie.TabIndex = 125;
			validationRule2.ErrorMessage = "%ControlName%";
			validationRule2.IsRequired = true;
			this.validationProvider.SetValidationRule(this.txtExportLocatie, validationRule2);
			//
			// cmbKlantrelaties
			//
			this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbKlantrelaties.FormattingEnabled = true;
			this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 6);
			this.cmbKlantrelaties.MaxDropDownItems = 25;
			this.cmbKlantrelaties.MaxLength = 100;
			this.cmbKlantrelaties.Name = "cmbKlantrelaties";
			this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
			this.cmbKlantrelaties.TabIndex = 130;
			validationRule3.IsRequired = true;
			this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule3);
			this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
			//
			// lblPeriode1
			//
			this.lblPeriode1.AutoSize = true;
			this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode1.Location = new System.Drawing.Point(16, 37);
			this.lblPeriode1.Name = "lblPeriode1";
			this.lblPeriode1.Size = new System.Drawing.Size(33, 14);
			this.lblPeriode1.TabIndex = 109;
			this.lblPeriode1.Text = "Jaar";
			//
			// lblPeriode1Verplicht
			//
			this.lblPeriode1Verplicht.AutoSize = true;
			this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
			this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 34);
			this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
			this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
			this.lblPeriode1Verplicht.TabIndex = 107;
			this.lblPeriode1Verplicht.Text = "*";
			//
			// lblVerplichtVeld
			//
			this.lblVerplichtVeld.AutoSize = true;
			this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
			this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 103);
			this.lblVerplichtVeld.Name = "lblVerplichtVeld";
			this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
			this.lblVerplichtVeld.TabIndex = 99;
			this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
			//
			// lblHomeDirLanlerixVerplicht
			//
			this.lblHomeDirLanlerixVerplicht.AutoSize = true;
			this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(598, 61);
			this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
			this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblHomeDirLanlerixVerplicht.TabIndex = 128;
			this.lblHomeDirLanlerixVerplicht.Text = "*";
			//
			// btnExportLocatieSelecteren
			//
			this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExportLocatieSelecteren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
			this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 59);
			this.btnExportLocatieSelecteren.Name = "btnExportLocatieSelecteren";
			this.btnExportLocatieSelecteren.Size = new System.Drawing.Size(42, 25);
			this.btnExportLocatieSelecteren.TabIndex = 127;
			this.btnExportLocatieSelecteren.Tag = "File";
			this.btnExportLocatieSelecteren.UseVisualStyleBackColor = true;
			this.btnExportLocatieSelecteren.Click += new System.EventHandler(this.btnExportLocatieSelecteren_Click);
			//
			// lblExportLocatie
			//
			this.lblExportLocatie.AutoSize = true;
			this.lblExportLocatie.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExportLocatie.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExportLocatie.Location = new System.Drawing.Point(16, 64);
			this.lblExportLocatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblExportLocatie.Name = "lblExportLocatie";
			this.lblExportLocatie.Size = new System.Drawing.Size(98, 14);
			this.lblExportLocatie.TabIndex = 126;
			this.lblExportLocatie.Text = "Export locatie:";
			//
			// lblKlantrelatie
			//
			this.lblKlantrelatie.AutoSize = true;
			this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
			this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
			this.lblKlantrelatie.Name = "lblKlantrelatie";
			this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
			this.lblKlantrelatie.TabIndex = 129;
			this.lblKlantrelatie.Text = "Klantrelatie";
			//
			// lblKlantrelatieVerplicht
			//
			this.lblKlantrelatieVerplicht.AutoSize = true;
			this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
			this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 6);
			this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
			this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblKlantrelatieVerplicht.TabIndex = 131;
			this.lblKlantrelatieVerplicht.Text = "*";
			//
			// FrmBridenexCsvExport
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(719, 135);
			this.Controls.Add(this.lblKlantrelatie);
			this.Controls.Add(this.cmbKlantrelaties);
			this.Controls.Add(this.lblKlantrelatieVerplicht);
			this.Controls.Add(this.lblHomeDirLanlerixVerplicht);
			this.Controls.Add(this.btnExportLocatieSelecteren);
			this.Controls.Add(this.lblExportLocatie);
			this.Controls.Add(this.txtExportLocatie);
			this.Controls.Add(this.cmbPeriode1);
			this.Controls.Add(this.lblVerplichtVeld);
			this.Controls.Add(this.lblPeriode1Verplicht);
			this.Controls.Add(this.lblPeriode1);
			this.Font = new System.Drawing.Font("Verdana", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmBridenexCsvExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmOpenenRapportage";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;

		private OpenFileDialog openFileDialog;
		private Label lblPeriode1;
		private Label lblPeriode1Verplicht;
		private ComboBox cmbPeriode1;
		private ComboBox cmbJaarPeriode;
		private Label lblVerplichtVeld;
		/// <summary>
		/// Internal, and also exposed through ValidationProvider. Its three required rules are set
		/// in InitializeComponent.
		/// </summary>
		internal Val.ValidationProvider validationProvider;
		private Label lblHomeDirLanlerixVerplicht;
		private Button btnExportLocatieSelecteren;
		private Label lblExportLocatie;
		private TextBox txtExportLocatie;
		private Label lblKlantrelatie;
		private ComboBox cmbKlantrelaties;
		private Label lblKlantrelatieVerplicht;
	}
}
