namespace ObriZa.Forms
{
    partial class FrmUnit4Financials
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
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.cmbODBCSources = new System.Windows.Forms.ComboBox();
            this.lblODBCSources = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblValuta = new System.Windows.Forms.Label();
            this.txtValuta = new System.Windows.Forms.TextBox();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVestiging = new System.Windows.Forms.Label();
            this.chkVestiging = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(431, 34);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 171;
            this.lblGebruikersnaamVerplicht.Text = "*";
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
            // cmbODBCSources
            // 
            this.cmbODBCSources.FormattingEnabled = true;
            this.cmbODBCSources.Location = new System.Drawing.Point(228, 6);
            this.cmbODBCSources.Name = "cmbODBCSources";
            this.cmbODBCSources.Size = new System.Drawing.Size(283, 22);
            this.cmbODBCSources.TabIndex = 0;
            this.cmbODBCSources.SelectedIndexChanged += new System.EventHandler(this.cmbODBCSources_SelectedIndexChanged);
            // 
            // lblODBCSources
            // 
            this.lblODBCSources.AutoSize = true;
            this.lblODBCSources.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblODBCSources.Location = new System.Drawing.Point(12, 9);
            this.lblODBCSources.Name = "lblODBCSources";
            this.lblODBCSources.Size = new System.Drawing.Size(71, 14);
            this.lblODBCSources.TabIndex = 174;
            this.lblODBCSources.Text = "ODBC Dsn";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(512, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 14);
            this.label1.TabIndex = 175;
            this.label1.Text = "*";
            // 
            // lblValuta
            // 
            this.lblValuta.AutoSize = true;
            this.lblValuta.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValuta.Location = new System.Drawing.Point(12, 93);
            this.lblValuta.Name = "lblValuta";
            this.lblValuta.Size = new System.Drawing.Size(46, 14);
            this.lblValuta.TabIndex = 177;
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
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(431, 62);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 172;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(431, 90);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 14);
            this.label2.TabIndex = 178;
            this.label2.Text = "*";
            // 
            // lblVestiging
            // 
            this.lblVestiging.AutoSize = true;
            this.lblVestiging.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVestiging.Location = new System.Drawing.Point(12, 121);
            this.lblVestiging.Name = "lblVestiging";
            this.lblVestiging.Size = new System.Drawing.Size(80, 14);
            this.lblVestiging.TabIndex = 179;
            this.lblVestiging.Text = "Vestigingen";
            // 
            // chkVestiging
            // 
            this.chkVestiging.AutoSize = true;
            this.chkVestiging.Location = new System.Drawing.Point(228, 122);
            this.chkVestiging.Name = "chkVestiging";
            this.chkVestiging.Size = new System.Drawing.Size(15, 14);
            this.chkVestiging.TabIndex = 4;
            this.chkVestiging.UseVisualStyleBackColor = true;
            // 
            // FrmUnit4Financials
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 144);
            this.Controls.Add(this.chkVestiging);
            this.Controls.Add(this.lblVestiging);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblValuta);
            this.Controls.Add(this.txtValuta);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblODBCSources);
            this.Controls.Add(this.cmbODBCSources);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmUnit4Financials";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.ComboBox cmbODBCSources;
        private System.Windows.Forms.Label lblODBCSources;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblValuta;
        private System.Windows.Forms.TextBox txtValuta;
        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblVestiging;
        private System.Windows.Forms.CheckBox chkVestiging;
    }
}
