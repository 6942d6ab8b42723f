namespace ObriZa.Forms
{
    partial class FrmOracleEBS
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
        	this.lblOracleEBSDSN = new System.Windows.Forms.Label();
        	this.label2 = new System.Windows.Forms.Label();
        	this.cbOracleEBSDSN = new System.Windows.Forms.ComboBox();
        	this.lblWachtwoord = new System.Windows.Forms.Label();
        	this.lblGebruikersnaam = new System.Windows.Forms.Label();
        	this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
        	this.txtWachtwoord = new System.Windows.Forms.TextBox();
        	this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
        	this.lblSegmentAdministraties = new System.Windows.Forms.Label();
        	this.cmbSegmentAdministraties = new System.Windows.Forms.ComboBox();
        	this.cmbSegmentRekeningnummers = new System.Windows.Forms.ComboBox();
        	this.lblSegmentRekeningnummers = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// lblOracleEBSDSN
        	// 
        	this.lblOracleEBSDSN.AutoSize = true;
        	this.lblOracleEBSDSN.Font = new System.Drawing.Font("Verdana", 9F);
        	this.lblOracleEBSDSN.Location = new System.Drawing.Point(12, 9);
        	this.lblOracleEBSDSN.Name = "lblOracleEBSDSN";
        	this.lblOracleEBSDSN.Size = new System.Drawing.Size(155, 14);
        	this.lblOracleEBSDSN.TabIndex = 0;
        	this.lblOracleEBSDSN.Text = "Oracle EBS DSN (ODBC)";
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
        	// cbOracleEBSDSN
        	// 
        	this.cbOracleEBSDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cbOracleEBSDSN.FormattingEnabled = true;
        	this.cbOracleEBSDSN.Location = new System.Drawing.Point(228, 6);
        	this.cbOracleEBSDSN.Name = "cbOracleEBSDSN";
        	this.cbOracleEBSDSN.Size = new System.Drawing.Size(383, 22);
        	this.cbOracleEBSDSN.TabIndex = 0;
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
        	// lblSegmentAdministraties
        	// 
        	this.lblSegmentAdministraties.AutoSize = true;
        	this.lblSegmentAdministraties.Location = new System.Drawing.Point(12, 93);
        	this.lblSegmentAdministraties.Name = "lblSegmentAdministraties";
        	this.lblSegmentAdministraties.Size = new System.Drawing.Size(156, 14);
        	this.lblSegmentAdministraties.TabIndex = 175;
        	this.lblSegmentAdministraties.Text = "Segment Administraties";
        	// 
        	// cmbSegmentAdministraties
        	// 
        	this.cmbSegmentAdministraties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbSegmentAdministraties.FormattingEnabled = true;
        	this.cmbSegmentAdministraties.Location = new System.Drawing.Point(228, 90);
        	this.cmbSegmentAdministraties.Name = "cmbSegmentAdministraties";
        	this.cmbSegmentAdministraties.Size = new System.Drawing.Size(383, 22);
        	this.cmbSegmentAdministraties.TabIndex = 3;
        	// 
        	// cmbSegmentRekeningnummers
        	// 
        	this.cmbSegmentRekeningnummers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbSegmentRekeningnummers.FormattingEnabled = true;
        	this.cmbSegmentRekeningnummers.Location = new System.Drawing.Point(228, 118);
        	this.cmbSegmentRekeningnummers.Name = "cmbSegmentRekeningnummers";
        	this.cmbSegmentRekeningnummers.Size = new System.Drawing.Size(383, 22);
        	this.cmbSegmentRekeningnummers.TabIndex = 4;
        	// 
        	// lblSegmentRekeningnummers
        	// 
        	this.lblSegmentRekeningnummers.AutoSize = true;
        	this.lblSegmentRekeningnummers.Location = new System.Drawing.Point(12, 121);
        	this.lblSegmentRekeningnummers.Name = "lblSegmentRekeningnummers";
        	this.lblSegmentRekeningnummers.Size = new System.Drawing.Size(183, 14);
        	this.lblSegmentRekeningnummers.TabIndex = 177;
        	this.lblSegmentRekeningnummers.Text = "Segment Rekeningnummers";
        	// 
        	// FrmOracleEBS
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        	this.BackColor = System.Drawing.SystemColors.ControlLight;
        	this.ClientSize = new System.Drawing.Size(700, 146);
        	this.Controls.Add(this.cmbSegmentRekeningnummers);
        	this.Controls.Add(this.lblSegmentRekeningnummers);
        	this.Controls.Add(this.cmbSegmentAdministraties);
        	this.Controls.Add(this.lblSegmentAdministraties);
        	this.Controls.Add(this.lblWachtwoord);
        	this.Controls.Add(this.lblGebruikersnaam);
        	this.Controls.Add(this.pctbRefreshConnection);
        	this.Controls.Add(this.txtWachtwoord);
        	this.Controls.Add(this.txtGebruikersnaam);
        	this.Controls.Add(this.cbOracleEBSDSN);
        	this.Controls.Add(this.label2);
        	this.Controls.Add(this.lblOracleEBSDSN);
        	this.Font = new System.Drawing.Font("Verdana", 9F);
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        	this.Name = "FrmOracleEBS";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Label lblOracleEBSDSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbOracleEBSDSN;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
		private System.Windows.Forms.Label lblSegmentAdministraties;
		private System.Windows.Forms.ComboBox cmbSegmentAdministraties;
        private System.Windows.Forms.ComboBox cmbSegmentRekeningnummers;
        private System.Windows.Forms.Label lblSegmentRekeningnummers;
    }
}
