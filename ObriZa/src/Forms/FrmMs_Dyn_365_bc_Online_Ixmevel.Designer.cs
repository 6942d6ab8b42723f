namespace ObriZa.Forms
{
    partial class FrmMs_Dyn_365_bc_Online_Ixmevel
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
            this.lblchkGeforceerdInloggen = new System.Windows.Forms.Label();
            this.chkGeforceerdInloggen = new System.Windows.Forms.CheckBox();
            this.butUitloggen = new System.Windows.Forms.Button();
            this.butInloggen = new System.Windows.Forms.Button();
            this.txtAccessTokenExpire = new System.Windows.Forms.TextBox();
            this.txtAccessToken = new System.Windows.Forms.TextBox();
            this.txtRefreshToken = new System.Windows.Forms.TextBox();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.lblReknrResultaatVorigJaar = new System.Windows.Forms.Label();
            this.txtReknrResultaatVorigJaar = new System.Windows.Forms.TextBox();
            this.txtOmschrResultaatVorigJaar = new System.Windows.Forms.TextBox();
            this.lblOmschrResultaatVorigJaar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblchkGeforceerdInloggen
            // 
            this.lblchkGeforceerdInloggen.AutoSize = true;
            this.lblchkGeforceerdInloggen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblchkGeforceerdInloggen.Location = new System.Drawing.Point(12, 63);
            this.lblchkGeforceerdInloggen.Name = "lblchkGeforceerdInloggen";
            this.lblchkGeforceerdInloggen.Size = new System.Drawing.Size(134, 14);
            this.lblchkGeforceerdInloggen.TabIndex = 183;
            this.lblchkGeforceerdInloggen.Text = "Geforceerd inloggen";
            // 
            // chkGeforceerdInloggen
            // 
            this.chkGeforceerdInloggen.AutoSize = true;
            this.chkGeforceerdInloggen.Location = new System.Drawing.Point(228, 64);
            this.chkGeforceerdInloggen.Name = "chkGeforceerdInloggen";
            this.chkGeforceerdInloggen.Size = new System.Drawing.Size(15, 14);
            this.chkGeforceerdInloggen.TabIndex = 2;
            this.chkGeforceerdInloggen.UseVisualStyleBackColor = true;
            // 
            // butUitloggen
            // 
            this.butUitloggen.Location = new System.Drawing.Point(334, 6);
            this.butUitloggen.Name = "butUitloggen";
            this.butUitloggen.Size = new System.Drawing.Size(95, 50);
            this.butUitloggen.TabIndex = 1;
            this.butUitloggen.Text = "Uitloggen";
            this.butUitloggen.UseVisualStyleBackColor = true;
            this.butUitloggen.Click += new System.EventHandler(this.butUitloggen_Click);
            // 
            // butInloggen
            // 
            this.butInloggen.Location = new System.Drawing.Point(228, 6);
            this.butInloggen.Name = "butInloggen";
            this.butInloggen.Size = new System.Drawing.Size(95, 50);
            this.butInloggen.TabIndex = 0;
            this.butInloggen.Text = "Inloggen";
            this.butInloggen.UseVisualStyleBackColor = true;
            this.butInloggen.Click += new System.EventHandler(this.butInloggen_Click);
            // 
            // txtAccessTokenExpire
            // 
            this.txtAccessTokenExpire.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessTokenExpire.Location = new System.Drawing.Point(229, 334);
            this.txtAccessTokenExpire.Name = "txtAccessTokenExpire";
            this.txtAccessTokenExpire.Size = new System.Drawing.Size(160, 22);
            this.txtAccessTokenExpire.TabIndex = 4;
            this.txtAccessTokenExpire.UseSystemPasswordChar = true;
            this.txtAccessTokenExpire.Visible = false;
            this.txtAccessTokenExpire.TextChanged += new System.EventHandler(this.txtAccessTokenExpire_TextChanged);
            // 
            // txtAccessToken
            // 
            this.txtAccessToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessToken.Location = new System.Drawing.Point(229, 278);
            this.txtAccessToken.Name = "txtAccessToken";
            this.txtAccessToken.Size = new System.Drawing.Size(445, 22);
            this.txtAccessToken.TabIndex = 2;
            this.txtAccessToken.UseSystemPasswordChar = true;
            this.txtAccessToken.Visible = false;
            this.txtAccessToken.TextChanged += new System.EventHandler(this.txtAccessToken_TextChanged);
            // 
            // txtRefreshToken
            // 
            this.txtRefreshToken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefreshToken.Location = new System.Drawing.Point(229, 306);
            this.txtRefreshToken.Name = "txtRefreshToken";
            this.txtRefreshToken.Size = new System.Drawing.Size(445, 22);
            this.txtRefreshToken.TabIndex = 3;
            this.txtRefreshToken.UseSystemPasswordChar = true;
            this.txtRefreshToken.Visible = false;
            this.txtRefreshToken.TextChanged += new System.EventHandler(this.txtRefreshToken_TextChanged);
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(432, 249);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 176;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(432, 221);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(13, 249);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(13, 221);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(229, 246);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 1;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(229, 218);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 0;
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(443, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // lblReknrResultaatVorigJaar
            // 
            this.lblReknrResultaatVorigJaar.AutoSize = true;
            this.lblReknrResultaatVorigJaar.Location = new System.Drawing.Point(12, 91);
            this.lblReknrResultaatVorigJaar.Name = "lblReknrResultaatVorigJaar";
            this.lblReknrResultaatVorigJaar.Size = new System.Drawing.Size(172, 14);
            this.lblReknrResultaatVorigJaar.TabIndex = 184;
            this.lblReknrResultaatVorigJaar.Text = "Rek.nr resultaat vorig jaar";
            // 
            // txtReknrResultaatVorigJaar
            // 
            this.txtReknrResultaatVorigJaar.Location = new System.Drawing.Point(228, 88);
            this.txtReknrResultaatVorigJaar.Name = "txtReknrResultaatVorigJaar";
            this.txtReknrResultaatVorigJaar.Size = new System.Drawing.Size(95, 22);
            this.txtReknrResultaatVorigJaar.TabIndex = 3;
            // 
            // txtOmschrResultaatVorigJaar
            // 
            this.txtOmschrResultaatVorigJaar.Location = new System.Drawing.Point(228, 116);
            this.txtOmschrResultaatVorigJaar.Name = "txtOmschrResultaatVorigJaar";
            this.txtOmschrResultaatVorigJaar.Size = new System.Drawing.Size(274, 22);
            this.txtOmschrResultaatVorigJaar.TabIndex = 4;
            // 
            // lblOmschrResultaatVorigJaar
            // 
            this.lblOmschrResultaatVorigJaar.AutoSize = true;
            this.lblOmschrResultaatVorigJaar.Location = new System.Drawing.Point(12, 119);
            this.lblOmschrResultaatVorigJaar.Name = "lblOmschrResultaatVorigJaar";
            this.lblOmschrResultaatVorigJaar.Size = new System.Drawing.Size(212, 14);
            this.lblOmschrResultaatVorigJaar.TabIndex = 186;
            this.lblOmschrResultaatVorigJaar.Text = "Omschrijving resultaat vorig jaar";
            // 
            // FrmMs_Dyn_365_bc_Online_Ixmevel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 144);
            this.Controls.Add(this.txtOmschrResultaatVorigJaar);
            this.Controls.Add(this.lblOmschrResultaatVorigJaar);
            this.Controls.Add(this.txtReknrResultaatVorigJaar);
            this.Controls.Add(this.lblReknrResultaatVorigJaar);
            this.Controls.Add(this.lblchkGeforceerdInloggen);
            this.Controls.Add(this.chkGeforceerdInloggen);
            this.Controls.Add(this.butUitloggen);
            this.Controls.Add(this.butInloggen);
            this.Controls.Add(this.txtAccessTokenExpire);
            this.Controls.Add(this.txtAccessToken);
            this.Controls.Add(this.txtRefreshToken);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMs_Dyn_365_bc_Online_Ixmevel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
