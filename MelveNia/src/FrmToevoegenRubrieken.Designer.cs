namespace MelveNia
{
    partial class FrmToevoegenRubrieken
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToevoegenRubrieken));
            this.lblRubrieknaam = new System.Windows.Forms.Label();
            this.txtRubrieknaam = new System.Windows.Forms.TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblNieuweNaamVerplicht = new System.Windows.Forms.Label();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.cmbDebetCredit = new System.Windows.Forms.ComboBox();
            this.lblAantal = new System.Windows.Forms.Label();
            this.txtAantal = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblRubrieknaam
            // 
            this.lblRubrieknaam.AutoSize = true;
            this.lblRubrieknaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRubrieknaam.Location = new System.Drawing.Point(21, 11);
            this.lblRubrieknaam.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRubrieknaam.Name = "lblRubrieknaam";
            this.lblRubrieknaam.Size = new System.Drawing.Size(54, 14);
            this.lblRubrieknaam.TabIndex = 5;
            this.lblRubrieknaam.Text = "Rubriek";
            // 
            // txtRubrieknaam
            // 
            this.txtRubrieknaam.AcceptsTab = true;
            this.txtRubrieknaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRubrieknaam.Location = new System.Drawing.Point(24, 30);
            this.txtRubrieknaam.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRubrieknaam.Name = "txtRubrieknaam";
            this.txtRubrieknaam.Size = new System.Drawing.Size(428, 22);
            this.txtRubrieknaam.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtRubrieknaam, validationRule1);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 117);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnnuleren.Location = new System.Drawing.Point(475, 14);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 68;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(457, 9);
            this.pctbAnnuleren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(115, 25);
            this.pctbAnnuleren.TabIndex = 67;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.Annuleren_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(366, 13);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(336, 8);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(115, 25);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(21, 101);
            this.lblVerplichtVeld.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 35;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblNieuweNaamVerplicht
            // 
            this.lblNieuweNaamVerplicht.AutoSize = true;
            this.lblNieuweNaamVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblNieuweNaamVerplicht.Location = new System.Drawing.Point(557, 33);
            this.lblNieuweNaamVerplicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNieuweNaamVerplicht.Name = "lblNieuweNaamVerplicht";
            this.lblNieuweNaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblNieuweNaamVerplicht.TabIndex = 40;
            this.lblNieuweNaamVerplicht.Text = "*";
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // cmbDebetCredit
            // 
            this.cmbDebetCredit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDebetCredit.FormattingEnabled = true;
            this.cmbDebetCredit.Location = new System.Drawing.Point(459, 30);
            this.cmbDebetCredit.Name = "cmbDebetCredit";
            this.cmbDebetCredit.Size = new System.Drawing.Size(97, 22);
            this.cmbDebetCredit.TabIndex = 1;
            // 
            // lblAantal
            // 
            this.lblAantal.AutoSize = true;
            this.lblAantal.Location = new System.Drawing.Point(24, 69);
            this.lblAantal.Name = "lblAantal";
            this.lblAantal.Size = new System.Drawing.Size(47, 14);
            this.lblAantal.TabIndex = 41;
            this.lblAantal.Text = "Aantal";
            // 
            // txtAantal
            // 
            this.txtAantal.Location = new System.Drawing.Point(124, 66);
            this.txtAantal.Name = "txtAantal";
            this.txtAantal.Size = new System.Drawing.Size(79, 22);
            this.txtAantal.TabIndex = 2;
            // 
            // FrmToevoegenRubrieken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 161);
            this.Controls.Add(this.txtAantal);
            this.Controls.Add(this.lblAantal);
            this.Controls.Add(this.cmbDebetCredit);
            this.Controls.Add(this.lblNieuweNaamVerplicht);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtRubrieknaam);
            this.Controls.Add(this.lblRubrieknaam);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmToevoegenRubrieken";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmRubriekToevoegen";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRubrieknaam;
        private System.Windows.Forms.TextBox txtRubrieknaam;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Label lblNieuweNaamVerplicht;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.ComboBox cmbDebetCredit;
        private System.Windows.Forms.Label lblAantal;
        private System.Windows.Forms.TextBox txtAantal;
    }
}
