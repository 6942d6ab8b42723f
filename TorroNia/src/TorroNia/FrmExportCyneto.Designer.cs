using System.Windows.Forms;

namespace TorroNia
{
    partial class FrmExportCyneto
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Gebruikte resources opruimen.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd; anders False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportCyneto));
            Noogen.Validation.ValidationRule validationRule47 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule48 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule19 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule21 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule23 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule25 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule30 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule35 = new Noogen.Validation.ValidationRule();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.txtSQLServer = new System.Windows.Forms.TextBox();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.cmbAktie = new System.Windows.Forms.ComboBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblSQLServer = new System.Windows.Forms.Label();
            this.lblDatabase = new System.Windows.Forms.Label();
            this.lblDatabaseVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.lblSQLServerVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblAktie = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 65);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 1;
            validationRule47.ErrorMessage = "%ControlName%";
            validationRule47.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule47);
            // 
            // cmbPeriode2
            // 
            this.cmbPeriode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(224, 93);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode2.TabIndex = 2;
            validationRule48.ErrorMessage = "%ControlName%";
            validationRule48.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule48);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 37);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 0;
            validationRule19.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule19);
            this.cmbKlantrelaties.SelectionChangeCommitted += new System.EventHandler(this.cmbKlantrelaties_SelectionChangeCommitted);
            // 
            // txtSQLServer
            // 
            this.txtSQLServer.Location = new System.Drawing.Point(224, 149);
            this.txtSQLServer.Name = "txtSQLServer";
            this.txtSQLServer.Size = new System.Drawing.Size(437, 22);
            this.txtSQLServer.TabIndex = 3;
            validationRule21.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtSQLServer, validationRule21);
            // 
            // txtDatabase
            // 
            this.txtDatabase.Location = new System.Drawing.Point(224, 177);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(437, 22);
            this.txtDatabase.TabIndex = 4;
            validationRule23.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtDatabase, validationRule23);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(224, 233);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.Size = new System.Drawing.Size(200, 22);
            this.txtWachtwoord.TabIndex = 6;
            this.txtWachtwoord.UseSystemPasswordChar = true;
            validationRule25.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtWachtwoord, validationRule25);
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(224, 205);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(200, 22);
            this.txtGebruikersnaam.TabIndex = 5;
            validationRule30.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtGebruikersnaam, validationRule30);
            // 
            // cmbAktie
            // 
            this.cmbAktie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAktie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAktie.FormattingEnabled = true;
            this.cmbAktie.Location = new System.Drawing.Point(224, 121);
            this.cmbAktie.Name = "cmbAktie";
            this.cmbAktie.Size = new System.Drawing.Size(200, 22);
            this.cmbAktie.TabIndex = 158;
            validationRule35.ErrorMessage = "%ControlName%";
            validationRule35.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbAktie, validationRule35);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 68);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(94, 14);
            this.lblPeriode1.TabIndex = 0;
            this.lblPeriode1.Text = "Periode vanaf";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 65);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 2;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(16, 96);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(80, 14);
            this.lblPeriode2.TabIndex = 3;
            this.lblPeriode2.Text = "Periode t/m";
            // 
            // lblPeriode2Verplicht
            // 
            this.lblPeriode2Verplicht.AutoSize = true;
            this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode2Verplicht.Location = new System.Drawing.Point(662, 93);
            this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
            this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode2Verplicht.TabIndex = 5;
            this.lblPeriode2Verplicht.Text = "*";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 37);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 124;
            this.lblKlantrelatie.Text = "Klantrelatie";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 37);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 126;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 308);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 127;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(19, 10);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 138;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.radioCheckChanged);
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(224, 10);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 139;
            this.rdbGeconsolideerd.TabStop = true;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbGeconsolideerd.CheckedChanged += new System.EventHandler(this.radioCheckChanged);
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 37);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 135;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblSQLServer
            // 
            this.lblSQLServer.AutoSize = true;
            this.lblSQLServer.Location = new System.Drawing.Point(16, 152);
            this.lblSQLServer.Name = "lblSQLServer";
            this.lblSQLServer.Size = new System.Drawing.Size(77, 14);
            this.lblSQLServer.TabIndex = 140;
            this.lblSQLServer.Text = "SQL Server";
            // 
            // lblDatabase
            // 
            this.lblDatabase.AutoSize = true;
            this.lblDatabase.Location = new System.Drawing.Point(16, 180);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(68, 14);
            this.lblDatabase.TabIndex = 142;
            this.lblDatabase.Text = "Database";
            // 
            // lblDatabaseVerplicht
            // 
            this.lblDatabaseVerplicht.AutoSize = true;
            this.lblDatabaseVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDatabaseVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblDatabaseVerplicht.Location = new System.Drawing.Point(662, 177);
            this.lblDatabaseVerplicht.Name = "lblDatabaseVerplicht";
            this.lblDatabaseVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblDatabaseVerplicht.TabIndex = 148;
            this.lblDatabaseVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(16, 236);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 154;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(16, 208);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 152;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // lblSQLServerVerplicht
            // 
            this.lblSQLServerVerplicht.AutoSize = true;
            this.lblSQLServerVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLServerVerplicht.Location = new System.Drawing.Point(662, 152);
            this.lblSQLServerVerplicht.Name = "lblSQLServerVerplicht";
            this.lblSQLServerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblSQLServerVerplicht.TabIndex = 151;
            this.lblSQLServerVerplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(425, 205);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 156;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(425, 233);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 157;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblAktie
            // 
            this.lblAktie.AutoSize = true;
            this.lblAktie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAktie.Location = new System.Drawing.Point(16, 124);
            this.lblAktie.Name = "lblAktie";
            this.lblAktie.Size = new System.Drawing.Size(38, 14);
            this.lblAktie.TabIndex = 159;
            this.lblAktie.Text = "Aktie";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(425, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 14);
            this.label2.TabIndex = 160;
            this.label2.Text = "*";
            // 
            // FrmExportCyneto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(705, 331);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbAktie);
            this.Controls.Add(this.lblAktie);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.lblSQLServerVerplicht);
            this.Controls.Add(this.lblDatabaseVerplicht);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtSQLServer);
            this.Controls.Add(this.lblSQLServer);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.lblPeriode2Verplicht);
            this.Controls.Add(this.cmbPeriode2);
            this.Controls.Add(this.lblPeriode2);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmExportCyneto";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "portal.example";
            this.Shown += new System.EventHandler(this.FrmExportCyneto_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private FolderBrowserDialog folderBrowserDialog;
        internal Noogen.Validation.ValidationProvider validationProvider;
        ///<summary>
        /// Geeft de waarde van de cmbPeriode1.
        /// </summary>
        private ComboBox cmbPeriode1;
        ///<summary>
        /// Geeft de waarde van de cmbPeriode2.
        /// </summary>
        private ComboBox cmbPeriode2;
        ///<summary>
        /// Geeft de waarde van de lblPeriode1.
        /// </summary>
        private Label lblPeriode1;
        ///<summary>
        /// Geeft de waarde van de lblPeriode1Verplicht.
        /// </summary>
        private Label lblPeriode1Verplicht;
        ///<summary>
        /// Geeft de waarde van de lblPeriode2.
        /// </summary>
        private Label lblPeriode2;
        ///<summary>
        /// Geeft de waarde van de lblPeriode2Verplicht.
        /// </summary>
        private Label lblPeriode2Verplicht;
        ///<summary>
        /// Geeft de waarde van de lblKlantrelatie.
        /// </summary>
        private Label lblKlantrelatie;
        ///<summary>
        /// Geeft de waarde van de cmbKlantrelatie.
        /// </summary>
        private ComboBox cmbKlantrelaties;
        ///<summary>
        /// Geeft de waarde van de lblKlantrelatieVerplicht.
        /// </summary>
        private Label lblKlantrelatieVerplicht;
        ///<summary>
        /// Geeft de waarde van de lblVerplichtVeld.
        /// </summary>
        private Label lblVerplichtVeld;
        ///<summary>
        /// Geeft de waarde van de rdbEnkelvoudig.
        /// </summary>
        private RadioButton rdbEnkelvoudig;
        ///<summary>
        /// Geeft de waarde van de rdbGeconsolideerd.
        /// </summary>
        private RadioButton rdbGeconsolideerd;
        ///<summary>
        /// Geeft de waarde van de lblConsolidatie.
        /// </summary>
        private Label lblConsolidatie;
        ///<summary>
        /// Geeft de waarde van de lblSQLServer.
        /// </summary>
        private Label lblSQLServer;
        ///<summary>
        /// Geeft de waarde van de txtSQLServer.
        /// </summary>
        private TextBox txtSQLServer;
        ///<summary>
        /// Geeft de waarde van de txtDatabase.
        /// </summary>
        private TextBox txtDatabase;
        ///<summary>
        /// Geeft de waarde van de lblDatabase.
        /// </summary>
        private Label lblDatabase;
        ///<summary>
        /// Geeft de waarde van de lblDatabaseVerplicht.
        /// </summary>
        private Label lblDatabaseVerplicht;
        ///<summary>
        /// Geeft de waarde van de lblWachtwoord.
        /// </summary>
        private Label lblWachtwoord;
        ///<summary>
        /// Geeft de waarde van de lblGebruikersnaam.
        /// </summary>
        private Label lblGebruikersnaam;
        ///<summary>
        /// Geeft de waarde van de txtWachtwoord.
        /// </summary>
        private TextBox txtWachtwoord;
        ///<summary>
        /// Geeft de waarde van de txtGebruikersnaam.
        /// </summary>
        private TextBox txtGebruikersnaam;
        ///<summary>
        /// Geeft de waarde van de lblSQLServerVerplicht.
        /// </summary>
        private Label lblSQLServerVerplicht;
        ///<summary>
        /// Geeft de waarde van de lblGebruikersnaamVerplicht.
        /// </summary>
        private Label lblGebruikersnaamVerplicht;
        ///<summary>
        /// Geeft de waarde van de lblWachtwoordVerplicht.
        /// </summary>
        private Label lblWachtwoordVerplicht;
        ///<summary>
        /// Geeft de waarde van de cmbAktie.
        /// </summary>
        private ComboBox cmbAktie;
        ///<summary>
        /// Geeft de waarde van de lblAktie.
        /// </summary>
        private Label lblAktie;
        private Label label2;
    }
}
