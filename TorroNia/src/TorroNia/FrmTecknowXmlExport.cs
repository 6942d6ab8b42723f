/*
 * Lets a user choose a client relation, two periods (labelled current year and previous year) and
 * an XML file path, and exposes those choices as properties for the caller that runs the export.
 * Selecting a client in cmbKlantrelaties fires the handler, which sets Klantrelatie. The setter
 * then rebuilds both period lists from a BronbestandPadLijst read for that client. Required-field
 * rules for the three combos and the path box are registered on validationProvider, which callers
 * reach through the ValidationProvider property before they read Periode1, Periode2 and
 * FileToSave.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValbeVel;
using MelveVik;
using Noogen.Validation;
using System.Linq;

namespace TorroNia
{
	public class FrmTecknowXmlExport : Form
	{
		/// <summary>
		/// Holds the source-file list whose period keys fill both period combos. A new instance
		/// replaces it on each reload for a non-null client.
		/// </summary>
		private BronbestandPadLijst bronbestandPadLijst;

		#region Properties
		public string NaamFormulier { get { return GetType().Name; } }
		private Klantrelatie _Klantrelatie ;

		public Klantrelatie Klantrelatie
		{
			get { return _Klantrelatie; }
			set 
			{
				_Klantrelatie = value;
				ToonBeschikbarePeriodes();
                // When the handler itself set this property, the selected item is already this
                // client, so the index is not set again and nothing loops back.
                if (_Klantrelatie == null)
                { 
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                {
                    // FindStringExact returns -1 when the name is not listed, which leaves the
                    // combo empty.
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
			}
		}
		/// <summary>
		/// Throws NullReferenceException when no period is selected, so read it only after
		/// validation passes.
		/// </summary>
		public string Periode1 { get { return cmbPeriode1.SelectedItem.ToString(); } }
		/// <summary>
		/// Reads cmbPeriode2, the previous-year list. It is filled from the same keys as
		/// cmbPeriode1, so both combos offer the same choices.
		/// </summary>
		public string Periode2 { get { return cmbPeriode2.SelectedItem.ToString(); } }
		/// <summary>
		/// The text box is read-only, so this path comes from the save dialog in
		/// btnExportLocatieSelecteren_Click and stays empty until a file is chosen there.
		/// </summary>
		public string FileToSave { get { return txtExportLocatie.Text; } }
		public ValidationProvider ValidationProvider { get { return validationProvider; } }
		#endregion

		#region private
		/// <summary>
		/// Gives PCSchermLayout.ZetTeksten three label/control pairs. The second period combo and
		/// its label have no entry.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
            return new Dictionary<Label, Control>
                       {
                           {lblKlantrelatie, cmbKlantrelaties},
                           {lblPeriode1, cmbPeriode1},
                           {lblExportLocatie, txtExportLocatie}
                       };
		}

		/// <summary>
		/// Both period lists are cleared first, so a null client or a failed read never leaves the
		/// previous client's periods listed.
		/// </summary>
		private void ToonBeschikbarePeriodes()
		{
			cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
			cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

			if (Klantrelatie == null)
			{
				return;
			}
			// Source files are looked up by Handelsnaam, while the combo displays
			// Handelsnaam_Rapportage.
			bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
			if (!bronbestandPadLijst.Inlezen())
			{
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
            // Each key of LijstMetBeschikbarePeriodes becomes one item, so Periode1 and Periode2
            // return a key's ToString value.
            cmbPeriode1.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
			cmbPeriode2.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
		}
		#endregion
        #region constructor
		public FrmTecknowXmlExport()
		{
			InitializeComponent();
			// User painting with double buffering and a full repaint on resize.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
			// The handler wired in InitializeComponent is detached while DataSource is assigned,
			// because binding selects the first item and would otherwise load that client's
			// periods before the user picks one.
			cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
			cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
			cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
			cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
			// Runs after the handler is reattached, so it clears Klantrelatie and both period
			// lists and the form opens with nothing selected.
			cmbKlantrelaties.SelectedIndex = -1;
		}
		#endregion

		private IContainer components;
		private OpenFileDialog openFileDialog;
		private Label lblPeriode1;
		private Label lblPeriode1Verplicht;
		private ComboBox cmbPeriode1;
		private ComboBox cmbJaarPeriode;
		private Label lblVerplichtVeld;
		internal ValidationProvider validationProvider;
		private Label lblHomeDirLanlerixVerplicht;
		private Button btnExportLocatieSelecteren;
		private Label lblExportLocatie;
		private TextBox txtExportLocatie;
		private Label lblKlantrelatie;
		private ComboBox cmbKlantrelaties;
		private Label lblKlantrelatieVerplicht;
		private ComboBox cmbPeriode2;
		private Label lblPeriode2;

		private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
		{
			// The filter shows only .xml files. A cancelled dialog leaves the previous path
			// unchanged.
			var saveFileDialog = new SaveFileDialog {Filter = "xml|*.xml"};
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				txtExportLocatie.Text = saveFileDialog.FileName;
			}
		}

		private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When the selection is cleared, the as-cast yields null, and the setter then empties
			// both period lists. The reload on the next line reads the same client's source files
			// again.
			Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
			ToonBeschikbarePeriodes();
		}

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds a required rule for cmbPeriode1, cmbPeriode2, cmbKlantrelaties and
		/// txtExportLocatie, and also gives the path box's rule an error message template.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTecknowXmlExport));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.txtExportLocatie = new System.Windows.Forms.TextBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
            this.btnExportLocatieSelecteren = new System.Windows.Forms.Button();
            this.lblExportLocatie = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExportLocatie.Location = new System.Drawing.Point(224, 90);
            this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2);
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
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // cmbPeriode2
            // 
            this.cmbPeriode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(224, 62);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode2.TabIndex = 132;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule4);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 37);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(126, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Periode huidig jaar";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 132);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblHomeDirLanlerixVerplicht
            // 
            this.lblHomeDirLanlerixVerplicht.AutoSize = true;
            this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(598, 90);
            this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
            this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblHomeDirLanlerixVerplicht.TabIndex = 128;
            this.lblHomeDirLanlerixVerplicht.Text = "*";
            // 
            // btnExportLocatieSelecteren
            // 
            this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportLocatieSelecteren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
            this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 88);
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
            this.lblExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportLocatie.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExportLocatie.Location = new System.Drawing.Point(16, 93);
            this.lblExportLocatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExportLocatie.Name = "lblExportLocatie";
            this.lblExportLocatie.Size = new System.Drawing.Size(98, 14);
            this.lblExportLocatie.TabIndex = 126;
            this.lblExportLocatie.Text = "Export locatie:";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 131;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(16, 65);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(119, 14);
            this.lblPeriode2.TabIndex = 133;
            this.lblPeriode2.Text = "Periode vorig jaar";
            // 
            // FrmTecknowXmlExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 164);
            this.Controls.Add(this.cmbPeriode2);
            this.Controls.Add(this.lblPeriode2);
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
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmTecknowXmlExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
