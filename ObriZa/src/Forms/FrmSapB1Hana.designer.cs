namespace ObriZa.Forms
{
    partial class FrmSapB1Hana
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
			this.lblSapB1HanaDSN = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cbSapB1HanaDSN = new System.Windows.Forms.ComboBox();
			this.lblWachtwoord = new System.Windows.Forms.Label();
			this.lblGebruikersnaam = new System.Windows.Forms.Label();
			this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
			this.txtWachtwoord = new System.Windows.Forms.TextBox();
			this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSapB1HanaDSN
			// 
			this.lblSapB1HanaDSN.AutoSize = true;
			this.lblSapB1HanaDSN.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblSapB1HanaDSN.Location = new System.Drawing.Point(12, 9);
			this.lblSapB1HanaDSN.Name = "lblSapB1HanaDSN";
			this.lblSapB1HanaDSN.Size = new System.Drawing.Size(168, 14);
			this.lblSapB1HanaDSN.TabIndex = 0;
			this.lblSapB1HanaDSN.Text = "Sap B1 Hana DSN (ODBC)";			
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Verdana", 9F);
			this.label2.Location = new System.Drawing.Point(614, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(15, 14);
			this.label2.TabIndex = 168;
			this.label2.Text = "*";			
			// 
			// cbSapB1HanaDSN
			// 
			this.cbSapB1HanaDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSapB1HanaDSN.FormattingEnabled = true;
			this.cbSapB1HanaDSN.Location = new System.Drawing.Point(228, 6);
			this.cbSapB1HanaDSN.Name = "cbSapB1HanaDSN";
			this.cbSapB1HanaDSN.Size = new System.Drawing.Size(383, 22);
			this.cbSapB1HanaDSN.TabIndex = 0;			
			// 
			// lblWachtwoord
			// 
			this.lblWachtwoord.AutoSize = true;
			this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
			this.lblWachtwoord.Name = "lblWachtwoord";
			this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
			this.lblWachtwoord.TabIndex = 172;
			this.lblWachtwoord.Text = "Wachtwoord";			
			// 
			// lblGebruikersnaam
			// 
			this.lblGebruikersnaam.AutoSize = true;
			this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
			this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
			this.lblGebruikersnaam.Name = "lblGebruikersnaam";
			this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
			this.lblGebruikersnaam.TabIndex = 170;
			this.lblGebruikersnaam.Text = "Gebruikersnaam";			
			// 
			// pctbRefreshConnection
			// 
			this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 34);
			this.pctbRefreshConnection.Name = "pctbRefreshConnection";
			this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
			this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pctbRefreshConnection.TabIndex = 174;
			this.pctbRefreshConnection.TabStop = false;
			this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click_1);
			// 
			// txtWachtwoord
			// 
			this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtWachtwoord.Location = new System.Drawing.Point(228, 62);
			this.txtWachtwoord.Name = "txtWachtwoord";
			this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
			this.txtWachtwoord.TabIndex = 2;
			this.txtWachtwoord.UseSystemPasswordChar = true;			
			// 
			// txtGebruikersnaam
			// 
			this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
			this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
			this.txtGebruikersnaam.Name = "txtGebruikersnaam";
			this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
			this.txtGebruikersnaam.TabIndex = 1;
			// 
			// FrmSapB1Hana
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(700, 92);
			this.Controls.Add(this.lblWachtwoord);
			this.Controls.Add(this.lblGebruikersnaam);
			this.Controls.Add(this.pctbRefreshConnection);
			this.Controls.Add(this.txtWachtwoord);
			this.Controls.Add(this.txtGebruikersnaam);
			this.Controls.Add(this.cbSapB1HanaDSN);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblSapB1HanaDSN);
			this.Font = new System.Drawing.Font("Verdana", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FrmSapB1Hana";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FrmMelviriaSMPWIN";
			((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
		private System.Windows.Forms.Label lblSapB1HanaDSN;
		private System.Windows.Forms.Label label2;		
		private System.Windows.Forms.ComboBox cbSapB1HanaDSN;
		private System.Windows.Forms.Label lblWachtwoord;
		private System.Windows.Forms.Label lblGebruikersnaam;		
		private System.Windows.Forms.PictureBox pctbRefreshConnection;
		private System.Windows.Forms.TextBox txtWachtwoord;
		private System.Windows.Forms.TextBox txtGebruikersnaam;			
    }
}
