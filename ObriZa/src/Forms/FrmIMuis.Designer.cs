namespace ObriZa.Forms
{
	partial class FrmIMuis
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmIMuis));
			this.cmbSqlServer = new System.Windows.Forms.ComboBox();
			this.lblWachtwoord = new System.Windows.Forms.Label();
			this.lblGebruikersnaam = new System.Windows.Forms.Label();
			this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
			this.txtWachtwoord = new System.Windows.Forms.TextBox();
			this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
			this.btnBrowseSQLServer = new System.Windows.Forms.Button();
			this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
			this.lblSQLServer = new System.Windows.Forms.Label();
            this.lblValuta = new System.Windows.Forms.Label();
            this.txtValuta = new System.Windows.Forms.TextBox();
            this.lblValutaWaarschuwing = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
			this.SuspendLayout();
			// 
			// cmbSqlServer
			// 
			this.cmbSqlServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSqlServer.FormattingEnabled = true;
			this.cmbSqlServer.Location = new System.Drawing.Point(228, 6);
			this.cmbSqlServer.Name = "cmbSqlServer";
			this.cmbSqlServer.Size = new System.Drawing.Size(383, 22);
			this.cmbSqlServer.TabIndex = 0;
			// 
			// lblWachtwoord
			// 
			this.lblWachtwoord.AutoSize = true;
			this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
			this.lblWachtwoord.Name = "lblWachtwoord";
			this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
			this.lblWachtwoord.TabIndex = 6;
			this.lblWachtwoord.Text = "Wachtwoord";
			// 
			// lblGebruikersnaam
			// 
			this.lblGebruikersnaam.AutoSize = true;
			this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
			this.lblGebruikersnaam.Name = "lblGebruikersnaam";
			this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
			this.lblGebruikersnaam.TabIndex = 4;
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
			this.txtWachtwoord.TabIndex = 2;
			this.txtWachtwoord.UseSystemPasswordChar = true;
			// 
			// txtGebruikersnaam
			// 
			this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
			this.txtGebruikersnaam.Name = "txtGebruikersnaam";
			this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
			this.txtGebruikersnaam.TabIndex = 1;
			// 
			// btnBrowseSQLServer
			// 
			this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
			this.btnBrowseSQLServer.Location = new System.Drawing.Point(636, 4);
			this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
			this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
			this.btnBrowseSQLServer.TabIndex = 4;
			this.btnBrowseSQLServer.Tag = "SQLFile";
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
			this.lblSQLServerVerplicht.TabIndex = 2;
			this.lblSQLServerVerplicht.Text = "*";
			// 
			// lblSQLServer
			// 
			this.lblSQLServer.AutoSize = true;
			this.lblSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSQLServer.Location = new System.Drawing.Point(12, 9);
			this.lblSQLServer.Name = "lblSQLServer";
			this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
			this.lblSQLServer.TabIndex = 0;
			this.lblSQLServer.Text = "SQL Server";
			// 
			// lblValuta
			// 
			this.lblValuta.AutoSize = true;
			this.lblValuta.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValuta.Location = new System.Drawing.Point(12, 93);
			this.lblValuta.Name = "lblValuta";
			this.lblValuta.Size = new System.Drawing.Size(46, 14);
			this.lblValuta.TabIndex = 166;
			this.lblValuta.Text = "Valuta";
			// 
			// txtValuta
			// 
			this.txtValuta.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtValuta.Location = new System.Drawing.Point(228, 90);
			this.txtValuta.Name = "txtValuta";
			this.txtValuta.Size = new System.Drawing.Size(200, 22);
			this.txtValuta.TabIndex = 3;
			// 
			// lblValutaWaarschuwing
			// 
			this.lblValutaWaarschuwing.AutoSize = true;
			this.lblValutaWaarschuwing.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblValutaWaarschuwing.Location = new System.Drawing.Point(449, 93);
			this.lblValutaWaarschuwing.Name = "lblValutaWaarschuwing";
			this.lblValutaWaarschuwing.Size = new System.Drawing.Size(182, 14);
			this.lblValutaWaarschuwing.TabIndex = 168;
			this.lblValutaWaarschuwing.Text = "Alleen bij meerdere valuta\'s";
			// 
			// FrmIMuis
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(700, 118);
            this.Controls.Add(this.lblValutaWaarschuwing);
            this.Controls.Add(this.lblValuta);
            this.Controls.Add(this.txtValuta);
			this.Controls.Add(this.cmbSqlServer);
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
			this.Name = "FrmIMuis";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Tag = "File";
			this.Text = "FrmIMuis";
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label lblSQLServerVerplicht;
		private System.Windows.Forms.Label lblSQLServer;
		private System.Windows.Forms.Button btnBrowseSQLServer;
		private System.Windows.Forms.Label lblWachtwoord;
		private System.Windows.Forms.Label lblGebruikersnaam;
		private System.Windows.Forms.PictureBox pctbRefreshConnection;
		private System.Windows.Forms.TextBox txtWachtwoord;
		private System.Windows.Forms.TextBox txtGebruikersnaam;
		private System.Windows.Forms.ComboBox cmbSqlServer;
		private System.Windows.Forms.Label lblValuta;
		private System.Windows.Forms.TextBox txtValuta;
		private System.Windows.Forms.Label lblValutaWaarschuwing;
	}
}
