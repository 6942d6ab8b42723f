namespace MelveNia
{
    partial class FrmActivatie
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActivatie));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtActivatiecode = new System.Windows.Forms.TextBox();
            this.txtProxyServer = new System.Windows.Forms.TextBox();
            this.txtPoort = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtUitleg = new System.Windows.Forms.TextBox();
            this.lblActivatiecode = new System.Windows.Forms.Label();
            this.pnlKnoppen = new System.Windows.Forms.Panel();
            this.lblActiveren = new System.Windows.Forms.Label();
            this.pctbActiveren = new System.Windows.Forms.PictureBox();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblProxyServer = new System.Windows.Forms.Label();
            this.lblPoort = new System.Windows.Forms.Label();
            this.cbGebruikProxy = new System.Windows.Forms.CheckBox();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.cbAndereGebruiker = new System.Windows.Forms.CheckBox();
            this.grpbProxy = new System.Windows.Forms.GroupBox();
            this.pnlKnoppen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbActiveren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            this.grpbProxy.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtActivatiecode
            // 
            this.txtActivatiecode.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtActivatiecode.Location = new System.Drawing.Point(162, 115);
            this.txtActivatiecode.Margin = new System.Windows.Forms.Padding(2);
            this.txtActivatiecode.Name = "txtActivatiecode";
            this.txtActivatiecode.Size = new System.Drawing.Size(333, 22);
            this.txtActivatiecode.TabIndex = 2;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtActivatiecode, validationRule1);
            // 
            // txtProxyServer
            // 
            this.txtProxyServer.CausesValidation = false;
            this.txtProxyServer.Enabled = false;
            this.txtProxyServer.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtProxyServer.Location = new System.Drawing.Point(151, 44);
            this.txtProxyServer.Margin = new System.Windows.Forms.Padding(2);
            this.txtProxyServer.Name = "txtProxyServer";
            this.txtProxyServer.Size = new System.Drawing.Size(177, 22);
            this.txtProxyServer.TabIndex = 17;
            this.validationProvider.SetValidationRule(this.txtProxyServer, validationRule2);
            // 
            // txtPoort
            // 
            this.txtPoort.CausesValidation = false;
            this.txtPoort.Enabled = false;
            this.txtPoort.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtPoort.Location = new System.Drawing.Point(401, 41);
            this.txtPoort.Margin = new System.Windows.Forms.Padding(2);
            this.txtPoort.Name = "txtPoort";
            this.txtPoort.Size = new System.Drawing.Size(57, 22);
            this.txtPoort.TabIndex = 19;
            validationRule3.DataType = Noogen.Validation.ValidationDataType.Integer;
            this.validationProvider.SetValidationRule(this.txtPoort, validationRule3);
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.CausesValidation = false;
            this.txtGebruikersnaam.Enabled = false;
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtGebruikersnaam.Location = new System.Drawing.Point(151, 118);
            this.txtGebruikersnaam.Margin = new System.Windows.Forms.Padding(2);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(177, 22);
            this.txtGebruikersnaam.TabIndex = 22;
            this.validationProvider.SetValidationRule(this.txtGebruikersnaam, validationRule4);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.CausesValidation = false;
            this.txtWachtwoord.Enabled = false;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtWachtwoord.Location = new System.Drawing.Point(151, 150);
            this.txtWachtwoord.Margin = new System.Windows.Forms.Padding(2);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(177, 22);
            this.txtWachtwoord.TabIndex = 24;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            this.validationProvider.SetValidationRule(this.txtWachtwoord, validationRule5);
            // 
            // txtUitleg
            // 
            this.txtUitleg.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtUitleg.Location = new System.Drawing.Point(11, 10);
            this.txtUitleg.Margin = new System.Windows.Forms.Padding(2);
            this.txtUitleg.Multiline = true;
            this.txtUitleg.Name = "txtUitleg";
            this.txtUitleg.ReadOnly = true;
            this.txtUitleg.Size = new System.Drawing.Size(484, 86);
            this.txtUitleg.TabIndex = 14;
            this.txtUitleg.Tag = "";
            // 
            // lblActivatiecode
            // 
            this.lblActivatiecode.AutoSize = true;
            this.lblActivatiecode.Location = new System.Drawing.Point(25, 115);
            this.lblActivatiecode.Name = "lblActivatiecode";
            this.lblActivatiecode.Size = new System.Drawing.Size(90, 14);
            this.lblActivatiecode.TabIndex = 15;
            this.lblActivatiecode.Text = "Activatiecode";
            // 
            // pnlKnoppen
            // 
            this.pnlKnoppen.BackColor = System.Drawing.Color.White;
            this.pnlKnoppen.Controls.Add(this.lblActiveren);
            this.pnlKnoppen.Controls.Add(this.pctbActiveren);
            this.pnlKnoppen.Controls.Add(this.lblAnnuleren);
            this.pnlKnoppen.Controls.Add(this.pctbAnnuleren);
            this.pnlKnoppen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKnoppen.Location = new System.Drawing.Point(0, 332);
            this.pnlKnoppen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlKnoppen.Name = "pnlKnoppen";
            this.pnlKnoppen.Size = new System.Drawing.Size(506, 54);
            this.pnlKnoppen.TabIndex = 54;
            // 
            // lblActiveren
            // 
            this.lblActiveren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblActiveren.AutoSize = true;
            this.lblActiveren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblActiveren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblActiveren.Location = new System.Drawing.Point(226, 20);
            this.lblActiveren.Name = "lblActiveren";
            this.lblActiveren.Size = new System.Drawing.Size(70, 14);
            this.lblActiveren.TabIndex = 66;
            this.lblActiveren.Text = "Activeren";
            // 
            // pctbActiveren
            // 
            this.pctbActiveren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbActiveren.Location = new System.Drawing.Point(194, 12);
            this.pctbActiveren.Name = "pctbActiveren";
            this.pctbActiveren.Size = new System.Drawing.Size(147, 30);
            this.pctbActiveren.TabIndex = 65;
            this.pctbActiveren.TabStop = false;
            this.pctbActiveren.Click += new System.EventHandler(this.Activeren_Click);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnnuleren.Location = new System.Drawing.Point(386, 20);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 64;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(348, 12);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(147, 30);
            this.pctbAnnuleren.TabIndex = 63;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.Annuleren_Click);
            // 
            // lblProxyServer
            // 
            this.lblProxyServer.AutoSize = true;
            this.lblProxyServer.Location = new System.Drawing.Point(6, 44);
            this.lblProxyServer.Name = "lblProxyServer";
            this.lblProxyServer.Size = new System.Drawing.Size(121, 14);
            this.lblProxyServer.TabIndex = 16;
            this.lblProxyServer.Text = "Servernaan/adres";
            // 
            // lblPoort
            // 
            this.lblPoort.AutoSize = true;
            this.lblPoort.Location = new System.Drawing.Point(355, 44);
            this.lblPoort.Name = "lblPoort";
            this.lblPoort.Size = new System.Drawing.Size(41, 14);
            this.lblPoort.TabIndex = 18;
            this.lblPoort.Text = "Poort";
            // 
            // cbGebruikProxy
            // 
            this.cbGebruikProxy.AutoSize = true;
            this.cbGebruikProxy.Location = new System.Drawing.Point(9, 21);
            this.cbGebruikProxy.Name = "cbGebruikProxy";
            this.cbGebruikProxy.Size = new System.Drawing.Size(168, 18);
            this.cbGebruikProxy.TabIndex = 20;
            this.cbGebruikProxy.Text = "Proxyserver gebruiken";
            this.cbGebruikProxy.UseVisualStyleBackColor = true;
            this.cbGebruikProxy.CheckedChanged += new System.EventHandler(this.cbGebruikProxy_CheckedChanged);
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Location = new System.Drawing.Point(6, 121);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 21;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Location = new System.Drawing.Point(6, 153);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 23;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // cbAndereGebruiker
            // 
            this.cbAndereGebruiker.AutoSize = true;
            this.cbAndereGebruiker.Enabled = false;
            this.cbAndereGebruiker.Location = new System.Drawing.Point(9, 90);
            this.cbAndereGebruiker.Name = "cbAndereGebruiker";
            this.cbAndereGebruiker.Size = new System.Drawing.Size(194, 18);
            this.cbAndereGebruiker.TabIndex = 25;
            this.cbAndereGebruiker.Text = "Aanmelden bij proxyserver";
            this.cbAndereGebruiker.UseVisualStyleBackColor = true;
            this.cbAndereGebruiker.CheckedChanged += new System.EventHandler(this.cbAndereGebruiker_CheckedChanged);
            // 
            // grpbProxy
            // 
            this.grpbProxy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbProxy.BackColor = System.Drawing.Color.White;
            this.grpbProxy.Controls.Add(this.cbAndereGebruiker);
            this.grpbProxy.Controls.Add(this.txtWachtwoord);
            this.grpbProxy.Controls.Add(this.lblWachtwoord);
            this.grpbProxy.Controls.Add(this.txtGebruikersnaam);
            this.grpbProxy.Controls.Add(this.lblGebruikersnaam);
            this.grpbProxy.Controls.Add(this.cbGebruikProxy);
            this.grpbProxy.Controls.Add(this.txtPoort);
            this.grpbProxy.Controls.Add(this.lblPoort);
            this.grpbProxy.Controls.Add(this.txtProxyServer);
            this.grpbProxy.Controls.Add(this.lblProxyServer);
            this.grpbProxy.Location = new System.Drawing.Point(11, 142);
            this.grpbProxy.Name = "grpbProxy";
            this.grpbProxy.Size = new System.Drawing.Size(484, 183);
            this.grpbProxy.TabIndex = 55;
            this.grpbProxy.TabStop = false;
            this.grpbProxy.Text = "Proxy";
            // 
            // FrmActivatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(506, 386);
            this.Controls.Add(this.grpbProxy);
            this.Controls.Add(this.pnlKnoppen);
            this.Controls.Add(this.lblActivatiecode);
            this.Controls.Add(this.txtActivatiecode);
            this.Controls.Add(this.txtUitleg);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(522, 425);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(522, 425);
            this.Name = "FrmActivatie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "  ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmActivatie_FormClosing);
            this.pnlKnoppen.ResumeLayout(false);
            this.pnlKnoppen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbActiveren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            this.grpbProxy.ResumeLayout(false);
            this.grpbProxy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox txtUitleg;
        private System.Windows.Forms.TextBox txtActivatiecode;
        private System.Windows.Forms.Label lblActivatiecode;
        private System.Windows.Forms.Panel pnlKnoppen;
        private System.Windows.Forms.Label lblActiveren;
        private System.Windows.Forms.PictureBox pctbActiveren;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblProxyServer;
        private System.Windows.Forms.TextBox txtProxyServer;
        private System.Windows.Forms.Label lblPoort;
        private System.Windows.Forms.TextBox txtPoort;
        private System.Windows.Forms.CheckBox cbGebruikProxy;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.CheckBox cbAndereGebruiker;
        private System.Windows.Forms.GroupBox grpbProxy;
    }
}
