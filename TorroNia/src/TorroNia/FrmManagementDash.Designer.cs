namespace TorroNia
{
    partial class FrmManagementDash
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmManagementDash));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsernameVerplicht = new System.Windows.Forms.Label();
            this.lblPasswordVerplicht = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butPortal = new System.Windows.Forms.Button();
            this.cbRememberPassword = new System.Windows.Forms.CheckBox();
            this.cbRememberUsername = new System.Windows.Forms.CheckBox();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblBudgetScenarioVerplicht = new System.Windows.Forms.Label();
            this.cmbBudgetScenario = new System.Windows.Forms.ComboBox();
            this.lblBudgetScenario = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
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
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 90);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 1;
            validationRule1.ErrorMessage = "%ControlName%";
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
            // 
            // cmbPeriode2
            // 
            this.cmbPeriode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(224, 62);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode2.TabIndex = 4;
            validationRule2.ErrorMessage = "%ControlName%";
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule2);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 34);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 125;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule3);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(224, 52);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(437, 22);
            this.txtPassword.TabIndex = 130;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtPassword, validationRule4);
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 93);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(90, 14);
            this.lblPeriode1.TabIndex = 0;
            this.lblPeriode1.Text = "Boekjaar van";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 90);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 2;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(16, 65);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(83, 14);
            this.lblPeriode2.TabIndex = 3;
            this.lblPeriode2.Text = "Boekjaar tm";
            // 
            // lblPeriode2Verplicht
            // 
            this.lblPeriode2Verplicht.AutoSize = true;
            this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode2Verplicht.Location = new System.Drawing.Point(662, 62);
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
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 34);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 126;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 309);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 127;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // txtUsername
            // 
            this.txtUsername.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUsername.Location = new System.Drawing.Point(224, 24);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(437, 22);
            this.txtUsername.TabIndex = 128;
            this.txtUsername.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsername.Location = new System.Drawing.Point(16, 27);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(110, 14);
            this.lblUsername.TabIndex = 129;
            this.lblUsername.Text = "Gebruikersnaam";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(16, 55);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(86, 14);
            this.lblPassword.TabIndex = 131;
            this.lblPassword.Text = "Wachtwoord";
            // 
            // lblUsernameVerplicht
            // 
            this.lblUsernameVerplicht.AutoSize = true;
            this.lblUsernameVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsernameVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblUsernameVerplicht.Location = new System.Drawing.Point(662, 24);
            this.lblUsernameVerplicht.Name = "lblUsernameVerplicht";
            this.lblUsernameVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblUsernameVerplicht.TabIndex = 132;
            this.lblUsernameVerplicht.Text = "*";
            // 
            // lblPasswordVerplicht
            // 
            this.lblPasswordVerplicht.AutoSize = true;
            this.lblPasswordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPasswordVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPasswordVerplicht.Location = new System.Drawing.Point(662, 52);
            this.lblPasswordVerplicht.Name = "lblPasswordVerplicht";
            this.lblPasswordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPasswordVerplicht.TabIndex = 133;
            this.lblPasswordVerplicht.Text = "*";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butPortal);
            this.groupBox1.Controls.Add(this.cbRememberPassword);
            this.groupBox1.Controls.Add(this.cbRememberUsername);
            this.groupBox1.Controls.Add(this.lblUsername);
            this.groupBox1.Controls.Add(this.lblPasswordVerplicht);
            this.groupBox1.Controls.Add(this.txtUsername);
            this.groupBox1.Controls.Add(this.lblUsernameVerplicht);
            this.groupBox1.Controls.Add(this.txtPassword);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(0, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(690, 158);
            this.groupBox1.TabIndex = 134;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Logingegevens Managementdash.com";
            // 
            // butPortal
            // 
            this.butPortal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.butPortal.Location = new System.Drawing.Point(570, 99);
            this.butPortal.Name = "butPortal";
            this.butPortal.Size = new System.Drawing.Size(107, 23);
            this.butPortal.TabIndex = 136;
            this.butPortal.Text = "Portal";
            this.butPortal.UseVisualStyleBackColor = true;
            this.butPortal.Click += new System.EventHandler(this.butPortal_Click);
            // 
            // cbRememberPassword
            // 
            this.cbRememberPassword.AutoSize = true;
            this.cbRememberPassword.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbRememberPassword.Location = new System.Drawing.Point(224, 104);
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.Size = new System.Drawing.Size(159, 18);
            this.cbRememberPassword.TabIndex = 135;
            this.cbRememberPassword.Text = "Wachtwoord opslaan";
            this.cbRememberPassword.UseVisualStyleBackColor = true;
            this.cbRememberPassword.CheckedChanged += new System.EventHandler(this.cbRemember_CheckedChanged);
            // 
            // cbRememberUsername
            // 
            this.cbRememberUsername.AutoSize = true;
            this.cbRememberUsername.Checked = true;
            this.cbRememberUsername.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRememberUsername.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbRememberUsername.Location = new System.Drawing.Point(224, 80);
            this.cbRememberUsername.Name = "cbRememberUsername";
            this.cbRememberUsername.Size = new System.Drawing.Size(202, 18);
            this.cbRememberUsername.TabIndex = 134;
            this.cbRememberUsername.Text = "Gebruikersnaam onthouden";
            this.cbRememberUsername.UseVisualStyleBackColor = true;
            this.cbRememberUsername.CheckedChanged += new System.EventHandler(this.cbRemember_CheckedChanged);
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
            // lblBudgetScenarioVerplicht
            // 
            this.lblBudgetScenarioVerplicht.AutoSize = true;
            this.lblBudgetScenarioVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenarioVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblBudgetScenarioVerplicht.Location = new System.Drawing.Point(662, 118);
            this.lblBudgetScenarioVerplicht.Name = "lblBudgetScenarioVerplicht";
            this.lblBudgetScenarioVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblBudgetScenarioVerplicht.TabIndex = 142;
            this.lblBudgetScenarioVerplicht.Text = "*";
            this.lblBudgetScenarioVerplicht.Visible = false;
            // 
            // cmbBudgetScenario
            // 
            this.cmbBudgetScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBudgetScenario.FormattingEnabled = true;
            this.cmbBudgetScenario.ItemHeight = 14;
            this.cmbBudgetScenario.Location = new System.Drawing.Point(224, 118);
            this.cmbBudgetScenario.Name = "cmbBudgetScenario";
            this.cmbBudgetScenario.Size = new System.Drawing.Size(437, 22);
            this.cmbBudgetScenario.TabIndex = 141;
            this.cmbBudgetScenario.Visible = false;
            this.cmbBudgetScenario.SelectedIndexChanged += new System.EventHandler(this.cmbBudgetScenario_SelectedIndexChanged);
            // 
            // lblBudgetScenario
            // 
            this.lblBudgetScenario.AutoSize = true;
            this.lblBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenario.ForeColor = System.Drawing.Color.Black;
            this.lblBudgetScenario.Location = new System.Drawing.Point(16, 118);
            this.lblBudgetScenario.Name = "lblBudgetScenario";
            this.lblBudgetScenario.Size = new System.Drawing.Size(105, 14);
            this.lblBudgetScenario.TabIndex = 140;
            this.lblBudgetScenario.Text = "Budgetscenario";
            this.lblBudgetScenario.Visible = false;
            // 
            // FrmManagementDash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 337);
            this.Controls.Add(this.lblBudgetScenarioVerplicht);
            this.Controls.Add(this.cmbBudgetScenario);
            this.Controls.Add(this.lblBudgetScenario);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.groupBox1);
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
            this.Name = "FrmManagementDash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Managementdash.com";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.Label lblPeriode2;
        private System.Windows.Forms.ComboBox cmbPeriode2;
        private System.Windows.Forms.Label lblPeriode2Verplicht;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsernameVerplicht;
        private System.Windows.Forms.Label lblPasswordVerplicht;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbRememberUsername;
        private System.Windows.Forms.CheckBox cbRememberPassword;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.Label lblBudgetScenarioVerplicht;
        private System.Windows.Forms.ComboBox cmbBudgetScenario;
        private System.Windows.Forms.Label lblBudgetScenario;
        private System.Windows.Forms.Button butPortal;
    }
}
