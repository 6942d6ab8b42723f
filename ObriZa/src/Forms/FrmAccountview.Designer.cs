namespace ObriZa.Forms {
    
    
    public partial class FrmAccountview : ObriZa.Forms.BaseFormDatabase {
        
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtInstallDir;

        private System.Windows.Forms.Button btnBrowseInstallDir;

        private System.Windows.Forms.OpenFileDialog openFileDlg;

        private System.Windows.Forms.Label lblInstallDir;

        private System.Windows.Forms.Label lblInstallDirVerplicht;
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAccountview));
            this.txtInstallDir = new System.Windows.Forms.TextBox();
            this.btnBrowseInstallDir = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.lblInstallDir = new System.Windows.Forms.Label();
            this.lblInstallDirVerplicht = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtInstallDir
            // 
            this.txtInstallDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.txtInstallDir.Location = new System.Drawing.Point(228, 6);
            this.txtInstallDir.Name = "txtInstallDir";
            this.txtInstallDir.Size = new System.Drawing.Size(383, 22);
            this.txtInstallDir.TabIndex = 167;
            this.txtInstallDir.Leave += new System.EventHandler(this.txtInstallDir_Leave);
            // 
            // btnBrowseInstallDir
            // 
            this.btnBrowseInstallDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnBrowseInstallDir.Image = ((System.Drawing.Image) (resources.GetObject("btnBrowseInstallDir.Image")));
            this.btnBrowseInstallDir.Location = new System.Drawing.Point(638, 4);
            this.btnBrowseInstallDir.Name = "btnBrowseInstallDir";
            this.btnBrowseInstallDir.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseInstallDir.TabIndex = 168;
            this.btnBrowseInstallDir.Tag = "File";
            this.btnBrowseInstallDir.UseVisualStyleBackColor = true;
            this.btnBrowseInstallDir.Click += new System.EventHandler(this.bntBrowseInstallDir_Click);
            // 
            // lblInstallDir
            // 
            this.lblInstallDir.AutoSize = true;
            this.lblInstallDir.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblInstallDir.Location = new System.Drawing.Point(12, 9);
            this.lblInstallDir.Name = "lblInstallDir";
            this.lblInstallDir.Size = new System.Drawing.Size(212, 14);
            this.lblInstallDir.TabIndex = 169;
            this.lblInstallDir.Text = "Installatie directory AccountView";
            // 
            // lblInstallDirVerplicht
            // 
            this.lblInstallDirVerplicht.AutoSize = true;
            this.lblInstallDirVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.lblInstallDirVerplicht.Location = new System.Drawing.Point(613, 6);
            this.lblInstallDirVerplicht.Name = "lblInstallDirVerplicht";
            this.lblInstallDirVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblInstallDirVerplicht.TabIndex = 172;
            this.lblInstallDirVerplicht.Text = "*";
            // 
            // FrmAccountview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 33);
            this.Controls.Add(this.lblInstallDirVerplicht);
            this.Controls.Add(this.lblInstallDir);
            this.Controls.Add(this.btnBrowseInstallDir);
            this.Controls.Add(this.txtInstallDir);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAccountview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "File";
            this.Text = "FrmAccountview";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
