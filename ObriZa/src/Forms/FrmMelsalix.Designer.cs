namespace ObriZa.Forms
{
	partial class FrmMelsalix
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMelsalix));
            this.lblcbCorrectieperiode = new System.Windows.Forms.Label();
            this.lblcbNulRekeningen = new System.Windows.Forms.Label();
            this.cbCorrectieperiode = new System.Windows.Forms.CheckBox();
            this.cbNulRekeningen = new System.Windows.Forms.CheckBox();
            this.cmbSqlServerMelsalix = new System.Windows.Forms.ComboBox();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.btnBrowseSQLServer = new System.Windows.Forms.Button();
            this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblcbCorrectieperiode
            // 
            this.lblcbCorrectieperiode.AutoSize = true;
            this.lblcbCorrectieperiode.Location = new System.Drawing.Point(12, 113);
            this.lblcbCorrectieperiode.Name = "lblcbCorrectieperiode";
            this.lblcbCorrectieperiode.Size = new System.Drawing.Size(161, 14);
            this.lblcbCorrectieperiode.TabIndex = 177;
            this.lblcbCorrectieperiode.Text = "Correctieperiode inlezen";
            // 
            // lblcbNulRekeningen
            // 
            this.lblcbNulRekeningen.AutoSize = true;
            this.lblcbNulRekeningen.Location = new System.Drawing.Point(12, 89);
            this.lblcbNulRekeningen.Name = "lblcbNulRekeningen";
            this.lblcbNulRekeningen.Size = new System.Drawing.Size(166, 14);
            this.lblcbNulRekeningen.TabIndex = 176;
            this.lblcbNulRekeningen.Text = "Zonder saldo ook inlezen";
            // 
            // cbCorrectieperiode
            // 
            this.cbCorrectieperiode.AutoSize = true;
            this.cbCorrectieperiode.Checked = true;
            this.cbCorrectieperiode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCorrectieperiode.Location = new System.Drawing.Point(228, 114);
            this.cbCorrectieperiode.Name = "cbCorrectieperiode";
            this.cbCorrectieperiode.Size = new System.Drawing.Size(15, 14);
            this.cbCorrectieperiode.TabIndex = 175;
            this.cbCorrectieperiode.UseVisualStyleBackColor = true;
            this.cbCorrectieperiode.CheckedChanged += new System.EventHandler(this.cbCorrectieperiode_CheckedChanged);
            // 
            // cbNulRekeningen
            // 
            this.cbNulRekeningen.AutoSize = true;
            this.cbNulRekeningen.Location = new System.Drawing.Point(228, 90);
            this.cbNulRekeningen.Name = "cbNulRekeningen";
            this.cbNulRekeningen.Size = new System.Drawing.Size(15, 14);
            this.cbNulRekeningen.TabIndex = 174;
            this.cbNulRekeningen.UseVisualStyleBackColor = true;
            // 
            // cmbSqlServerMelsalix
            // 
            this.cmbSqlServerMelsalix.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSqlServerMelsalix.FormattingEnabled = true;
            this.cmbSqlServerMelsalix.Location = new System.Drawing.Point(228, 6);
            this.cmbSqlServerMelsalix.Name = "cmbSqlServerMelsalix";
            this.cmbSqlServerMelsalix.Size = new System.Drawing.Size(383, 22);
            this.cmbSqlServerMelsalix.TabIndex = 173;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 170;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 169;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 34);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 164;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 163;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new System.Drawing.Point(636, 4);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 150;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new System.EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServerVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 149;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServer.Location = new System.Drawing.Point(12, 9);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
            this.lblSQLServer.TabIndex = 148;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // FrmMelsalix
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 133);
            this.Controls.Add(this.lblcbCorrectieperiode);
            this.Controls.Add(this.lblcbNulRekeningen);
            this.Controls.Add(this.cbCorrectieperiode);
            this.Controls.Add(this.cbNulRekeningen);
            this.Controls.Add(this.cmbSqlServerMelsalix);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblSQLServer);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMelsalix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		private System.Windows.Forms.Label lblSQLServerVerplicht;
		private System.Windows.Forms.Label lblSQLServer;
		private System.Windows.Forms.Button btnBrowseSQLServer;
		private System.Windows.Forms.Label lblWachtwoord;
		private System.Windows.Forms.Label lblGebruikersnaam;
		private System.Windows.Forms.PictureBox pctbRefreshConnection;
		private System.Windows.Forms.TextBox txtWachtwoord;
		private System.Windows.Forms.TextBox txtGebruikersnaam;
		private System.Windows.Forms.ComboBox cmbSqlServerMelsalix;
		private System.Windows.Forms.CheckBox cbNulRekeningen;
		private System.Windows.Forms.CheckBox cbCorrectieperiode;
		private System.Windows.Forms.Label lblcbNulRekeningen;
		private System.Windows.Forms.Label lblcbCorrectieperiode;
	}
}
