namespace ObriZa.Forms
{
    partial class FrmXGram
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
            lblXGramDSN = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            cbXGramDSN = new System.Windows.Forms.ComboBox();
            lblWachtwoord = new System.Windows.Forms.Label();
            lblGebruikersnaam = new System.Windows.Forms.Label();
            pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            txtWachtwoord = new System.Windows.Forms.TextBox();
            txtGebruikersnaam = new System.Windows.Forms.TextBox();
            cbVoorloopnullen = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(pctbRefreshConnection)).BeginInit();
            SuspendLayout();
            // 
            // lblXGramDSN
            // 
            lblXGramDSN.AutoSize = true;
            lblXGramDSN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblXGramDSN.Location = new System.Drawing.Point(12, 9);
            lblXGramDSN.Name = "lblXGramDSN";
            lblXGramDSN.Size = new System.Drawing.Size(127, 14);
            lblXGramDSN.TabIndex = 0;
            lblXGramDSN.Text = "Xgram DSN (ODBC)";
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
            // cbXGramDSN
            // 
            cbXGramDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbXGramDSN.FormattingEnabled = true;
            cbXGramDSN.Location = new System.Drawing.Point(228, 6);
            cbXGramDSN.Name = "cbXGramDSN";
            cbXGramDSN.Size = new System.Drawing.Size(383, 22);
            cbXGramDSN.TabIndex = 0;
            cbXGramDSN.SelectedIndexChanged += cbUnasDSN_SelectedIndexChanged;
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
            pctbRefreshConnection.Location = new System.Drawing.Point(452, 34);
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
            // cbVoorloopnullen
            // 
            cbVoorloopnullen.Location = new System.Drawing.Point(228, 91);
            cbVoorloopnullen.Name = "cbVoorloopnullen";
            cbVoorloopnullen.Size = new System.Drawing.Size(92, 18);
            cbVoorloopnullen.TabIndex = 0;
            cbVoorloopnullen.Tag = "True";
            cbVoorloopnullen.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.Location = new System.Drawing.Point(12, 92);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(173, 14);
            label1.TabIndex = 175;
            label1.Text = "Voorloopnullen weghalen?";
            // 
            // FrmXGram
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.SystemColors.ControlLight;
            ClientSize = new System.Drawing.Size(700, 117);
            Controls.Add(label1);
            Controls.Add(cbVoorloopnullen);
            Controls.Add(lblWachtwoord);
            Controls.Add(lblGebruikersnaam);
            Controls.Add(pctbRefreshConnection);
            Controls.Add(txtWachtwoord);
            Controls.Add(txtGebruikersnaam);
            Controls.Add(cbXGramDSN);
            Controls.Add(label2);
            Controls.Add(lblXGramDSN);
            Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FrmXGram";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(pctbRefreshConnection)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblXGramDSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbXGramDSN;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.CheckBox cbVoorloopnullen;
        private System.Windows.Forms.Label label1;
    }
}
