namespace MelveNia
{
    partial class FrmConsolidatieKopie
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsolidatieKopie));
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            this.lblVanConsolidatie = new System.Windows.Forms.Label();
            this.txtVanConsolidatie = new System.Windows.Forms.TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtNaarConsolidatie = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblAkkoord = new System.Windows.Forms.Label();
            this.pctbAkkoord = new System.Windows.Forms.PictureBox();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.lblNaarConsolidatie = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAkkoord)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVanConsolidatie
            // 
            this.lblVanConsolidatie.AutoSize = true;
            this.lblVanConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVanConsolidatie.Location = new System.Drawing.Point(21, 11);
            this.lblVanConsolidatie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVanConsolidatie.Name = "lblVanConsolidatie";
            this.lblVanConsolidatie.Size = new System.Drawing.Size(109, 14);
            this.lblVanConsolidatie.TabIndex = 5;
            this.lblVanConsolidatie.Text = "Van consolidatie";
            // 
            // txtVanConsolidatie
            // 
            this.txtVanConsolidatie.Enabled = false;
            this.txtVanConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVanConsolidatie.Location = new System.Drawing.Point(234, 8);
            this.txtVanConsolidatie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtVanConsolidatie.Name = "txtVanConsolidatie";
            this.txtVanConsolidatie.ReadOnly = true;
            this.txtVanConsolidatie.Size = new System.Drawing.Size(363, 22);
            this.txtVanConsolidatie.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtVanConsolidatie, validationRule1);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtNaarConsolidatie
            // 
            this.txtNaarConsolidatie.AcceptsTab = true;
            this.txtNaarConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNaarConsolidatie.Location = new System.Drawing.Point(234, 36);
            this.txtNaarConsolidatie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtNaarConsolidatie.Name = "txtNaarConsolidatie";
            this.txtNaarConsolidatie.Size = new System.Drawing.Size(363, 22);
            this.txtNaarConsolidatie.TabIndex = 6;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtNaarConsolidatie, validationRule2);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblAkkoord);
            this.panel1.Controls.Add(this.pctbAkkoord);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 64);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnnuleren.Location = new System.Drawing.Point(533, 14);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 68;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(515, 9);
            this.pctbAnnuleren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(115, 25);
            this.pctbAnnuleren.TabIndex = 67;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.Annuleren_Click);
            // 
            // lblAkkoord
            // 
            this.lblAkkoord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAkkoord.AutoSize = true;
            this.lblAkkoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAkkoord.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAkkoord.Location = new System.Drawing.Point(424, 13);
            this.lblAkkoord.Name = "lblAkkoord";
            this.lblAkkoord.Size = new System.Drawing.Size(62, 14);
            this.lblAkkoord.TabIndex = 66;
            this.lblAkkoord.Text = "Akkoord";
            // 
            // pctbAkkoord
            // 
            this.pctbAkkoord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAkkoord.Location = new System.Drawing.Point(394, 8);
            this.pctbAkkoord.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbAkkoord.Name = "pctbAkkoord";
            this.pctbAkkoord.Size = new System.Drawing.Size(115, 25);
            this.pctbAkkoord.TabIndex = 65;
            this.pctbAkkoord.TabStop = false;
            this.pctbAkkoord.Click += new System.EventHandler(this.pctbAkkoord_Click);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // lblNaarConsolidatie
            // 
            this.lblNaarConsolidatie.AutoSize = true;
            this.lblNaarConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaarConsolidatie.Location = new System.Drawing.Point(21, 39);
            this.lblNaarConsolidatie.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNaarConsolidatie.Name = "lblNaarConsolidatie";
            this.lblNaarConsolidatie.Size = new System.Drawing.Size(116, 14);
            this.lblNaarConsolidatie.TabIndex = 7;
            this.lblNaarConsolidatie.Text = "Naar consolidatie";
            // 
            // FrmConsolidatieKopie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(642, 108);
            this.Controls.Add(this.txtNaarConsolidatie);
            this.Controls.Add(this.lblNaarConsolidatie);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtVanConsolidatie);
            this.Controls.Add(this.lblVanConsolidatie);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConsolidatieKopie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kopie van consolidatie maken";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAkkoord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblVanConsolidatie;
        private System.Windows.Forms.TextBox txtVanConsolidatie;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblAkkoord;
        private System.Windows.Forms.PictureBox pctbAkkoord;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.TextBox txtNaarConsolidatie;
        private System.Windows.Forms.Label lblNaarConsolidatie;
    }
}
