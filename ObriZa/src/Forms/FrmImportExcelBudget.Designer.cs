namespace ObriZa.Forms
{
    partial class FrmImportExcelBudget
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportExcelBudget));
            this.txtImportbestand = new System.Windows.Forms.TextBox();
            this.btnBrowseImportbestand = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.lblImportbestand = new System.Windows.Forms.Label();
            this.lblInstallDirVerplicht = new System.Windows.Forms.Label();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblUitvullen = new System.Windows.Forms.Label();
            this.rdbCumulatief = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // txtImportbestand
            // 
            this.txtImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtImportbestand.Location = new System.Drawing.Point(228, 6);
            this.txtImportbestand.Name = "txtImportbestand";
            this.txtImportbestand.Size = new System.Drawing.Size(383, 22);
            this.txtImportbestand.TabIndex = 0;
            // 
            // btnBrowseImportbestand
            // 
            this.btnBrowseImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseImportbestand.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseImportbestand.Image")));
            this.btnBrowseImportbestand.Location = new System.Drawing.Point(638, 4);
            this.btnBrowseImportbestand.Name = "btnBrowseImportbestand";
            this.btnBrowseImportbestand.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseImportbestand.TabIndex = 1;
            this.btnBrowseImportbestand.Tag = "File";
            this.btnBrowseImportbestand.UseVisualStyleBackColor = true;
            this.btnBrowseImportbestand.Click += new System.EventHandler(this.btnBrowseImportbestand_Click);
            // 
            // lblImportbestand
            // 
            this.lblImportbestand.AutoSize = true;
            this.lblImportbestand.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImportbestand.Location = new System.Drawing.Point(12, 9);
            this.lblImportbestand.Name = "lblImportbestand";
            this.lblImportbestand.Size = new System.Drawing.Size(101, 14);
            this.lblImportbestand.TabIndex = 169;
            this.lblImportbestand.Text = "Importbestand";
            // 
            // lblInstallDirVerplicht
            // 
            this.lblInstallDirVerplicht.AutoSize = true;
            this.lblInstallDirVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstallDirVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblInstallDirVerplicht.Name = "lblInstallDirVerplicht";
            this.lblInstallDirVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblInstallDirVerplicht.TabIndex = 172;
            this.lblInstallDirVerplicht.Text = "*";
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Checked = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(228, 35);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 176;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            // 
            // lblUitvullen
            // 
            this.lblUitvullen.AutoSize = true;
            this.lblUitvullen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUitvullen.Location = new System.Drawing.Point(12, 38);
            this.lblUitvullen.Name = "lblUitvullen";
            this.lblUitvullen.Size = new System.Drawing.Size(139, 14);
            this.lblUitvullen.TabIndex = 173;
            this.lblUitvullen.Text = "Bedragen in bestand";
            // 
            // rdbCumulatief
            // 
            this.rdbCumulatief.AutoSize = true;
            this.rdbCumulatief.Location = new System.Drawing.Point(420, 35);
            this.rdbCumulatief.Name = "rdbCumulatief";
            this.rdbCumulatief.Size = new System.Drawing.Size(92, 18);
            this.rdbCumulatief.TabIndex = 177;
            this.rdbCumulatief.Text = "Cumulatief";
            this.rdbCumulatief.UseVisualStyleBackColor = true;
            // 
            // FrmImportExcelBudget
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 64);
            this.Controls.Add(this.rdbCumulatief);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.lblUitvullen);
            this.Controls.Add(this.lblInstallDirVerplicht);
            this.Controls.Add(this.lblImportbestand);
            this.Controls.Add(this.btnBrowseImportbestand);
            this.Controls.Add(this.txtImportbestand);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmImportExcelBudget";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmAccountview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtImportbestand;
        private System.Windows.Forms.Button btnBrowseImportbestand;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.Label lblImportbestand;
        private System.Windows.Forms.Label lblInstallDirVerplicht;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.Label lblUitvullen;
        private System.Windows.Forms.RadioButton rdbCumulatief;
    }
}
