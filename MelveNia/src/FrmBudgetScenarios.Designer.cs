using MelveVik;

namespace MelveNia
{
    partial class FrmBudgetScenarios
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Noogen.Validation.ValidationProvider validationProvider;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBudgetScenarios));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.grpScenarios = new System.Windows.Forms.GroupBox();
            this.grdvwScenarios = new System.Windows.Forms.DataGridView();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblAanmaken = new System.Windows.Forms.Label();
            this.pctbAanmaken = new System.Windows.Forms.PictureBox();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.grpScenarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwScenarios)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAanmaken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(85, 9);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom2.TabIndex = 78;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // grpScenarios
            // 
            this.grpScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpScenarios.Controls.Add(this.grdvwScenarios);
            this.grpScenarios.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpScenarios.Location = new System.Drawing.Point(33, 75);
            this.grpScenarios.Name = "grpScenarios";
            this.grpScenarios.Size = new System.Drawing.Size(780, 374);
            this.grpScenarios.TabIndex = 79;
            this.grpScenarios.TabStop = false;
            this.grpScenarios.Text = "Scenario\'s";
            // 
            // grdvwScenarios
            // 
            this.grdvwScenarios.AllowUserToDeleteRows = false;
            this.grdvwScenarios.AllowUserToOrderColumns = true;
            this.grdvwScenarios.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwScenarios.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwScenarios.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwScenarios.BackgroundColor = System.Drawing.Color.White;
            this.grdvwScenarios.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwScenarios.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdvwScenarios.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwScenarios.EnableHeadersVisualStyles = false;
            this.grdvwScenarios.Location = new System.Drawing.Point(21, 39);
            this.grdvwScenarios.Name = "grdvwScenarios";
            this.grdvwScenarios.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwScenarios.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdvwScenarios.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdvwScenarios.Size = new System.Drawing.Size(739, 312);
            this.grdvwScenarios.TabIndex = 78;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(12, 9);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom1.TabIndex = 83;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblAanmaken);
            this.panel1.Controls.Add(this.pctbAanmaken);
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 481);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(845, 54);
            this.panel1.TabIndex = 86;
            // 
            // lblAanmaken
            // 
            this.lblAanmaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAanmaken.AutoSize = true;
            this.lblAanmaken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAanmaken.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAanmaken.Location = new System.Drawing.Point(567, 20);
            this.lblAanmaken.Name = "lblAanmaken";
            this.lblAanmaken.Size = new System.Drawing.Size(76, 14);
            this.lblAanmaken.TabIndex = 93;
            this.lblAanmaken.Text = "Aanmaken";
            // 
            // pctbAanmaken
            // 
            this.pctbAanmaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAanmaken.Location = new System.Drawing.Point(531, 12);
            this.pctbAanmaken.Name = "pctbAanmaken";
            this.pctbAanmaken.Size = new System.Drawing.Size(147, 30);
            this.pctbAanmaken.TabIndex = 92;
            this.pctbAanmaken.TabStop = false;
            this.pctbAanmaken.Click += new System.EventHandler(this.pctbAanmaken_Click);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblAnnuleren.Location = new System.Drawing.Point(414, 20);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 91;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(377, 12);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(147, 30);
            this.pctbAnnuleren.TabIndex = 90;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.pctbAnnuleren_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblOpslaan.Location = new System.Drawing.Point(730, 20);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 89;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(686, 12);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 86;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(173, 9);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom3.TabIndex = 87;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(253, 9);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom4.TabIndex = 88;
            this.lblTitelKolom4.Text = "TitelKolom3";
            this.lblTitelKolom4.Visible = false;
            // 
            // FrmBudgetScenarios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(845, 535);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.grpScenarios);
            this.Controls.Add(this.lblTitelKolom2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBudgetScenarios";
            this.Text = "Onderhoud scenario\'s";
            this.Load += new System.EventHandler(this.FrmBudgetScenarios_Load);
            this.grpScenarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwScenarios)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAanmaken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.GroupBox grpScenarios;
        private System.Windows.Forms.DataGridView grdvwScenarios;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom4;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblAanmaken;
        private System.Windows.Forms.PictureBox pctbAanmaken;
    }
}
