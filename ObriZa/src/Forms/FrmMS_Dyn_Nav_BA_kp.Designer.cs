namespace ObriZa.Forms
{
    partial class FrmMS_Dyn_Nav_BA_kp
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
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.lblServerUrl = new System.Windows.Forms.Label();
            this.txtServerUrl = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDimensieKostendragers = new System.Windows.Forms.TextBox();
            this.txtDimensieKostenplaatsen = new System.Windows.Forms.TextBox();
            this.lblDimensieKostendragers = new System.Windows.Forms.Label();
            this.lblDimensieKostenplaatsen = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(431, 62);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 175;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 174;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 173;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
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
            // lblServerUrl
            // 
            this.lblServerUrl.AutoSize = true;
            this.lblServerUrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerUrl.Location = new System.Drawing.Point(12, 9);
            this.lblServerUrl.Name = "lblServerUrl";
            this.lblServerUrl.Size = new System.Drawing.Size(68, 14);
            this.lblServerUrl.TabIndex = 179;
            this.lblServerUrl.Text = "Server url";
            // 
            // txtServerUrl
            // 
            this.txtServerUrl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServerUrl.Location = new System.Drawing.Point(228, 6);
            this.txtServerUrl.Name = "txtServerUrl";
            this.txtServerUrl.Size = new System.Drawing.Size(385, 22);
            this.txtServerUrl.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(431, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 14);
            this.label1.TabIndex = 180;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(616, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 14);
            this.label2.TabIndex = 181;
            this.label2.Text = "*";
            // 
            // txtDimensieKostendragers
            // 
            this.txtDimensieKostendragers.Location = new System.Drawing.Point(228, 118);
            this.txtDimensieKostendragers.Name = "txtDimensieKostendragers";
            this.txtDimensieKostendragers.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostendragers.TabIndex = 4;
            // 
            // txtDimensieKostenplaatsen
            // 
            this.txtDimensieKostenplaatsen.Location = new System.Drawing.Point(228, 90);
            this.txtDimensieKostenplaatsen.Name = "txtDimensieKostenplaatsen";
            this.txtDimensieKostenplaatsen.Size = new System.Drawing.Size(200, 22);
            this.txtDimensieKostenplaatsen.TabIndex = 3;
            // 
            // lblDimensieKostendragers
            // 
            this.lblDimensieKostendragers.AutoSize = true;
            this.lblDimensieKostendragers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimensieKostendragers.Location = new System.Drawing.Point(12, 121);
            this.lblDimensieKostendragers.Name = "lblDimensieKostendragers";
            this.lblDimensieKostendragers.Size = new System.Drawing.Size(161, 14);
            this.lblDimensieKostendragers.TabIndex = 187;
            this.lblDimensieKostendragers.Text = "Dimensie Kostendragers";
            // 
            // lblDimensieKostenplaatsen
            // 
            this.lblDimensieKostenplaatsen.AutoSize = true;
            this.lblDimensieKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimensieKostenplaatsen.Location = new System.Drawing.Point(12, 93);
            this.lblDimensieKostenplaatsen.Name = "lblDimensieKostenplaatsen";
            this.lblDimensieKostenplaatsen.Size = new System.Drawing.Size(167, 14);
            this.lblDimensieKostenplaatsen.TabIndex = 186;
            this.lblDimensieKostenplaatsen.Text = "Dimensie Kostenplaatsen";
            // 
            // FrmMS_Dyn_Nav_BA_kp
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 148);
            this.Controls.Add(this.txtDimensieKostendragers);
            this.Controls.Add(this.txtDimensieKostenplaatsen);
            this.Controls.Add(this.lblDimensieKostendragers);
            this.Controls.Add(this.lblDimensieKostenplaatsen);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblServerUrl);
            this.Controls.Add(this.txtServerUrl);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmMS_Dyn_Nav_BA_kp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblServerUrl;
        private System.Windows.Forms.TextBox txtServerUrl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDimensieKostendragers;
        private System.Windows.Forms.TextBox txtDimensieKostenplaatsen;
        private System.Windows.Forms.Label lblDimensieKostendragers;
        private System.Windows.Forms.Label lblDimensieKostenplaatsen;
    }
}
