namespace ObriZa.Forms
{
    partial class FrmFIS2000
    {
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
            lblFIS2000DSN = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cbFIS2000DSN = new System.Windows.Forms.ComboBox();
            lblWachtwoord = new System.Windows.Forms.Label();
            lblGebruikersnaam = new System.Windows.Forms.Label();
            pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            txtWachtwoord = new System.Windows.Forms.TextBox();
            txtGebruikersnaam = new System.Windows.Forms.TextBox();
            lblBibliotheek = new System.Windows.Forms.Label();
            txtBibliotheek = new System.Windows.Forms.TextBox();
            lblBedrijfscodeRekeningschema = new System.Windows.Forms.Label();
            txtBedrijfscodeRekeningschema = new System.Windows.Forms.TextBox();
            lblJaarRekeningschema = new System.Windows.Forms.Label();
            txtJaarRekeningschema = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pctbRefreshConnection)).BeginInit();
            SuspendLayout();
            // 
            // lblFIS2000DSN
            // 
            lblFIS2000DSN.AutoSize = true;
            lblFIS2000DSN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblFIS2000DSN.Location = new System.Drawing.Point(12, 9);
            lblFIS2000DSN.Name = "lblFIS2000DSN";
            lblFIS2000DSN.Size = new System.Drawing.Size(139, 14);
            lblFIS2000DSN.TabIndex = 0;
            lblFIS2000DSN.Text = "FIS2000 DSN (ODBC)";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(614, 6);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(15, 14);
            label2.TabIndex = 168;
            label2.Text = "*";
            // 
            // cbFIS2000DSN
            // 
            cbFIS2000DSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFIS2000DSN.FormattingEnabled = true;
            cbFIS2000DSN.Location = new System.Drawing.Point(228, 6);
            cbFIS2000DSN.Name = "cbFIS2000DSN";
            cbFIS2000DSN.Size = new System.Drawing.Size(383, 22);
            cbFIS2000DSN.TabIndex = 0;
            // 
            // lblWachtwoord
            // 
            lblWachtwoord.AutoSize = true;
            lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblWachtwoord.Location = new System.Drawing.Point(12, 65);
            lblWachtwoord.Name = "lblWachtwoord";
            lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            lblWachtwoord.TabIndex = 172;
            lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            lblGebruikersnaam.AutoSize = true;
            lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblGebruikersnaam.Location = new System.Drawing.Point(12, 37);
            lblGebruikersnaam.Name = "lblGebruikersnaam";
            lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            lblGebruikersnaam.TabIndex = 170;
            lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // pctbRefreshConnection
            // 
            pctbRefreshConnection.Location = new System.Drawing.Point(450, 34);
            pctbRefreshConnection.Name = "pctbRefreshConnection";
            pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            pctbRefreshConnection.TabIndex = 174;
            pctbRefreshConnection.TabStop = false;
            pctbRefreshConnection.Click += pctbRefreshConnection_Click;
            // 
            // txtWachtwoord
            // 
            txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtWachtwoord.Location = new System.Drawing.Point(228, 62);
            txtWachtwoord.Name = "txtWachtwoord";
            txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            txtWachtwoord.TabIndex = 2;
            txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtGebruikersnaam.Location = new System.Drawing.Point(228, 34);
            txtGebruikersnaam.Name = "txtGebruikersnaam";
            txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            txtGebruikersnaam.TabIndex = 1;
            // 
            // lblBibliotheek
            // 
            lblBibliotheek.AutoSize = true;
            lblBibliotheek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBibliotheek.Location = new System.Drawing.Point(12, 93);
            lblBibliotheek.Name = "lblBibliotheek";
            lblBibliotheek.Size = new System.Drawing.Size(76, 14);
            lblBibliotheek.TabIndex = 176;
            lblBibliotheek.Text = "Bibliotheek";
            // 
            // txtBibliotheek
            // 
            txtBibliotheek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBibliotheek.Location = new System.Drawing.Point(228, 90);
            txtBibliotheek.Name = "txtBibliotheek";
            txtBibliotheek.Size = new System.Drawing.Size(200, 22);
            txtBibliotheek.TabIndex = 2;
            // 
            // lblBedrijfscodeRekeningschema
            // 
            lblBedrijfscodeRekeningschema.AutoSize = true;
            lblBedrijfscodeRekeningschema.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblBedrijfscodeRekeningschema.Location = new System.Drawing.Point(12, 121);
            lblBedrijfscodeRekeningschema.Name = "lblBedrijfscodeRekeningschema";
            lblBedrijfscodeRekeningschema.Size = new System.Drawing.Size(187, 14);
            lblBedrijfscodeRekeningschema.TabIndex = 178;
            lblBedrijfscodeRekeningschema.Text = "Bedrijfcode Rekeningschema";
            // 
            // txtBedrijfscodeRekeningschema
            // 
            txtBedrijfscodeRekeningschema.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtBedrijfscodeRekeningschema.Location = new System.Drawing.Point(228, 118);
            txtBedrijfscodeRekeningschema.Name = "txtBedrijfscodeRekeningschema";
            txtBedrijfscodeRekeningschema.Size = new System.Drawing.Size(61, 22);
            txtBedrijfscodeRekeningschema.TabIndex = 3;
            // 
            // lblJaarRekeningschema
            // 
            lblJaarRekeningschema.AutoSize = true;
            lblJaarRekeningschema.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblJaarRekeningschema.Location = new System.Drawing.Point(12, 149);
            lblJaarRekeningschema.Name = "lblJaarRekeningschema";
            lblJaarRekeningschema.Size = new System.Drawing.Size(143, 14);
            lblJaarRekeningschema.TabIndex = 180;
            lblJaarRekeningschema.Text = "Jaar Rekeningschema";
            // 
            // txtJaarRekeningschema
            // 
            txtJaarRekeningschema.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtJaarRekeningschema.Location = new System.Drawing.Point(228, 146);
            txtJaarRekeningschema.Name = "txtJaarRekeningschema";
            txtJaarRekeningschema.Size = new System.Drawing.Size(61, 22);
            txtJaarRekeningschema.TabIndex = 4;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(300, 121);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(326, 14);
            label1.TabIndex = 181;
            label1.Text = "* Indien leeg wordt het in te lezen bedrijf gebruikt";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(300, 149);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(311, 14);
            label5.TabIndex = 182;
            label5.Text = "* Indien leeg wordt het in te lezen jaar gebruikt";
            // 
            // FrmFIS2000
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.ControlLight;
            ClientSize = new System.Drawing.Size(736, 174);
            Controls.Add(label5);
            Controls.Add(label1);
            Controls.Add(lblJaarRekeningschema);
            Controls.Add(txtJaarRekeningschema);
            Controls.Add(lblBedrijfscodeRekeningschema);
            Controls.Add(txtBedrijfscodeRekeningschema);
            Controls.Add(lblBibliotheek);
            Controls.Add(txtBibliotheek);
            Controls.Add(lblWachtwoord);
            Controls.Add(lblGebruikersnaam);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(txtWachtwoord);
            Controls.Add(txtGebruikersnaam);
            Controls.Add(cbFIS2000DSN);
            Controls.Add(label2);
            Controls.Add(lblFIS2000DSN);
            Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FrmFIS2000";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(pctbRefreshConnection)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblFIS2000DSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbFIS2000DSN;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.Label lblBibliotheek;
        private System.Windows.Forms.TextBox txtBibliotheek;
        private System.Windows.Forms.Label lblBedrijfscodeRekeningschema;
        private System.Windows.Forms.TextBox txtBedrijfscodeRekeningschema;
        private System.Windows.Forms.Label lblJaarRekeningschema;
        private System.Windows.Forms.TextBox txtJaarRekeningschema;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
    }
}
