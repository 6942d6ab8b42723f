namespace ObriZa.Forms
{
	partial class FrmMelviriaSMPWIN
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMelviriaSMPWIN));
            this.lblSysteemDBVerplicht = new System.Windows.Forms.Label();
            this.lblSysteemDB = new System.Windows.Forms.Label();
            this.txtSysteemDB = new System.Windows.Forms.TextBox();
            this.btnBrowseMelviriaDB = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblSysteemDBVerplicht
            // 
            this.lblSysteemDBVerplicht.AutoSize = true;
            this.lblSysteemDBVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysteemDBVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblSysteemDBVerplicht.Name = "lblSysteemDBVerplicht";
            this.lblSysteemDBVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSysteemDBVerplicht.TabIndex = 149;
            this.lblSysteemDBVerplicht.Text = "*";
            // 
            // lblSysteemDB
            // 
            this.lblSysteemDB.AutoSize = true;
            this.lblSysteemDB.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSysteemDB.Location = new System.Drawing.Point(12, 9);
            this.lblSysteemDB.Name = "lblSysteemDB";
            this.lblSysteemDB.Size = new System.Drawing.Size(121, 14);
            this.lblSysteemDB.TabIndex = 148;
            this.lblSysteemDB.Text = "Systeemdatabase";
            // 
            // txtSysteemDB
            // 
            this.txtSysteemDB.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSysteemDB.Location = new System.Drawing.Point(228, 6);
            this.txtSysteemDB.Name = "txtSysteemDB";
            this.txtSysteemDB.Size = new System.Drawing.Size(385, 22);
            this.txtSysteemDB.TabIndex = 147;
            // 
            // btnBrowseMelviriaDB
            // 
            this.btnBrowseMelviriaDB.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseMelviriaDB.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseMelviriaDB.Image")));
            this.btnBrowseMelviriaDB.Location = new System.Drawing.Point(638, 4);
            this.btnBrowseMelviriaDB.Name = "btnBrowseMelviriaDB";
            this.btnBrowseMelviriaDB.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseMelviriaDB.TabIndex = 150;
            this.btnBrowseMelviriaDB.Tag = "File";
            this.btnBrowseMelviriaDB.UseVisualStyleBackColor = true;
            this.btnBrowseMelviriaDB.Click += new System.EventHandler(this.btnBrowseMelviriaDB_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "databases (*.mdb)| *.mdb";
            // 
            // FrmMelviriaSMPWIN
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 34);
            this.Controls.Add(this.btnBrowseMelviriaDB);
            this.Controls.Add(this.lblSysteemDBVerplicht);
            this.Controls.Add(this.lblSysteemDB);
            this.Controls.Add(this.txtSysteemDB);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMelviriaSMPWIN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblSysteemDBVerplicht;
		private System.Windows.Forms.Label lblSysteemDB;
		private System.Windows.Forms.TextBox txtSysteemDB;
		private System.Windows.Forms.Button btnBrowseMelviriaDB;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
	}
}
