namespace MelveNia
{
    partial class FrmWijzigenNaamDatacontainer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWijzigenNaamDatacontainer));
            this.lblNieuweTekst = new System.Windows.Forms.Label();
            this.txtNieuweTekst = new System.Windows.Forms.TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblReset = new System.Windows.Forms.Label();
            this.pctbReset = new System.Windows.Forms.PictureBox();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblTegenregekenig = new System.Windows.Forms.Label();
            this.cbTegenrekening = new ComboTreeBox();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.cmbDebetCredit = new System.Windows.Forms.ComboBox();
            this.chkMaakStandaard = new System.Windows.Forms.CheckBox();
            this.lblMaakStandaard = new System.Windows.Forms.Label();
            this.lblMaakStandaardTekst = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNieuweTekst
            // 
            this.lblNieuweTekst.AutoSize = true;
            this.lblNieuweTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNieuweTekst.Location = new System.Drawing.Point(21, 11);
            this.lblNieuweTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNieuweTekst.Name = "lblNieuweTekst";
            this.lblNieuweTekst.Size = new System.Drawing.Size(45, 14);
            this.lblNieuweTekst.TabIndex = 5;
            this.lblNieuweTekst.Text = "label1";
            // 
            // txtNieuweTekst
            // 
            this.txtNieuweTekst.AcceptsTab = true;
            this.txtNieuweTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNieuweTekst.Location = new System.Drawing.Point(24, 30);
            this.txtNieuweTekst.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNieuweTekst.Name = "txtNieuweTekst";
            this.txtNieuweTekst.Size = new System.Drawing.Size(428, 22);
            this.txtNieuweTekst.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtNieuweTekst, validationRule1);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblReset);
            this.panel1.Controls.Add(this.pctbReset);
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 165);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(582, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblReset
            // 
            this.lblReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReset.AutoSize = true;
            this.lblReset.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblReset.Location = new System.Drawing.Point(52, 13);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(44, 14);
            this.lblReset.TabIndex = 70;
            this.lblReset.Text = "Reset";
            // 
            // pctbReset
            // 
            this.pctbReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbReset.Location = new System.Drawing.Point(24, 8);
            this.pctbReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbReset.Name = "pctbReset";
            this.pctbReset.Size = new System.Drawing.Size(115, 25);
            this.pctbReset.TabIndex = 69;
            this.pctbReset.TabStop = false;
            this.pctbReset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnnuleren.Location = new System.Drawing.Point(466, 13);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 68;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(441, 8);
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
            this.lblOpslaan.Location = new System.Drawing.Point(346, 13);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(316, 8);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(115, 25);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // lblTegenregekenig
            // 
            this.lblTegenregekenig.AutoSize = true;
            this.lblTegenregekenig.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTegenregekenig.Location = new System.Drawing.Point(21, 62);
            this.lblTegenregekenig.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTegenregekenig.Name = "lblTegenregekenig";
            this.lblTegenregekenig.Size = new System.Drawing.Size(100, 14);
            this.lblTegenregekenig.TabIndex = 41;
            this.lblTegenregekenig.Text = "Tegenrekening";
            // 
            // cbTegenrekening
            // 
            this.cbTegenrekening.DroppedDown = false;
            this.cbTegenrekening.ExpandedImageIndex = 1;
            this.cbTegenrekening.ImageIndex = 1;
            this.cbTegenrekening.Images = this.treeViewImageList;
            this.cbTegenrekening.Location = new System.Drawing.Point(24, 81);
            this.cbTegenrekening.Name = "cbTegenrekening";
            this.cbTegenrekening.SelectedNode = null;
            this.cbTegenrekening.Size = new System.Drawing.Size(428, 22);
            this.cbTegenrekening.TabIndex = 3;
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
            this.cmbDebetCredit.TabIndex = 2;
            // 
            // chkMaakStandaard
            // 
            this.chkMaakStandaard.AutoSize = true;
            this.chkMaakStandaard.Location = new System.Drawing.Point(459, 84);
            this.chkMaakStandaard.Name = "chkMaakStandaard";
            this.chkMaakStandaard.Size = new System.Drawing.Size(15, 14);
            this.chkMaakStandaard.TabIndex = 1;
            this.chkMaakStandaard.UseVisualStyleBackColor = true;
            // 
            // lblMaakStandaard
            // 
            this.lblMaakStandaard.AutoSize = true;
            this.lblMaakStandaard.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaakStandaard.Location = new System.Drawing.Point(456, 62);
            this.lblMaakStandaard.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaakStandaard.Name = "lblMaakStandaard";
            this.lblMaakStandaard.Size = new System.Drawing.Size(73, 14);
            this.lblMaakStandaard.TabIndex = 43;
            this.lblMaakStandaard.Text = "Standaard";
            // 
            // lblMaakStandaardTekst
            // 
            this.lblMaakStandaardTekst.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMaakStandaardTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaakStandaardTekst.Location = new System.Drawing.Point(24, 113);
            this.lblMaakStandaardTekst.Name = "lblMaakStandaardTekst";
            this.lblMaakStandaardTekst.Size = new System.Drawing.Size(532, 41);
            this.lblMaakStandaardTekst.TabIndex = 44;
            this.lblMaakStandaardTekst.Text = "Als u Standaard aanvinkt dan wordt deze rubrieknaam de standaard voor alle administraties. Na het opslaan van de rubricering wordt deze weer uitgevinkt.";
            this.lblMaakStandaardTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FrmWijzigenNaamDatacontainer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(582, 209);
            this.Controls.Add(this.lblMaakStandaardTekst);
            this.Controls.Add(this.lblMaakStandaard);
            this.Controls.Add(this.chkMaakStandaard);
            this.Controls.Add(this.cmbDebetCredit);
            this.Controls.Add(this.cbTegenrekening);
            this.Controls.Add(this.lblTegenregekenig);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtNieuweTekst);
            this.Controls.Add(this.lblNieuweTekst);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(598, 248);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(598, 248);
            this.Name = "FrmWijzigenNaamDatacontainer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmWijzigenNaamDatacontainer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWijzigenNaamDatacontainer_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblNieuweTekst;
        private System.Windows.Forms.TextBox txtNieuweTekst;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblReset;
        private System.Windows.Forms.PictureBox pctbReset;
        private System.Windows.Forms.Label lblTegenregekenig;
        private ComboTreeBox cbTegenrekening;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.ComboBox cmbDebetCredit;
        private System.Windows.Forms.CheckBox chkMaakStandaard;
        private System.Windows.Forms.Label lblMaakStandaard;
        private System.Windows.Forms.Label lblMaakStandaardTekst;
    }
}
