namespace ObriZa.Forms
{
	partial class FrmMuis
	{
		/// <summary>
		/// Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent() {
			this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
			this.lblOmgevingscodeVerplicht = new System.Windows.Forms.Label();
			this.lblOmgevingscode = new System.Windows.Forms.Label();
			this.txtOmgevingscode = new System.Windows.Forms.TextBox();
			this.cbOmgevingsCodeOpslaan = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butExport = new System.Windows.Forms.Button();
			this.butImport = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
			this.SuspendLayout();
			// 
			// pctbRefreshConnection
			// 
			this.pctbRefreshConnection.Location = new System.Drawing.Point(482, 6);
			this.pctbRefreshConnection.Name = "pctbRefreshConnection";
			this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
			this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctbRefreshConnection.TabIndex = 165;
			this.pctbRefreshConnection.TabStop = false;
			this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
			// 
			// lblOmgevingscodeVerplicht
			// 
			this.lblOmgevingscodeVerplicht.AutoSize = true;
			this.lblOmgevingscodeVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOmgevingscodeVerplicht.Location = new System.Drawing.Point(431, 6);
			this.lblOmgevingscodeVerplicht.Name = "lblOmgevingscodeVerplicht";
			this.lblOmgevingscodeVerplicht.Size = new System.Drawing.Size(15, 14);
			this.lblOmgevingscodeVerplicht.TabIndex = 175;
			this.lblOmgevingscodeVerplicht.Text = "*";
			// 
			// lblOmgevingscode
			// 
			this.lblOmgevingscode.AutoSize = true;
			this.lblOmgevingscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblOmgevingscode.Location = new System.Drawing.Point(12, 9);
			this.lblOmgevingscode.Name = "lblOmgevingscode";
			this.lblOmgevingscode.Size = new System.Drawing.Size(107, 14);
			this.lblOmgevingscode.TabIndex = 174;
			this.lblOmgevingscode.Text = "Omgevingscode";
			// 
			// txtOmgevingscode
			// 
			this.txtOmgevingscode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtOmgevingscode.Location = new System.Drawing.Point(228, 6);
			this.txtOmgevingscode.Name = "txtOmgevingscode";
			this.txtOmgevingscode.PasswordChar = '*';
			this.txtOmgevingscode.Size = new System.Drawing.Size(200, 22);
			this.txtOmgevingscode.TabIndex = 173;
			// 
			// cbOmgevingsCodeOpslaan
			// 
			this.cbOmgevingsCodeOpslaan.AutoSize = true;
			this.cbOmgevingsCodeOpslaan.Location = new System.Drawing.Point(228, 38);
			this.cbOmgevingsCodeOpslaan.Name = "cbOmgevingsCodeOpslaan";
			this.cbOmgevingsCodeOpslaan.Size = new System.Drawing.Size(15, 14);
			this.cbOmgevingsCodeOpslaan.TabIndex = 176;
			this.cbOmgevingsCodeOpslaan.UseVisualStyleBackColor = true;
			this.cbOmgevingsCodeOpslaan.CheckedChanged += new System.EventHandler(this.cbOmgevingsCodeOpslaan_CheckedChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(180, 14);
			this.label1.TabIndex = 177;
			this.label1.Text = "Omgevingscode onthouden";
			// 
			// butExport
			// 
			this.butExport.Location = new System.Drawing.Point(579, 4);
			this.butExport.Name = "butExport";
			this.butExport.Size = new System.Drawing.Size(75, 23);
			this.butExport.TabIndex = 178;
			this.butExport.Text = "Export";
			this.butExport.Visible = false;
			this.butExport.Click += new System.EventHandler(this.butExport_Click);
			// 
			// butImport
			// 
			this.butImport.Location = new System.Drawing.Point(579, 27);
			this.butImport.Name = "butImport";
			this.butImport.Size = new System.Drawing.Size(75, 23);
			this.butImport.TabIndex = 179;
			this.butImport.Text = "Import";
			this.butImport.Visible = false;
			this.butImport.Click += new System.EventHandler(this.butImport_Click);
			// 
			// FrmMuis
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(700, 66);
			this.Controls.Add(this.butImport);
			this.Controls.Add(this.butExport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbOmgevingsCodeOpslaan);
			this.Controls.Add(this.lblOmgevingscodeVerplicht);
			this.Controls.Add(this.lblOmgevingscode);
			this.Controls.Add(this.txtOmgevingscode);
			this.Controls.Add(this.pctbRefreshConnection);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmMuis";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmMelviriaSMPWIN";
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
		private System.Windows.Forms.PictureBox pctbRefreshConnection;
		private System.Windows.Forms.Label lblOmgevingscodeVerplicht;
		private System.Windows.Forms.Label lblOmgevingscode;
		private System.Windows.Forms.TextBox txtOmgevingscode;
		private System.Windows.Forms.CheckBox cbOmgevingsCodeOpslaan;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butExport;
		private System.Windows.Forms.Button butImport;
	}
}
