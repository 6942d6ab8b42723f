namespace ObriZa.Forms
{
    partial class FrmMS_Dyn_Nav_Kostendragers
    {
        /// <summary>
        /// Required designer variable.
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
        /// Initialize designer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMS_Dyn_Nav_Kostendragers));
            this.cmbSqlServerMSDynNav = new System.Windows.Forms.ComboBox();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.btnBrowseSQLServer = new System.Windows.Forms.Button();
            this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            this.cmbDatabase = new System.Windows.Forms.ComboBox();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.cmbDimensieKostenplaatsen = new System.Windows.Forms.ComboBox();
            this.lblDimensieKostenplaatsen = new System.Windows.Forms.Label();
            this.lblDimensieKostendragers = new System.Windows.Forms.Label();
            this.cmbDimensieKostendragers = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbSqlServerMSDynNav
            // 
            this.cmbSqlServerMSDynNav.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbSqlServerMSDynNav.FormattingEnabled = true;
            this.cmbSqlServerMSDynNav.Location = new System.Drawing.Point(228, 6);
            this.cmbSqlServerMSDynNav.Name = "cmbSqlServerMSDynNav";
            this.cmbSqlServerMSDynNav.Size = new System.Drawing.Size(383, 22);
            this.cmbSqlServerMSDynNav.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 6;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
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
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 62);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 3;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 2;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F);
            this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new System.Drawing.Point(636, 4);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 1;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new System.EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSQLServerVerplicht.Location = new System.Drawing.Point(614, 6);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 2;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSQLServer.Location = new System.Drawing.Point(12, 9);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
            this.lblSQLServer.TabIndex = 0;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // cmbDatabase
            // 
            this.cmbDatabase.Font = new System.Drawing.Font("Verdana", 9F);
            this.cmbDatabase.FormattingEnabled = true;
            this.cmbDatabase.Location = new System.Drawing.Point(228, 146);
            this.cmbDatabase.Name = "cmbDatabase";
            this.cmbDatabase.Size = new System.Drawing.Size(383, 22);
            this.cmbDatabase.TabIndex = 6;
            this.cmbDatabase.SelectedIndexChanged += new System.EventHandler(this.cmbDatabase_SelectedIndexChanged);
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDatabase.Location = new System.Drawing.Point(12, 149);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(68, 14);
            this.lblDatabase.TabIndex = 167;
            this.lblDatabase.Text = "Database";
            // 
            // cmbDimensieKostenplaatsen
            // 
            this.cmbDimensieKostenplaatsen.FormattingEnabled = true;
            this.cmbDimensieKostenplaatsen.Location = new System.Drawing.Point(228, 90);
            this.cmbDimensieKostenplaatsen.Name = "cmbDimensieKostenplaatsen";
            this.cmbDimensieKostenplaatsen.Size = new System.Drawing.Size(200, 22);
            this.cmbDimensieKostenplaatsen.TabIndex = 4;
            this.cmbDimensieKostenplaatsen.Tag = "True";
            // 
            // lblDimensieKostenplaatsen
            // 
            this.lblDimensieKostenplaatsen.AutoSize = true;
            this.lblDimensieKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDimensieKostenplaatsen.Location = new System.Drawing.Point(12, 93);
            this.lblDimensieKostenplaatsen.Name = "lblDimensieKostenplaatsen";
            this.lblDimensieKostenplaatsen.Size = new System.Drawing.Size(167, 14);
            this.lblDimensieKostenplaatsen.TabIndex = 169;
            this.lblDimensieKostenplaatsen.Text = "Dimensie Kostenplaatsen";
            // 
            // lblDimensieKostendragers
            // 
            this.lblDimensieKostendragers.AutoSize = true;
            this.lblDimensieKostendragers.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDimensieKostendragers.Location = new System.Drawing.Point(12, 121);
            this.lblDimensieKostendragers.Name = "lblDimensieKostendragers";
            this.lblDimensieKostendragers.Size = new System.Drawing.Size(161, 14);
            this.lblDimensieKostendragers.TabIndex = 171;
            this.lblDimensieKostendragers.Text = "Dimensie Kostendragers";
            // 
            // cmbDimensieKostendragers
            // 
            this.cmbDimensieKostendragers.FormattingEnabled = true;
            this.cmbDimensieKostendragers.Location = new System.Drawing.Point(228, 118);
            this.cmbDimensieKostendragers.Name = "cmbDimensieKostendragers";
            this.cmbDimensieKostendragers.Size = new System.Drawing.Size(200, 22);
            this.cmbDimensieKostendragers.TabIndex = 5;
            this.cmbDimensieKostendragers.Tag = "True";
            // 
            // FrmMS_Dyn_Nav_Kostendragers
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 173);
            this.Controls.Add(this.lblDimensieKostendragers);
            this.Controls.Add(this.cmbDimensieKostendragers);
            this.Controls.Add(this.lblDimensieKostenplaatsen);
            this.Controls.Add(this.cmbDimensieKostenplaatsen);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.cmbDatabase);
            this.Controls.Add(this.cmbSqlServerMSDynNav);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblSQLServer);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMS_Dyn_Nav_Kostendragers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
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
        private System.Windows.Forms.ComboBox cmbSqlServerMSDynNav;
        private System.Windows.Forms.ComboBox cmbDatabase;
        private System.Windows.Forms.Label lblDatabase;
        private System.Windows.Forms.ComboBox cmbDimensieKostenplaatsen;
        private System.Windows.Forms.Label lblDimensieKostenplaatsen;
        private System.Windows.Forms.Label lblDimensieKostendragers;
        private System.Windows.Forms.ComboBox cmbDimensieKostendragers;
    }
}
