namespace MelveNia
{
    partial class FrmZoeken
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmZoeken));
            this.lblZoekterm = new System.Windows.Forms.Label();
            this.txtZoekterm = new System.Windows.Forms.TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblZoeken = new System.Windows.Forms.Label();
            this.pctbZoeken = new System.Windows.Forms.PictureBox();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbZoeken)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZoekterm
            // 
            this.lblZoekterm.AutoSize = true;
            this.lblZoekterm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoekterm.Location = new System.Drawing.Point(21, 11);
            this.lblZoekterm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblZoekterm.Name = "lblZoekterm";
            this.lblZoekterm.Size = new System.Drawing.Size(67, 14);
            this.lblZoekterm.TabIndex = 5;
            this.lblZoekterm.Text = "Zoekterm";
            // 
            // txtZoekterm
            // 
            this.txtZoekterm.AcceptsTab = true;
            this.txtZoekterm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtZoekterm.Location = new System.Drawing.Point(24, 30);
            this.txtZoekterm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtZoekterm.Name = "txtZoekterm";
            this.txtZoekterm.Size = new System.Drawing.Size(548, 22);
            this.txtZoekterm.TabIndex = 0;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtZoekterm, validationRule1);
            this.txtZoekterm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtZoekterm_KeyDown);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblZoeken);
            this.panel1.Controls.Add(this.pctbZoeken);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 63);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblZoeken
            // 
            this.lblZoeken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblZoeken.AutoSize = true;
            this.lblZoeken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZoeken.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblZoeken.Location = new System.Drawing.Point(487, 13);
            this.lblZoeken.Name = "lblZoeken";
            this.lblZoeken.Size = new System.Drawing.Size(55, 14);
            this.lblZoeken.TabIndex = 66;
            this.lblZoeken.Text = "Zoeken";
            // 
            // pctbZoeken
            // 
            this.pctbZoeken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbZoeken.Location = new System.Drawing.Point(457, 8);
            this.pctbZoeken.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbZoeken.Name = "pctbZoeken";
            this.pctbZoeken.Size = new System.Drawing.Size(115, 25);
            this.pctbZoeken.TabIndex = 65;
            this.pctbZoeken.TabStop = false;
            this.pctbZoeken.Click += new System.EventHandler(this.pctbZoeken_Click);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // FrmZoeken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 107);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.txtZoekterm);
            this.Controls.Add(this.lblZoekterm);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmZoeken";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmRubriekToevoegen";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbZoeken)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblZoekterm;
        private System.Windows.Forms.TextBox txtZoekterm;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblZoeken;
        private System.Windows.Forms.PictureBox pctbZoeken;
        private System.Windows.Forms.ImageList treeViewImageList;
    }
}
