namespace MelveNia
{
    partial class FrmKlantrelatiesImporteren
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKlantrelatiesImporteren));
            this.grdvwKlantrelaties = new System.Windows.Forms.DataGridView();
            this.lblTitelKolomSelect = new System.Windows.Forms.Label();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblImporteren = new System.Windows.Forms.Label();
            this.pctbImporteren = new System.Windows.Forms.PictureBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwKlantrelaties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbImporteren)).BeginInit();
            this.SuspendLayout();
            // 
            // grdvwKlantrelaties
            // 
            this.grdvwKlantrelaties.AllowUserToAddRows = false;
            this.grdvwKlantrelaties.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwKlantrelaties.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwKlantrelaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwKlantrelaties.BackgroundColor = System.Drawing.Color.White;
            this.grdvwKlantrelaties.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwKlantrelaties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwKlantrelaties.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwKlantrelaties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwKlantrelaties.EnableHeadersVisualStyles = false;
            this.grdvwKlantrelaties.Location = new System.Drawing.Point(13, 12);
            this.grdvwKlantrelaties.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.grdvwKlantrelaties.Name = "grdvwKlantrelaties";
            this.grdvwKlantrelaties.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdvwKlantrelaties.RowHeadersVisible = false;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwKlantrelaties.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwKlantrelaties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwKlantrelaties.Size = new System.Drawing.Size(724, 380);
            this.grdvwKlantrelaties.TabIndex = 0;
            // 
            // lblTitelKolomSelect
            // 
            this.lblTitelKolomSelect.AutoSize = true;
            this.lblTitelKolomSelect.Location = new System.Drawing.Point(15, 414);
            this.lblTitelKolomSelect.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolomSelect.Name = "lblTitelKolomSelect";
            this.lblTitelKolomSelect.Size = new System.Drawing.Size(117, 14);
            this.lblTitelKolomSelect.TabIndex = 25;
            this.lblTitelKolomSelect.Text = "TitelKolomSelecte";
            this.lblTitelKolomSelect.Visible = false;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(150, 414);
            this.lblTitelKolom1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 24;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblImporteren
            // 
            this.lblImporteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImporteren.AutoSize = true;
            this.lblImporteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImporteren.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblImporteren.Location = new System.Drawing.Point(623, 405);
            this.lblImporteren.Name = "lblImporteren";
            this.lblImporteren.Size = new System.Drawing.Size(82, 14);
            this.lblImporteren.TabIndex = 66;
            this.lblImporteren.Text = "Importeren";
            // 
            // pctbImporteren
            // 
            this.pctbImporteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbImporteren.Location = new System.Drawing.Point(590, 398);
            this.pctbImporteren.Name = "pctbImporteren";
            this.pctbImporteren.Size = new System.Drawing.Size(147, 30);
            this.pctbImporteren.TabIndex = 67;
            this.pctbImporteren.TabStop = false;
            this.pctbImporteren.Click += new System.EventHandler(this.pctbImporteren_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // FrmKlantrelatiesImporteren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(751, 440);
            this.Controls.Add(this.lblImporteren);
            this.Controls.Add(this.pctbImporteren);
            this.Controls.Add(this.lblTitelKolomSelect);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.grdvwKlantrelaties);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmKlantrelatiesImporteren";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmKlantrelatiesImporteren";
            ((System.ComponentModel.ISupportInitialize)(this.grdvwKlantrelaties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbImporteren)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView grdvwKlantrelaties;
        private System.Windows.Forms.Label lblTitelKolomSelect;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblImporteren;
        private System.Windows.Forms.PictureBox pctbImporteren;
        private Noogen.Validation.ValidationProvider validationProvider;
    }
}
