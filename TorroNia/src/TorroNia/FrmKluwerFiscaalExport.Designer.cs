using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using System.Linq;

namespace TorroNia {
	public class FrmKluwerFiscaalExport : Form {
		private System.ComponentModel.IContainer components;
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
		private Label lblOntbonden;
		private CheckBox ckkOntbonden;

		public string NaamFormulier {
			get {
				return GetType().Name;
			}
		}

		public Klantrelatie Klantrelatie {
			get {
				return _Klantrelatie;
			} set {
				_Klantrelatie = value;
				ToonBeschikbarePeriodes();
				if (_Klantrelatie == null) {
					cmbKlantrelaties.SelectedIndex = -1;
					return;
				}
				if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
					cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
			}
		}

		BronbestandPadLijst bronbestandPadLijst;

		public string GekozenPeriode {
			get { return cmbPeriode1.SelectedItem.ToString(); }
		}

		public bool Ontbonden {
			get { return ckkOntbonden.Checked; }
		}

		public string FileToSave {
			get { return txtExportLocatie.Text; }
		}

		private Klantrelatie _Klantrelatie;

		public ValidationProvider ValidationProvider {
			get { return validationProvider; }
		}

		private Dictionary<Label, Control> KoppelLabelsAanControls() {
			return new Dictionary<Label, Control> {
				{this.lblKlantrelatie, this.cmbKlantrelaties},
				{this.lblPeriode1, this.cmbPeriode1},
				{this.lblExportLocatie, this.txtExportLocatie}
			};
		}

		private void ToonBeschikbarePeriodes() {
			cmbPeriode1.Items.Clear();
			cmbPeriode1.Text = string.Empty;

			if (Klantrelatie == null) {
				return;
			}

			bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);

			if (!bronbestandPadLijst.Inlezen()) {
				MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "",
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			cmbPeriode1.Items.Clear();
			cmbPeriode1.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
		}

		public FrmKluwerFiscaalExport() {
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

			cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
			cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
			cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
			cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
			cmbKlantrelaties.SelectedIndex = -1;
		}

		private void btnExportLocatieSelecteren_Click(object sender, EventArgs e) {
			SaveFileDialog sFile = new SaveFileDialog();
			sFile.Filter = "xml|*.xml";
			if (sFile.ShowDialog() == DialogResult.OK) {
				txtExportLocatie.Text = sFile.FileName;
			}
		}

		private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e) {
			Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
			ToonBeschikbarePeriodes();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKluwerFiscaalExport));
			var periodeRule = new ValidationRule();
			var exportLocatieRule = new ValidationRule();
			var klantrelatiesRule = new ValidationRule();
			validationProvider = new ValidationProvider(components);
			cmbPeriode1 = new System.Windows.Forms.ComboBox();
			txtExportLocatie = new System.Windows.Forms.TextBox();
			cmbKlantrelaties = new System.Windows.Forms.ComboBox();
			openFileDialog = new System.Windows.Forms.OpenFileDialog();
			lblPeriode1 = new System.Windows.Forms.Label();
			lblPeriode1Verplicht = new System.Windows.Forms.Label();
			lblVerplichtVeld = new System.Windows.Forms.Label();
			lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
			btnExportLocatieSelecteren = new System.Windows.Forms.Button();
			lblExportLocatie = new System.Windows.Forms.Label();
			lblKlantrelatie = new System.Windows.Forms.Label();
			lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
			lblOntbonden = new System.Windows.Forms.Label();
			ckkOntbonden = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// validationProvider
			// 
			validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			// 
			// cmbPeriode1
			// 
			this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPeriode1.FormattingEnabled = true;
			this.cmbPeriode1.Location = new System.Drawing.Point(224, 34);
			this.cmbPeriode1.Name = "cmbPeriode1";
			this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
			this.cmbPeriode1.TabIndex = 1;
			periodeRule.IsRequired = true;
			validationProvider.SetValidationRule(this.cmbPeriode1, periodeRule);
			// 
			// txtExportLocatie
			// 
			this.txtExportLocatie.BackColor = System.Drawing.SystemColors.Window;
			this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtExportLocatie.Location = new System.Drawing.Point(224, 85);
			this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2);
			this.txtExportLocatie.Name = "txtExportLocatie";
			this.txtExportLocatie.ReadOnly = true;
			this.txtExportLocatie.Size = new System.Drawing.Size(374, 22);
			this.txtExportLocatie.TabIndex = 2;
			exportLocatieRule.ErrorMessage = "%ControlName%";
			exportLocatieRule.IsRequired = true;
			validationProvider.SetValidationRule(this.txtExportLocatie, exportLocatieRule);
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
			this.cmbKlantrelaties.TabIndex = 0;
			klantrelatiesRule.IsRequired = true;
			validationProvider.SetValidationRule(this.cmbKlantrelaties, klantrelatiesRule);
			this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
			// 
			// lblPeriode1
			// 
			this.lblPeriode1.AutoSize = true;
			this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriode1.Location = new System.Drawing.Point(16, 37);
			this.lblPeriode1.Name = "lblPeriode1";
			this.lblPeriode1.Size = new System.Drawing.Size(55, 14);
			this.lblPeriode1.TabIndex = 109;
			this.lblPeriode1.Text = "Periode";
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
			this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 112);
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
			this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(598, 82);
			this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
			this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblHomeDirLanlerixVerplicht.TabIndex = 128;
			this.lblHomeDirLanlerixVerplicht.Text = "*";
			// 
			// btnExportLocatieSelecteren
			// 
			this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnExportLocatieSelecteren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
			this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 83);
			this.btnExportLocatieSelecteren.Name = "btnExportLocatieSelecteren";
			this.btnExportLocatieSelecteren.Size = new System.Drawing.Size(42, 25);
			this.btnExportLocatieSelecteren.TabIndex = 3;
			this.btnExportLocatieSelecteren.Tag = "File";
			this.btnExportLocatieSelecteren.UseVisualStyleBackColor = true;
			this.btnExportLocatieSelecteren.Click += new System.EventHandler(this.btnExportLocatieSelecteren_Click);
			// 
			// lblExportLocatie
			// 
			this.lblExportLocatie.AutoSize = true;
			this.lblExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExportLocatie.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExportLocatie.Location = new System.Drawing.Point(16, 88);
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
			// lblOntbonden
			// 
			this.lblOntbonden.AutoSize = true;
			this.lblOntbonden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOntbonden.Location = new System.Drawing.Point(16, 63);
			this.lblOntbonden.Name = "lblOntbonden";
			this.lblOntbonden.Size = new System.Drawing.Size(78, 14);
			this.lblOntbonden.TabIndex = 132;
			this.lblOntbonden.Text = "Ontbonden";
			// 
			// ckkOntbonden
			// 
			this.ckkOntbonden.AutoSize = true;
			this.ckkOntbonden.Location = new System.Drawing.Point(224, 63);
			this.ckkOntbonden.Name = "ckkOntbonden";
			this.ckkOntbonden.Size = new System.Drawing.Size(15, 14);
			this.ckkOntbonden.TabIndex = 133;
			this.ckkOntbonden.UseVisualStyleBackColor = true;
			// 
			// FrmKluwerFiscaalExport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(719, 136);
			this.Controls.Add(this.ckkOntbonden);
			this.Controls.Add(this.lblOntbonden);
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
			this.Name = "FrmKluwerFiscaalExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmOpenenRapportage";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
