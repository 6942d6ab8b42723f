namespace TorroNia
{
    partial class FrmSBRStatussen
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSBRStatussen));
            this.grdvwBerichten = new System.Windows.Forms.DataGridView();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblVerversen = new System.Windows.Forms.Label();
            this.pctbVerversen = new System.Windows.Forms.PictureBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.lblRapportageJaar = new System.Windows.Forms.Label();
            this.cmbRapporteJaar = new System.Windows.Forms.ComboBox();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.lblTitelKolom6 = new System.Windows.Forms.Label();
            this.chkIntermediair = new System.Windows.Forms.CheckBox();
            this.lblIntermediair = new System.Windows.Forms.Label();
            this.txtFoutmelding = new System.Windows.Forms.RichTextBox();
            this.scStatussen = new System.Windows.Forms.SplitContainer();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.scLogRapport = new System.Windows.Forms.SplitContainer();
            this.grdvwLogRapport = new System.Windows.Forms.DataGridView();
            this.txtLogRapportFoutmelding = new System.Windows.Forms.RichTextBox();
            this.lblLogRapportId = new System.Windows.Forms.Label();
            this.lblLogRapportBody = new System.Windows.Forms.Label();
            this.lblLogRapportOmschrijving = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwBerichten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerversen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scStatussen)).BeginInit();
            this.scStatussen.Panel1.SuspendLayout();
            this.scStatussen.Panel2.SuspendLayout();
            this.scStatussen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scLogRapport)).BeginInit();
            this.scLogRapport.Panel1.SuspendLayout();
            this.scLogRapport.Panel2.SuspendLayout();
            this.scLogRapport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwLogRapport)).BeginInit();
            this.SuspendLayout();
            // 
            // grdvwBerichten
            // 
            this.grdvwBerichten.AllowUserToAddRows = false;
            this.grdvwBerichten.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(251, 247, 246);
            this.grdvwBerichten.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwBerichten.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwBerichten.BackgroundColor = System.Drawing.Color.White;
            this.grdvwBerichten.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwBerichten.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(240, 229, 225);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwBerichten.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwBerichten.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwBerichten.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwBerichten.EnableHeadersVisualStyles = false;
            this.grdvwBerichten.Location = new System.Drawing.Point(0, 0);
            this.grdvwBerichten.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdvwBerichten.Name = "grdvwBerichten";
            this.grdvwBerichten.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(234, 78, 29);
            this.grdvwBerichten.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwBerichten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwBerichten.Size = new System.Drawing.Size(701, 144);
            this.grdvwBerichten.TabIndex = 0;
            this.grdvwBerichten.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwBerichten_CellEnter);
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(11, 406);
            this.lblTitelKolom1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 24;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblVerversen
            // 
            this.lblVerversen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerversen.AutoSize = true;
            this.lblVerversen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerversen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblVerversen.Location = new System.Drawing.Point(607, 412);
            this.lblVerversen.Name = "lblVerversen";
            this.lblVerversen.Size = new System.Drawing.Size(75, 14);
            this.lblVerversen.TabIndex = 66;
            this.lblVerversen.Text = "Verversen";
            // 
            // pctbVerversen
            // 
            this.pctbVerversen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbVerversen.Location = new System.Drawing.Point(570, 404);
            this.pctbVerversen.Name = "pctbVerversen";
            this.pctbVerversen.Size = new System.Drawing.Size(147, 30);
            this.pctbVerversen.TabIndex = 67;
            this.pctbVerversen.TabStop = false;
            this.pctbVerversen.Click += new System.EventHandler(this.pctbVerversen_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(98, 406);
            this.lblTitelKolom2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom2.TabIndex = 68;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(185, 406);
            this.lblTitelKolom3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom3.TabIndex = 69;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(13, 420);
            this.lblTitelKolom4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom4.TabIndex = 70;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // lblRapportageJaar
            // 
            this.lblRapportageJaar.AutoSize = true;
            this.lblRapportageJaar.Location = new System.Drawing.Point(12, 41);
            this.lblRapportageJaar.Name = "lblRapportageJaar";
            this.lblRapportageJaar.Size = new System.Drawing.Size(33, 14);
            this.lblRapportageJaar.TabIndex = 71;
            this.lblRapportageJaar.Text = "Jaar";
            // 
            // cmbRapporteJaar
            // 
            this.cmbRapporteJaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRapporteJaar.FormattingEnabled = true;
            this.cmbRapporteJaar.Location = new System.Drawing.Point(231, 38);
            this.cmbRapporteJaar.Name = "cmbRapporteJaar";
            this.cmbRapporteJaar.Size = new System.Drawing.Size(92, 22);
            this.cmbRapporteJaar.TabIndex = 72;
            this.cmbRapporteJaar.SelectionChangeCommitted += new System.EventHandler(this.cmbRapporteJaar_SelectionChangeCommitted);
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(231, 12);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 199;
            this.rdbGeconsolideerd.TabStop = true;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(13, 12);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 198;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.rdbEnkelvoudig_CheckedChanged);
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(98, 420);
            this.lblTitelKolom5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom5.TabIndex = 200;
            this.lblTitelKolom5.Text = "TitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // lblTitelKolom6
            // 
            this.lblTitelKolom6.AutoSize = true;
            this.lblTitelKolom6.Location = new System.Drawing.Point(185, 420);
            this.lblTitelKolom6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom6.Name = "lblTitelKolom6";
            this.lblTitelKolom6.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom6.TabIndex = 201;
            this.lblTitelKolom6.Text = "TitelKolom6";
            this.lblTitelKolom6.Visible = false;
            // 
            // chkIntermediair
            // 
            this.chkIntermediair.AutoSize = true;
            this.chkIntermediair.Location = new System.Drawing.Point(231, 69);
            this.chkIntermediair.Name = "chkIntermediair";
            this.chkIntermediair.Size = new System.Drawing.Size(15, 14);
            this.chkIntermediair.TabIndex = 202;
            this.chkIntermediair.UseVisualStyleBackColor = true;
            // 
            // lblIntermediair
            // 
            this.lblIntermediair.AutoSize = true;
            this.lblIntermediair.Location = new System.Drawing.Point(13, 68);
            this.lblIntermediair.Name = "lblIntermediair";
            this.lblIntermediair.Size = new System.Drawing.Size(84, 14);
            this.lblIntermediair.TabIndex = 203;
            this.lblIntermediair.Text = "Intermediair";
            // 
            // txtFoutmelding
            // 
            this.txtFoutmelding.BackColor = System.Drawing.Color.White;
            this.txtFoutmelding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFoutmelding.Location = new System.Drawing.Point(0, 0);
            this.txtFoutmelding.Name = "txtFoutmelding";
            this.txtFoutmelding.ReadOnly = true;
            this.txtFoutmelding.Size = new System.Drawing.Size(701, 157);
            this.txtFoutmelding.TabIndex = 204;
            this.txtFoutmelding.Text = "";
            // 
            // scStatussen
            // 
            this.scStatussen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.scStatussen.Location = new System.Drawing.Point(16, 90);
            this.scStatussen.Name = "scStatussen";
            this.scStatussen.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scStatussen.Panel1
            // 
            this.scStatussen.Panel1.Controls.Add(this.grdvwBerichten);
            // 
            // scStatussen.Panel2
            // 
            this.scStatussen.Panel2.Controls.Add(this.splitter1);
            this.scStatussen.Panel2.Controls.Add(this.scLogRapport);
            this.scStatussen.Panel2.Controls.Add(this.txtFoutmelding);
            this.scStatussen.Size = new System.Drawing.Size(701, 305);
            this.scStatussen.SplitterDistance = 144;
            this.scStatussen.TabIndex = 205;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(0, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 157);
            this.splitter1.TabIndex = 205;
            this.splitter1.TabStop = false;
            // 
            // scLogRapport
            // 
            this.scLogRapport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scLogRapport.Location = new System.Drawing.Point(0, 0);
            this.scLogRapport.Name = "scLogRapport";
            this.scLogRapport.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scLogRapport.Panel1
            // 
            this.scLogRapport.Panel1.Controls.Add(this.grdvwLogRapport);
            // 
            // scLogRapport.Panel2
            // 
            this.scLogRapport.Panel2.Controls.Add(this.txtLogRapportFoutmelding);
            this.scLogRapport.Size = new System.Drawing.Size(701, 157);
            this.scLogRapport.SplitterDistance = 71;
            this.scLogRapport.TabIndex = 206;
            // 
            // grdvwLogRapport
            // 
            this.grdvwLogRapport.AllowUserToAddRows = false;
            this.grdvwLogRapport.AllowUserToDeleteRows = false;
            this.grdvwLogRapport.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwLogRapport.BackgroundColor = System.Drawing.Color.White;
            this.grdvwLogRapport.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwLogRapport.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdvwLogRapport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwLogRapport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwLogRapport.Location = new System.Drawing.Point(0, 0);
            this.grdvwLogRapport.Name = "grdvwLogRapport";
            this.grdvwLogRapport.ReadOnly = true;
            this.grdvwLogRapport.RowHeadersVisible = false;
            this.grdvwLogRapport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwLogRapport.Size = new System.Drawing.Size(701, 71);
            this.grdvwLogRapport.TabIndex = 207;
            this.grdvwLogRapport.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwLogRapport_CellEnter);
            // 
            // txtLogRapportFoutmelding
            // 
            this.txtLogRapportFoutmelding.BackColor = System.Drawing.Color.White;
            this.txtLogRapportFoutmelding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtLogRapportFoutmelding.Location = new System.Drawing.Point(0, 0);
            this.txtLogRapportFoutmelding.Name = "txtLogRapportFoutmelding";
            this.txtLogRapportFoutmelding.ReadOnly = true;
            this.txtLogRapportFoutmelding.Size = new System.Drawing.Size(701, 82);
            this.txtLogRapportFoutmelding.TabIndex = 0;
            this.txtLogRapportFoutmelding.Text = "";
            // 
            // lblLogRapportId
            // 
            this.lblLogRapportId.AutoSize = true;
            this.lblLogRapportId.Location = new System.Drawing.Point(390, 406);
            this.lblLogRapportId.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogRapportId.Name = "lblLogRapportId";
            this.lblLogRapportId.Size = new System.Drawing.Size(58, 14);
            this.lblLogRapportId.TabIndex = 208;
            this.lblLogRapportId.Text = "Element";
            this.lblLogRapportId.Visible = false;
            // 
            // lblLogRapportBody
            // 
            this.lblLogRapportBody.AutoSize = true;
            this.lblLogRapportBody.Location = new System.Drawing.Point(306, 406);
            this.lblLogRapportBody.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogRapportBody.Name = "lblLogRapportBody";
            this.lblLogRapportBody.Size = new System.Drawing.Size(55, 14);
            this.lblLogRapportBody.TabIndex = 207;
            this.lblLogRapportBody.Text = "Melding";
            this.lblLogRapportBody.Visible = false;
            // 
            // lblLogRapportOmschrijving
            // 
            this.lblLogRapportOmschrijving.Location = new System.Drawing.Point(306, 420);
            this.lblLogRapportOmschrijving.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLogRapportOmschrijving.Name = "lblLogRapportOmschrijving";
            this.lblLogRapportOmschrijving.Size = new System.Drawing.Size(142, 14);
            this.lblLogRapportOmschrijving.TabIndex = 209;
            this.lblLogRapportOmschrijving.Text = "Id: {1}{0}Pad: {2}{0}Foutmelding: {3}";
            this.lblLogRapportOmschrijving.Visible = false;
            // 
            // FrmSBRStatussen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(734, 442);
            this.Controls.Add(this.lblLogRapportOmschrijving);
            this.Controls.Add(this.lblLogRapportId);
            this.Controls.Add(this.lblLogRapportBody);
            this.Controls.Add(this.scStatussen);
            this.Controls.Add(this.lblIntermediair);
            this.Controls.Add(this.chkIntermediair);
            this.Controls.Add(this.lblTitelKolom6);
            this.Controls.Add(this.lblTitelKolom5);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.cmbRapporteJaar);
            this.Controls.Add(this.lblRapportageJaar);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblVerversen);
            this.Controls.Add(this.pctbVerversen);
            this.Controls.Add(this.lblTitelKolom1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmSBRStatussen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmSBRStatussen";
            ((System.ComponentModel.ISupportInitialize)(this.grdvwBerichten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerversen)).EndInit();
            this.scStatussen.Panel1.ResumeLayout(false);
            this.scStatussen.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scStatussen)).EndInit();
            this.scStatussen.ResumeLayout(false);
            this.scLogRapport.Panel1.ResumeLayout(false);
            this.scLogRapport.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scLogRapport)).EndInit();
            this.scLogRapport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwLogRapport)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView grdvwBerichten;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblVerversen;
        private System.Windows.Forms.PictureBox pctbVerversen;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom4;
        private System.Windows.Forms.Label lblRapportageJaar;
        private System.Windows.Forms.ComboBox cmbRapporteJaar;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.Label lblTitelKolom5;
        private System.Windows.Forms.Label lblTitelKolom6;
        private System.Windows.Forms.CheckBox chkIntermediair;
        private System.Windows.Forms.Label lblIntermediair;
        private System.Windows.Forms.RichTextBox txtFoutmelding;
        private System.Windows.Forms.SplitContainer scStatussen;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.SplitContainer scLogRapport;
        private System.Windows.Forms.DataGridView grdvwLogRapport;
        private System.Windows.Forms.RichTextBox txtLogRapportFoutmelding;
        private System.Windows.Forms.Label lblLogRapportId;
        private System.Windows.Forms.Label lblLogRapportBody;
        private System.Windows.Forms.Label lblLogRapportOmschrijving;
    }
}
