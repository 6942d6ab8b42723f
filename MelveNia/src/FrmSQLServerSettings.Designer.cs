namespace MelveNia {
    using System.Windows.Forms;
    using Noogen.Validation;

    partial class FrmSQLServerSettings {

        private System.ComponentModel.IContainer components = null;
        private Label lblOpslaan;
        private Label lblTimeoutCommando;
        private TextBox txtTimeoutCommando;
        private ValidationRule valSQLServer;
        private ValidationRule valDatabase;
        private ValidationRule valTimeoutVerbinding;
        private ValidationRule valTimeoutCommando;
        private Label lblTimeoutVerbinding;
        private TextBox txtTimeoutVerbinding;
        private Label lblConnectionString;
        private TextBox txtConnectionString;
        private Label lblConversieXMLnaarSQL;
        private Label lblDatabase;
        private PictureBox pctbConversieXMLnaarSQL;
        private Label lblControleerVerbinding;
        private TextBox txtDatabase;
        private PictureBox pctbControleerVerbinding;
        private CheckBox chkLanlerixSQL;
        private Label lblLanlerixSQL;
        private ComboBox cmbSQLServer;
        private Label lblWachtwoord;
        private Label lblGebruikersnaam;
        private TextBox txtWachtwoord;
        private TextBox txtGebruikersnaam;
        private Button btnBrowseSQLServer;
        private Label lblSQLServerVerplicht;
        private Label lblSQLServer;
        private PictureBox pctbOpslaan;
        private ValidationProvider validationProvider;
        private CheckBox chkResultaatValutaPerPeriode;
        private Label lblResultaatValutaPerPeriode;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSQLServerSettings));
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.lblTimeoutCommando = new System.Windows.Forms.Label();
            this.txtTimeoutCommando = new System.Windows.Forms.TextBox();
            this.lblTimeoutVerbinding = new System.Windows.Forms.Label();
            this.txtTimeoutVerbinding = new System.Windows.Forms.TextBox();
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.lblConversieXMLnaarSQL = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.pctbConversieXMLnaarSQL = new System.Windows.Forms.PictureBox();
            this.lblControleerVerbinding = new System.Windows.Forms.Label();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.pctbControleerVerbinding = new System.Windows.Forms.PictureBox();
            this.chkLanlerixSQL = new System.Windows.Forms.CheckBox();
            this.lblLanlerixSQL = new System.Windows.Forms.Label();
            this.cmbSQLServer = new System.Windows.Forms.ComboBox();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.btnBrowseSQLServer = new System.Windows.Forms.Button();
            this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.chkResultaatValutaPerPeriode = new System.Windows.Forms.CheckBox();
            this.lblResultaatValutaPerPeriode = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbConversieXMLnaarSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbControleerVerbinding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(584, 324);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 220;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // lblTimeoutCommando
            // 
            this.lblTimeoutCommando.AutoSize = true;
            this.lblTimeoutCommando.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeoutCommando.Location = new System.Drawing.Point(12, 177);
            this.lblTimeoutCommando.Name = "lblTimeoutCommando";
            this.lblTimeoutCommando.Size = new System.Drawing.Size(134, 14);
            this.lblTimeoutCommando.TabIndex = 219;
            this.lblTimeoutCommando.Text = "Time-out commando";
            // 
            // txtTimeoutCommando
            // 
            this.txtTimeoutCommando.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeoutCommando.Location = new System.Drawing.Point(239, 174);
            this.txtTimeoutCommando.Name = "txtTimeoutCommando";
            this.txtTimeoutCommando.Size = new System.Drawing.Size(200, 22);
            this.txtTimeoutCommando.TabIndex = 6;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtTimeoutCommando, validationRule2);
            // 
            // lblTimeoutVerbinding
            // 
            this.lblTimeoutVerbinding.AutoSize = true;
            this.lblTimeoutVerbinding.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeoutVerbinding.Location = new System.Drawing.Point(12, 149);
            this.lblTimeoutVerbinding.Name = "lblTimeoutVerbinding";
            this.lblTimeoutVerbinding.Size = new System.Drawing.Size(132, 14);
            this.lblTimeoutVerbinding.TabIndex = 218;
            this.lblTimeoutVerbinding.Text = "Time-out verbinding";
            // 
            // txtTimeoutVerbinding
            // 
            this.txtTimeoutVerbinding.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTimeoutVerbinding.Location = new System.Drawing.Point(239, 146);
            this.txtTimeoutVerbinding.Name = "txtTimeoutVerbinding";
            this.txtTimeoutVerbinding.Size = new System.Drawing.Size(200, 22);
            this.txtTimeoutVerbinding.TabIndex = 5;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtTimeoutVerbinding, validationRule3);
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConnectionString.Location = new System.Drawing.Point(12, 205);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(118, 14);
            this.lblConnectionString.TabIndex = 217;
            this.lblConnectionString.Text = "Connection string";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtConnectionString.Location = new System.Drawing.Point(239, 202);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(440, 22);
            this.txtConnectionString.TabIndex = 7;
            // 
            // lblConversieXMLnaarSQL
            // 
            this.lblConversieXMLnaarSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblConversieXMLnaarSQL.AutoSize = true;
            this.lblConversieXMLnaarSQL.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConversieXMLnaarSQL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConversieXMLnaarSQL.Location = new System.Drawing.Point(197, 324);
            this.lblConversieXMLnaarSQL.Name = "lblConversieXMLnaarSQL";
            this.lblConversieXMLnaarSQL.Size = new System.Drawing.Size(89, 14);
            this.lblConversieXMLnaarSQL.TabIndex = 215;
            this.lblConversieXMLnaarSQL.Text = "Converteren";
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabase.Location = new System.Drawing.Point(12, 65);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(68, 14);
            this.lblDatabase.TabIndex = 214;
            this.lblDatabase.Text = "Database";
            // 
            // pctbConversieXMLnaarSQL
            // 
            this.pctbConversieXMLnaarSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbConversieXMLnaarSQL.Location = new System.Drawing.Point(168, 316);
            this.pctbConversieXMLnaarSQL.Name = "pctbConversieXMLnaarSQL";
            this.pctbConversieXMLnaarSQL.Size = new System.Drawing.Size(147, 30);
            this.pctbConversieXMLnaarSQL.TabIndex = 216;
            this.pctbConversieXMLnaarSQL.TabStop = false;
            this.pctbConversieXMLnaarSQL.Click += new System.EventHandler(this.pctbConversieXMLnaarSQL_Click);
            // 
            // lblControleerVerbinding
            // 
            this.lblControleerVerbinding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblControleerVerbinding.AutoSize = true;
            this.lblControleerVerbinding.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControleerVerbinding.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblControleerVerbinding.Location = new System.Drawing.Point(23, 324);
            this.lblControleerVerbinding.Name = "lblControleerVerbinding";
            this.lblControleerVerbinding.Size = new System.Drawing.Size(123, 14);
            this.lblControleerVerbinding.TabIndex = 212;
            this.lblControleerVerbinding.Text = "Verbinding testen";
            // 
            // txtDatabase
            // 
            this.txtDatabase.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDatabase.Location = new System.Drawing.Point(239, 62);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(200, 22);
            this.txtDatabase.TabIndex = 2;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtDatabase, validationRule1);
            // 
            // pctbControleerVerbinding
            // 
            this.pctbControleerVerbinding.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbControleerVerbinding.Location = new System.Drawing.Point(15, 316);
            this.pctbControleerVerbinding.Name = "pctbControleerVerbinding";
            this.pctbControleerVerbinding.Size = new System.Drawing.Size(147, 30);
            this.pctbControleerVerbinding.TabIndex = 213;
            this.pctbControleerVerbinding.TabStop = false;
            this.pctbControleerVerbinding.Click += new System.EventHandler(this.pctbControleerVerbinding_Click);
            // 
            // chkLanlerixSQL
            // 
            this.chkLanlerixSQL.AutoSize = true;
            this.chkLanlerixSQL.Location = new System.Drawing.Point(239, 10);
            this.chkLanlerixSQL.Name = "chkLanlerixSQL";
            this.chkLanlerixSQL.Size = new System.Drawing.Size(15, 14);
            this.chkLanlerixSQL.TabIndex = 0;
            this.chkLanlerixSQL.UseVisualStyleBackColor = true;
            this.chkLanlerixSQL.CheckedChanged += new System.EventHandler(this.chkLanlerixSQL_CheckedChanged);
            // 
            // lblLanlerixSQL
            // 
            this.lblLanlerixSQL.AutoSize = true;
            this.lblLanlerixSQL.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanlerixSQL.Location = new System.Drawing.Point(12, 9);
            this.lblLanlerixSQL.Name = "lblLanlerixSQL";
            this.lblLanlerixSQL.Size = new System.Drawing.Size(144, 14);
            this.lblLanlerixSQL.TabIndex = 210;
            this.lblLanlerixSQL.Text = "SQL Server gebruiken";
            // 
            // cmbSQLServer
            // 
            this.cmbSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSQLServer.FormattingEnabled = true;
            this.cmbSQLServer.Location = new System.Drawing.Point(239, 34);
            this.cmbSQLServer.Name = "cmbSQLServer";
            this.cmbSQLServer.Size = new System.Drawing.Size(370, 22);
            this.cmbSQLServer.TabIndex = 1;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbSQLServer, validationRule4);
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(12, 121);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 211;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(12, 93);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 209;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(239, 118);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 4;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(239, 90);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 3;
            // 
            // btnBrowseSQLServer
            // 
            this.btnBrowseSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBrowseSQLServer.Image = ((System.Drawing.Image)(resources.GetObject("btnBrowseSQLServer.Image")));
            this.btnBrowseSQLServer.Location = new System.Drawing.Point(636, 31);
            this.btnBrowseSQLServer.Name = "btnBrowseSQLServer";
            this.btnBrowseSQLServer.Size = new System.Drawing.Size(42, 25);
            this.btnBrowseSQLServer.TabIndex = 200;
            this.btnBrowseSQLServer.Tag = "File";
            this.btnBrowseSQLServer.UseVisualStyleBackColor = true;
            this.btnBrowseSQLServer.Click += new System.EventHandler(this.btnBrowseSQLServer_Click);
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServerVerplicht.Location = new System.Drawing.Point(615, 31);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 208;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServer.Location = new System.Drawing.Point(12, 37);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
            this.lblSQLServer.TabIndex = 207;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(555, 316);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 221;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // chkResultaatValutaPerPeriode
            // 
            this.chkResultaatValutaPerPeriode.AutoSize = true;
            this.chkResultaatValutaPerPeriode.Location = new System.Drawing.Point(241, 234);
            this.chkResultaatValutaPerPeriode.Name = "chkResultaatValutaPerPeriode";
            this.chkResultaatValutaPerPeriode.Size = new System.Drawing.Size(15, 14);
            this.chkResultaatValutaPerPeriode.TabIndex = 8;
            this.chkResultaatValutaPerPeriode.UseVisualStyleBackColor = true;
            this.chkResultaatValutaPerPeriode.CheckedChanged += new System.EventHandler(this.chkResultaatValutaPerPeriode_CheckedChanged);
            // 
            // lblResultaatValutaPerPeriode
            // 
            this.lblResultaatValutaPerPeriode.AutoSize = true;
            this.lblResultaatValutaPerPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultaatValutaPerPeriode.Location = new System.Drawing.Point(12, 233);
            this.lblResultaatValutaPerPeriode.Name = "lblResultaatValutaPerPeriode";
            this.lblResultaatValutaPerPeriode.Size = new System.Drawing.Size(223, 14);
            this.lblResultaatValutaPerPeriode.TabIndex = 223;
            this.lblResultaatValutaPerPeriode.Text = "Consolidatie resultaat per periode";
            // 
            // FrmSQLServerSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(714, 358);
            this.Controls.Add(this.chkResultaatValutaPerPeriode);
            this.Controls.Add(this.lblResultaatValutaPerPeriode);
            this.Controls.Add(this.lblOpslaan);
            this.Controls.Add(this.pctbOpslaan);
            this.Controls.Add(this.lblTimeoutCommando);
            this.Controls.Add(this.txtTimeoutCommando);
            this.Controls.Add(this.lblTimeoutVerbinding);
            this.Controls.Add(this.txtTimeoutVerbinding);
            this.Controls.Add(this.lblConnectionString);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblConversieXMLnaarSQL);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.pctbConversieXMLnaarSQL);
            this.Controls.Add(this.lblControleerVerbinding);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.pctbControleerVerbinding);
            this.Controls.Add(this.chkLanlerixSQL);
            this.Controls.Add(this.lblLanlerixSQL);
            this.Controls.Add(this.cmbSQLServer);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.btnBrowseSQLServer);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblSQLServer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(700, 300);
            this.Name = "FrmSQLServerSettings";
            this.Text = "SQLServerSettings";
            ((System.ComponentModel.ISupportInitialize)(this.pctbConversieXMLnaarSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbControleerVerbinding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
