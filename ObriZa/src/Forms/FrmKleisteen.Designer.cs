namespace ObriZa.Forms
{
    partial class FrmKleisteen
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
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(431, 34);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 172;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(431, 6);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 171;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 37);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 170;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 9);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 169;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(452, 6);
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
            this.txtWachtwoord.Location = new System.Drawing.Point(228, 34);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 164;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(228, 6);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 163;
            // 
            // FrmKleisteen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 72);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmKleisteen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
    }
}
