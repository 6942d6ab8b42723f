namespace TorroNia
{
    partial class FrmMirinixIndustries
    {
        /// <summary>
        /// Verplichte ontwerpervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMirinixIndustries));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbJaren = new System.Windows.Forms.ComboBox();
            this.cmbConsolidaties = new System.Windows.Forms.ComboBox();
            this.cmbRapportages = new System.Windows.Forms.ComboBox();
            this.lblJaren = new System.Windows.Forms.Label();
            this.lblJarenVerplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblConsolidatieVerplicht = new System.Windows.Forms.Label();
            this.lblRapportagesVerplicht = new System.Windows.Forms.Label();
            this.btnOpenBestand = new System.Windows.Forms.Button();
            this.lblRapportage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbJaren
            // 
            this.cmbJaren.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJaren.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbJaren.FormattingEnabled = true;
            this.cmbJaren.Location = new System.Drawing.Point(224, 34);
            this.cmbJaren.Name = "cmbJaren";
            this.cmbJaren.Size = new System.Drawing.Size(437, 22);
            this.cmbJaren.TabIndex = 105;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaren, validationRule1);
            // 
            // cmbConsolidaties
            // 
            this.cmbConsolidaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidaties.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbConsolidaties.FormattingEnabled = true;
            this.cmbConsolidaties.Location = new System.Drawing.Point(224, 6);
            this.cmbConsolidaties.MaxDropDownItems = 25;
            this.cmbConsolidaties.MaxLength = 100;
            this.cmbConsolidaties.Name = "cmbConsolidaties";
            this.cmbConsolidaties.Size = new System.Drawing.Size(437, 22);
            this.cmbConsolidaties.TabIndex = 111;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbConsolidaties, validationRule2);
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            // 
            // cmbRapportages
            // 
            this.cmbRapportages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRapportages.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbRapportages.FormattingEnabled = true;
            this.cmbRapportages.Location = new System.Drawing.Point(224, 62);
            this.cmbRapportages.Name = "cmbRapportages";
            this.cmbRapportages.Size = new System.Drawing.Size(370, 22);
            this.cmbRapportages.TabIndex = 119;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbRapportages, validationRule3);
            // 
            // lblJaren
            // 
            this.lblJaren.AutoSize = true;
            this.lblJaren.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblJaren.Location = new System.Drawing.Point(16, 37);
            this.lblJaren.Name = "lblJaren";
            this.lblJaren.Size = new System.Drawing.Size(41, 14);
            this.lblJaren.TabIndex = 109;
            this.lblJaren.Text = "Jaren";
            // 
            // lblJarenVerplicht
            // 
            this.lblJarenVerplicht.AutoSize = true;
            this.lblJarenVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblJarenVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblJarenVerplicht.Location = new System.Drawing.Point(662, 34);
            this.lblJarenVerplicht.Name = "lblJarenVerplicht";
            this.lblJarenVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblJarenVerplicht.TabIndex = 107;
            this.lblJarenVerplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 93);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 9);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 110;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblConsolidatieVerplicht
            // 
            this.lblConsolidatieVerplicht.AutoSize = true;
            this.lblConsolidatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblConsolidatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatieVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblConsolidatieVerplicht.Name = "lblConsolidatieVerplicht";
            this.lblConsolidatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblConsolidatieVerplicht.TabIndex = 112;
            this.lblConsolidatieVerplicht.Text = "*";
            // 
            // lblRapportagesVerplicht
            // 
            this.lblRapportagesVerplicht.AutoSize = true;
            this.lblRapportagesVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRapportagesVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblRapportagesVerplicht.Location = new System.Drawing.Point(595, 62);
            this.lblRapportagesVerplicht.Name = "lblRapportagesVerplicht";
            this.lblRapportagesVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblRapportagesVerplicht.TabIndex = 121;
            this.lblRapportagesVerplicht.Text = "*";
            // 
            // btnOpenBestand
            // 
            this.btnOpenBestand.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBestand.Image")));
            this.btnOpenBestand.Location = new System.Drawing.Point(619, 60);
            this.btnOpenBestand.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnOpenBestand.Name = "btnOpenBestand";
            this.btnOpenBestand.Size = new System.Drawing.Size(42, 25);
            this.btnOpenBestand.TabIndex = 122;
            this.btnOpenBestand.Tag = "File";
            this.btnOpenBestand.UseVisualStyleBackColor = true;
            this.btnOpenBestand.Click += new System.EventHandler(this.btnOpenBestand_Click);
            // 
            // lblRapportage
            // 
            this.lblRapportage.AutoSize = true;
            this.lblRapportage.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRapportage.ForeColor = System.Drawing.Color.Black;
            this.lblRapportage.Location = new System.Drawing.Point(16, 65);
            this.lblRapportage.Name = "lblRapportage";
            this.lblRapportage.Size = new System.Drawing.Size(81, 14);
            this.lblRapportage.TabIndex = 120;
            this.lblRapportage.Text = "Rapportage";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(662, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 14);
            this.label1.TabIndex = 123;
            this.label1.Text = "*";
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // FrmMirinixIndustries
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 112);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblRapportagesVerplicht);
            this.Controls.Add(this.btnOpenBestand);
            this.Controls.Add(this.lblRapportage);
            this.Controls.Add(this.cmbRapportages);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.cmbConsolidaties);
            this.Controls.Add(this.lblConsolidatieVerplicht);
            this.Controls.Add(this.cmbJaren);
            this.Controls.Add(this.lblJaren);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblJarenVerplicht);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMirinixIndustries";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblJaren;
        private System.Windows.Forms.Label lblJarenVerplicht;
        private System.Windows.Forms.ComboBox cmbJaren;
        private System.Windows.Forms.Label lblVerplichtVeld;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.ComboBox cmbConsolidaties;
        private System.Windows.Forms.Label lblConsolidatieVerplicht;
        private System.Windows.Forms.Label lblRapportagesVerplicht;
        private System.Windows.Forms.Button btnOpenBestand;
        private System.Windows.Forms.Label lblRapportage;
        private System.Windows.Forms.ComboBox cmbRapportages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
