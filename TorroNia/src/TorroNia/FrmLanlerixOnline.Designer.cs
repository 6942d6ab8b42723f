namespace TorroNia
{
    using MelveVik;
    partial class FrmLanlerixOnline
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLanlerixOnline));
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule7 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule8 = new Noogen.Validation.ValidationRule();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.txtGebruikersnaam = new System.Windows.Forms.TextBox();
            this.cmbVanJaar = new System.Windows.Forms.ComboBox();
            this.cmbTMTJaar = new System.Windows.Forms.ComboBox();
            this.cmbVanPeriode = new System.Windows.Forms.ComboBox();
            this.cmbTMTPeriode = new System.Windows.Forms.ComboBox();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.grdvwKlantrelaties = new System.Windows.Forms.DataGridView();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.pnlExportLanlerix = new System.Windows.Forms.Panel();
            this.chkWachtwoordOnthouden = new System.Windows.Forms.CheckBox();
            this.lblPeriodeVan = new System.Windows.Forms.Label();
            this.lblPeriodeTMT = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblVanPeriode = new System.Windows.Forms.Label();
            this.lblTMTPeriode = new System.Windows.Forms.Label();
            this.lblVanJaar = new System.Windows.Forms.Label();
            this.lblTMTJaar = new System.Windows.Forms.Label();
            this.lblUsernameVerplicht = new System.Windows.Forms.Label();
            this.lblPasswordVerplicht = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.butAanmelden = new System.Windows.Forms.Button();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.lblWachtwoordOnthouden = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwKlantrelaties)).BeginInit();
            this.pnlExportLanlerix.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(224, 36);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.PasswordChar = '*';
            this.txtWachtwoord.Size = new System.Drawing.Size(437, 22);
            this.txtWachtwoord.TabIndex = 1;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtWachtwoord, validationRule3);
            // 
            // txtGebruikersnaam
            // 
            this.txtGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikersnaam.Location = new System.Drawing.Point(224, 6);
            this.txtGebruikersnaam.Name = "txtGebruikersnaam";
            this.txtGebruikersnaam.Size = new System.Drawing.Size(437, 22);
            this.txtGebruikersnaam.TabIndex = 0;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtGebruikersnaam, validationRule4);
            // 
            // cmbVanJaar
            // 
            this.cmbVanJaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVanJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVanJaar.FormattingEnabled = true;
            this.cmbVanJaar.Location = new System.Drawing.Point(224, 124);
            this.cmbVanJaar.Name = "cmbVanJaar";
            this.cmbVanJaar.Size = new System.Drawing.Size(66, 22);
            this.cmbVanJaar.TabIndex = 3;
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbVanJaar, validationRule5);
            // 
            // cmbTMTJaar
            // 
            this.cmbTMTJaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTMTJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTMTJaar.FormattingEnabled = true;
            this.cmbTMTJaar.Location = new System.Drawing.Point(224, 154);
            this.cmbTMTJaar.Name = "cmbTMTJaar";
            this.cmbTMTJaar.Size = new System.Drawing.Size(66, 22);
            this.cmbTMTJaar.TabIndex = 5;
            validationRule6.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbTMTJaar, validationRule6);
            // 
            // cmbVanPeriode
            // 
            this.cmbVanPeriode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVanPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbVanPeriode.FormattingEnabled = true;
            this.cmbVanPeriode.Location = new System.Drawing.Point(410, 124);
            this.cmbVanPeriode.Name = "cmbVanPeriode";
            this.cmbVanPeriode.Size = new System.Drawing.Size(66, 22);
            this.cmbVanPeriode.TabIndex = 4;
            validationRule7.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbVanPeriode, validationRule7);
            // 
            // cmbTMTPeriode
            // 
            this.cmbTMTPeriode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTMTPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTMTPeriode.FormattingEnabled = true;
            this.cmbTMTPeriode.Location = new System.Drawing.Point(410, 154);
            this.cmbTMTPeriode.Name = "cmbTMTPeriode";
            this.cmbTMTPeriode.Size = new System.Drawing.Size(66, 22);
            this.cmbTMTPeriode.TabIndex = 6;
            validationRule8.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbTMTPeriode, validationRule8);
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(12, 426);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.Location = new System.Drawing.Point(16, 9);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 135;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.Location = new System.Drawing.Point(16, 39);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 137;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // grdvwKlantrelaties
            // 
            this.grdvwKlantrelaties.AllowUserToAddRows = false;
            this.grdvwKlantrelaties.AllowUserToDeleteRows = false;
            this.grdvwKlantrelaties.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwKlantrelaties.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwKlantrelaties.BackgroundColor = System.Drawing.Color.White;
            this.grdvwKlantrelaties.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwKlantrelaties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwKlantrelaties.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwKlantrelaties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwKlantrelaties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdvwKlantrelaties.EnableHeadersVisualStyles = false;
            this.grdvwKlantrelaties.Location = new System.Drawing.Point(0, 0);
            this.grdvwKlantrelaties.Name = "grdvwKlantrelaties";
            this.grdvwKlantrelaties.RowHeadersVisible = false;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwKlantrelaties.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdvwKlantrelaties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwKlantrelaties.Size = new System.Drawing.Size(642, 228);
            this.grdvwKlantrelaties.TabIndex = 0;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(166, 426);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 142;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(262, 426);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom2.TabIndex = 143;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // pnlExportLanlerix
            // 
            this.pnlExportLanlerix.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left))));
            this.pnlExportLanlerix.Controls.Add(this.grdvwKlantrelaties);
            this.pnlExportLanlerix.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlExportLanlerix.Location = new System.Drawing.Point(19, 188);
            this.pnlExportLanlerix.Name = "pnlExportLanlerix";
            this.pnlExportLanlerix.Size = new System.Drawing.Size(642, 228);
            this.pnlExportLanlerix.TabIndex = 144;
            // 
            // chkWachtwoordOnthouden
            // 
            this.chkWachtwoordOnthouden.AutoSize = true;
            this.chkWachtwoordOnthouden.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkWachtwoordOnthouden.Location = new System.Drawing.Point(224, 70);
            this.chkWachtwoordOnthouden.Name = "chkWachtwoordOnthouden";
            this.chkWachtwoordOnthouden.Size = new System.Drawing.Size(15, 14);
            this.chkWachtwoordOnthouden.TabIndex = 2;
            this.chkWachtwoordOnthouden.UseVisualStyleBackColor = true;
            // 
            // lblPeriodeVan
            // 
            this.lblPeriodeVan.AutoSize = true;
            this.lblPeriodeVan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeVan.Location = new System.Drawing.Point(16, 127);
            this.lblPeriodeVan.Name = "lblPeriodeVan";
            this.lblPeriodeVan.Size = new System.Drawing.Size(42, 14);
            this.lblPeriodeVan.TabIndex = 147;
            this.lblPeriodeVan.Text = "Vanaf";
            // 
            // lblPeriodeTMT
            // 
            this.lblPeriodeTMT.AutoSize = true;
            this.lblPeriodeTMT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeTMT.Location = new System.Drawing.Point(16, 157);
            this.lblPeriodeTMT.Name = "lblPeriodeTMT";
            this.lblPeriodeTMT.Size = new System.Drawing.Size(74, 14);
            this.lblPeriodeTMT.TabIndex = 149;
            this.lblPeriodeTMT.Text = "Tot en met";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 150;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(662, 36);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 151;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblVanPeriode
            // 
            this.lblVanPeriode.AutoSize = true;
            this.lblVanPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVanPeriode.Location = new System.Drawing.Point(349, 127);
            this.lblVanPeriode.Name = "lblVanPeriode";
            this.lblVanPeriode.Size = new System.Drawing.Size(55, 14);
            this.lblVanPeriode.TabIndex = 153;
            this.lblVanPeriode.Text = "Periode";
            // 
            // lblTMTPeriode
            // 
            this.lblTMTPeriode.AutoSize = true;
            this.lblTMTPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMTPeriode.Location = new System.Drawing.Point(349, 157);
            this.lblTMTPeriode.Name = "lblTMTPeriode";
            this.lblTMTPeriode.Size = new System.Drawing.Size(55, 14);
            this.lblTMTPeriode.TabIndex = 155;
            this.lblTMTPeriode.Text = "Periode";
            // 
            // lblVanJaar
            // 
            this.lblVanJaar.AutoSize = true;
            this.lblVanJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVanJaar.Location = new System.Drawing.Point(172, 127);
            this.lblVanJaar.Name = "lblVanJaar";
            this.lblVanJaar.Size = new System.Drawing.Size(33, 14);
            this.lblVanJaar.TabIndex = 156;
            this.lblVanJaar.Text = "Jaar";
            // 
            // lblTMTJaar
            // 
            this.lblTMTJaar.AutoSize = true;
            this.lblTMTJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTMTJaar.Location = new System.Drawing.Point(172, 157);
            this.lblTMTJaar.Name = "lblTMTJaar";
            this.lblTMTJaar.Size = new System.Drawing.Size(33, 14);
            this.lblTMTJaar.TabIndex = 157;
            this.lblTMTJaar.Text = "Jaar";
            // 
            // lblUsernameVerplicht
            // 
            this.lblUsernameVerplicht.AutoSize = true;
            this.lblUsernameVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsernameVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblUsernameVerplicht.Location = new System.Drawing.Point(476, 124);
            this.lblUsernameVerplicht.Name = "lblUsernameVerplicht";
            this.lblUsernameVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblUsernameVerplicht.TabIndex = 138;
            this.lblUsernameVerplicht.Text = "*";
            // 
            // lblPasswordVerplicht
            // 
            this.lblPasswordVerplicht.AutoSize = true;
            this.lblPasswordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPasswordVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPasswordVerplicht.Location = new System.Drawing.Point(476, 154);
            this.lblPasswordVerplicht.Name = "lblPasswordVerplicht";
            this.lblPasswordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPasswordVerplicht.TabIndex = 139;
            this.lblPasswordVerplicht.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(290, 124);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 14);
            this.label4.TabIndex = 158;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(290, 154);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(15, 14);
            this.label3.TabIndex = 159;
            this.label3.Text = "*";
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(356, 426);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom3.TabIndex = 160;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(455, 426);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom4.TabIndex = 161;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // butAanmelden
            // 
            this.butAanmelden.Location = new System.Drawing.Point(515, 147);
            this.butAanmelden.Name = "butAanmelden";
            this.butAanmelden.Size = new System.Drawing.Size(147, 30);
            this.butAanmelden.TabIndex = 7;
            this.butAanmelden.Text = "Aanmelden";
            this.butAanmelden.UseVisualStyleBackColor = true;
            this.butAanmelden.Click += new System.EventHandler(this.butAanmelden_Click);
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(226, 96);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 163;
            this.rdbGeconsolideerd.TabStop = true;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbGeconsolideerd.Click += new System.EventHandler(this.rdbGeconsolideerd_Click);
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(19, 96);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 162;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.rdbEnkelvoudig_CheckedChanged);
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(560, 426);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom5.TabIndex = 164;
            this.lblTitelKolom5.Text = "TitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // lblWachtwoordOnthouden
            // 
            this.lblWachtwoordOnthouden.AutoSize = true;
            this.lblWachtwoordOnthouden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordOnthouden.Location = new System.Drawing.Point(16, 69);
            this.lblWachtwoordOnthouden.Name = "lblWachtwoordOnthouden";
            this.lblWachtwoordOnthouden.Size = new System.Drawing.Size(140, 14);
            this.lblWachtwoordOnthouden.TabIndex = 165;
            this.lblWachtwoordOnthouden.Text = "Wachtwoord opslaan";
            // 
            // FrmLanlerixOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 445);
            this.Controls.Add(this.lblWachtwoordOnthouden);
            this.Controls.Add(this.lblTitelKolom5);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.butAanmelden);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblTMTJaar);
            this.Controls.Add(this.lblVanJaar);
            this.Controls.Add(this.lblTMTPeriode);
            this.Controls.Add(this.cmbTMTPeriode);
            this.Controls.Add(this.lblVanPeriode);
            this.Controls.Add(this.cmbVanPeriode);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.cmbTMTJaar);
            this.Controls.Add(this.lblPeriodeTMT);
            this.Controls.Add(this.cmbVanJaar);
            this.Controls.Add(this.lblPeriodeVan);
            this.Controls.Add(this.chkWachtwoordOnthouden);
            this.Controls.Add(this.pnlExportLanlerix);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.lblPasswordVerplicht);
            this.Controls.Add(this.txtGebruikersnaam);
            this.Controls.Add(this.lblUsernameVerplicht);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmLanlerixOnline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.Load += new System.EventHandler(this.FrmLanlerixOnline_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwKlantrelaties)).EndInit();
            this.pnlExportLanlerix.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region eigen objecten

        internal Noogen.Validation.ValidationProvider validationProvider;

        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtGebruikersnaam;
        private System.Windows.Forms.TextBox txtWachtwoord;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.DataGridView grdvwKlantrelaties;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.Panel pnlExportLanlerix;
        private System.Windows.Forms.CheckBox chkWachtwoordOnthouden;
        private System.Windows.Forms.ComboBox cmbVanJaar;
        private System.Windows.Forms.Label lblPeriodeVan;
        private System.Windows.Forms.ComboBox cmbTMTJaar;
        private System.Windows.Forms.Label lblPeriodeTMT;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.ComboBox cmbVanPeriode;
        private System.Windows.Forms.Label lblVanPeriode;
        private System.Windows.Forms.Label lblTMTPeriode;
        private System.Windows.Forms.ComboBox cmbTMTPeriode;
        private System.Windows.Forms.Label lblVanJaar;
        private System.Windows.Forms.Label lblTMTJaar;
        private System.Windows.Forms.Label lblUsernameVerplicht;
        private System.Windows.Forms.Label lblPasswordVerplicht;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom4;
        private System.Windows.Forms.Button butAanmelden;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.Label lblTitelKolom5;
        private System.Windows.Forms.Label lblWachtwoordOnthouden;
        #endregion
    }
}
