namespace TorroNia
{
    partial class FrmConsolidatieRapport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsolidatieRapport));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode3 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbJaarPeriode = new System.Windows.Forms.ComboBox();
            this.cmbRapportages = new System.Windows.Forms.ComboBox();
            this.cmbConsolidaties = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.btnOpenBestand = new System.Windows.Forms.Button();
            this.lblPeriode3 = new System.Windows.Forms.Label();
            this.lblTekst2 = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblPeriodeVerplicht = new System.Windows.Forms.Label();
            this.lblPeriode = new System.Windows.Forms.Label();
            this.lblRapportageVerplicht = new System.Windows.Forms.Label();
            this.lblRapportage = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.pnlMaandoverzicht = new System.Windows.Forms.Panel();
            this.lblBronPerDochter = new System.Windows.Forms.Label();
            this.cbBronPerDochter = new System.Windows.Forms.CheckBox();
            this.pnlMaandverschil = new System.Windows.Forms.Panel();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblConsolidatieVerplicht = new System.Windows.Forms.Label();
            this.lblAanmakenPDFDocument = new System.Windows.Forms.Label();
            this.chkAanmakenPDFDocument = new System.Windows.Forms.CheckBox();
            this.pctVoorbeeld = new System.Windows.Forms.PictureBox();
            this.txtAfbeelding = new System.Windows.Forms.TextBox();
            this.lblAfbeelding = new System.Windows.Forms.Label();
            this.btnAfbeelding = new System.Windows.Forms.Button();
            this.chkStandaard = new System.Windows.Forms.CheckBox();
            this.lblStandaard = new System.Windows.Forms.Label();
            this.pnlMaandoverzicht.SuspendLayout();
            this.pnlMaandverschil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVoorbeeld)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode3
            // 
            this.cmbPeriode3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode3.FormattingEnabled = true;
            this.cmbPeriode3.Location = new System.Drawing.Point(219, 63);
            this.cmbPeriode3.Name = "cmbPeriode3";
            this.cmbPeriode3.Size = new System.Drawing.Size(242, 22);
            this.cmbPeriode3.TabIndex = 113;
            this.validationProvider.SetValidationRule(this.cmbPeriode3, validationRule1);
            // 
            // cmbPeriode2
            // 
            this.cmbPeriode2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(219, 35);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(242, 22);
            this.cmbPeriode2.TabIndex = 106;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule2);
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(219, 7);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(242, 22);
            this.cmbPeriode1.TabIndex = 105;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule3);
            // 
            // cmbJaarPeriode
            // 
            this.cmbJaarPeriode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbJaarPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbJaarPeriode.FormattingEnabled = true;
            this.cmbJaarPeriode.Location = new System.Drawing.Point(219, 7);
            this.cmbJaarPeriode.Name = "cmbJaarPeriode";
            this.cmbJaarPeriode.Size = new System.Drawing.Size(245, 22);
            this.cmbJaarPeriode.TabIndex = 102;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbJaarPeriode, validationRule4);
            // 
            // cmbRapportages
            // 
            this.cmbRapportages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRapportages.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRapportages.FormattingEnabled = true;
            this.cmbRapportages.Location = new System.Drawing.Point(224, 38);
            this.cmbRapportages.Name = "cmbRapportages";
            this.cmbRapportages.Size = new System.Drawing.Size(439, 22);
            this.cmbRapportages.TabIndex = 98;
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbRapportages, validationRule5);
            this.cmbRapportages.SelectedIndexChanged += new System.EventHandler(this.cmbRapportages_SelectedIndexChanged);
            // 
            // cmbConsolidaties
            // 
            this.cmbConsolidaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConsolidaties.FormattingEnabled = true;
            this.cmbConsolidaties.Location = new System.Drawing.Point(224, 6);
            this.cmbConsolidaties.MaxDropDownItems = 25;
            this.cmbConsolidaties.MaxLength = 100;
            this.cmbConsolidaties.Name = "cmbConsolidaties";
            this.cmbConsolidaties.Size = new System.Drawing.Size(483, 22);
            this.cmbConsolidaties.TabIndex = 125;
            validationRule6.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbConsolidaties, validationRule6);
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            // 
            // btnOpenBestand
            // 
            this.btnOpenBestand.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBestand.Image")));
            this.btnOpenBestand.Location = new System.Drawing.Point(665, 36);
            this.btnOpenBestand.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnOpenBestand.Name = "btnOpenBestand";
            this.btnOpenBestand.Size = new System.Drawing.Size(42, 25);
            this.btnOpenBestand.TabIndex = 118;
            this.btnOpenBestand.Tag = "File";
            this.btnOpenBestand.UseVisualStyleBackColor = true;
            this.btnOpenBestand.Click += new System.EventHandler(this.btnOpenBestand_Click);
            // 
            // lblPeriode3
            // 
            this.lblPeriode3.AutoSize = true;
            this.lblPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode3.Location = new System.Drawing.Point(11, 66);
            this.lblPeriode3.Name = "lblPeriode3";
            this.lblPeriode3.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode3.TabIndex = 114;
            this.lblPeriode3.Text = "Periode3";
            // 
            // lblTekst2
            // 
            this.lblTekst2.AutoSize = true;
            this.lblTekst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst2.Location = new System.Drawing.Point(16, 105);
            this.lblTekst2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst2.Name = "lblTekst2";
            this.lblTekst2.Size = new System.Drawing.Size(322, 14);
            this.lblTekst2.TabIndex = 112;
            this.lblTekst2.Text = "Selecteer hier de gewenste rapportageperiode(n)";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(11, 38);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode2.TabIndex = 110;
            this.lblPeriode2.Text = "Periode2";
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(11, 10);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Periode1";
            // 
            // lblPeriode2Verplicht
            // 
            this.lblPeriode2Verplicht.AutoSize = true;
            this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode2Verplicht.Location = new System.Drawing.Point(198, 35);
            this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
            this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode2Verplicht.TabIndex = 108;
            this.lblPeriode2Verplicht.Text = "*";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(198, 10);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 107;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblPeriodeVerplicht
            // 
            this.lblPeriodeVerplicht.AutoSize = true;
            this.lblPeriodeVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriodeVerplicht.Location = new System.Drawing.Point(198, 10);
            this.lblPeriodeVerplicht.Name = "lblPeriodeVerplicht";
            this.lblPeriodeVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriodeVerplicht.TabIndex = 104;
            this.lblPeriodeVerplicht.Text = "*";
            // 
            // lblPeriode
            // 
            this.lblPeriode.AutoSize = true;
            this.lblPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode.Location = new System.Drawing.Point(12, 10);
            this.lblPeriode.Name = "lblPeriode";
            this.lblPeriode.Size = new System.Drawing.Size(33, 14);
            this.lblPeriode.TabIndex = 103;
            this.lblPeriode.Text = "Jaar";
            // 
            // lblRapportageVerplicht
            // 
            this.lblRapportageVerplicht.AutoSize = true;
            this.lblRapportageVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportageVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblRapportageVerplicht.Location = new System.Drawing.Point(203, 38);
            this.lblRapportageVerplicht.Name = "lblRapportageVerplicht";
            this.lblRapportageVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblRapportageVerplicht.TabIndex = 101;
            this.lblRapportageVerplicht.Text = "*";
            // 
            // lblRapportage
            // 
            this.lblRapportage.AutoSize = true;
            this.lblRapportage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportage.ForeColor = System.Drawing.Color.Black;
            this.lblRapportage.Location = new System.Drawing.Point(16, 41);
            this.lblRapportage.Name = "lblRapportage";
            this.lblRapportage.Size = new System.Drawing.Size(81, 14);
            this.lblRapportage.TabIndex = 100;
            this.lblRapportage.Text = "Rapportage";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 369);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // pnlMaandoverzicht
            // 
            this.pnlMaandoverzicht.Controls.Add(this.lblPeriodeVerplicht);
            this.pnlMaandoverzicht.Controls.Add(this.cmbJaarPeriode);
            this.pnlMaandoverzicht.Controls.Add(this.lblPeriode);
            this.pnlMaandoverzicht.Location = new System.Drawing.Point(5, 128);
            this.pnlMaandoverzicht.Name = "pnlMaandoverzicht";
            this.pnlMaandoverzicht.Size = new System.Drawing.Size(502, 120);
            this.pnlMaandoverzicht.TabIndex = 119;
            // 
            // lblBronPerDochter
            // 
            this.lblBronPerDochter.AutoSize = true;
            this.lblBronPerDochter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBronPerDochter.ForeColor = System.Drawing.Color.Black;
            this.lblBronPerDochter.Location = new System.Drawing.Point(16, 73);
            this.lblBronPerDochter.Name = "lblBronPerDochter";
            this.lblBronPerDochter.Size = new System.Drawing.Size(132, 14);
            this.lblBronPerDochter.TabIndex = 106;
            this.lblBronPerDochter.Text = "Bronblad per bedrijf";
            // 
            // cbBronPerDochter
            // 
            this.cbBronPerDochter.AutoSize = true;
            this.cbBronPerDochter.Location = new System.Drawing.Point(224, 74);
            this.cbBronPerDochter.Name = "cbBronPerDochter";
            this.cbBronPerDochter.Size = new System.Drawing.Size(15, 14);
            this.cbBronPerDochter.TabIndex = 105;
            this.cbBronPerDochter.UseVisualStyleBackColor = true;
            // 
            // pnlMaandverschil
            // 
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode1);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode3);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode1);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode1Verplicht);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode3);
            this.pnlMaandverschil.Controls.Add(this.cmbPeriode2);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode2Verplicht);
            this.pnlMaandverschil.Controls.Add(this.lblPeriode2);
            this.pnlMaandverschil.Location = new System.Drawing.Point(5, 128);
            this.pnlMaandverschil.Name = "pnlMaandverschil";
            this.pnlMaandverschil.Size = new System.Drawing.Size(502, 120);
            this.pnlMaandverschil.TabIndex = 120;
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 9);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 124;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblConsolidatieVerplicht
            // 
            this.lblConsolidatieVerplicht.AutoSize = true;
            this.lblConsolidatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatieVerplicht.Location = new System.Drawing.Point(203, 9);
            this.lblConsolidatieVerplicht.Name = "lblConsolidatieVerplicht";
            this.lblConsolidatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblConsolidatieVerplicht.TabIndex = 126;
            this.lblConsolidatieVerplicht.Text = "*";
            // 
            // lblAanmakenPDFDocument
            // 
            this.lblAanmakenPDFDocument.AutoSize = true;
            this.lblAanmakenPDFDocument.Location = new System.Drawing.Point(377, 369);
            this.lblAanmakenPDFDocument.Name = "lblAanmakenPDFDocument";
            this.lblAanmakenPDFDocument.Size = new System.Drawing.Size(168, 14);
            this.lblAanmakenPDFDocument.TabIndex = 138;
            this.lblAanmakenPDFDocument.Text = "Aanmaken PDF Document";
            // 
            // chkAanmakenPDFDocument
            // 
            this.chkAanmakenPDFDocument.AutoSize = true;
            this.chkAanmakenPDFDocument.Location = new System.Drawing.Point(569, 369);
            this.chkAanmakenPDFDocument.Name = "chkAanmakenPDFDocument";
            this.chkAanmakenPDFDocument.Size = new System.Drawing.Size(15, 14);
            this.chkAanmakenPDFDocument.TabIndex = 127;
            this.chkAanmakenPDFDocument.UseVisualStyleBackColor = true;
            // 
            // pctVoorbeeld
            // 
            this.pctVoorbeeld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctVoorbeeld.Location = new System.Drawing.Point(508, 64);
            this.pctVoorbeeld.Name = "pctVoorbeeld";
            this.pctVoorbeeld.Size = new System.Drawing.Size(199, 299);
            this.pctVoorbeeld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctVoorbeeld.TabIndex = 140;
            this.pctVoorbeeld.TabStop = false;
            this.pctVoorbeeld.Click += new System.EventHandler(this.pctVoorbeeld_Click);
            // 
            // txtAfbeelding
            // 
            this.txtAfbeelding.Location = new System.Drawing.Point(297, 335);
            this.txtAfbeelding.Name = "txtAfbeelding";
            this.txtAfbeelding.Size = new System.Drawing.Size(164, 22);
            this.txtAfbeelding.TabIndex = 149;
            this.txtAfbeelding.Visible = false;
            // 
            // lblAfbeelding
            // 
            this.lblAfbeelding.AutoSize = true;
            this.lblAfbeelding.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAfbeelding.Location = new System.Drawing.Point(16, 338);
            this.lblAfbeelding.Name = "lblAfbeelding";
            this.lblAfbeelding.Size = new System.Drawing.Size(73, 14);
            this.lblAfbeelding.TabIndex = 148;
            this.lblAfbeelding.Text = "Afbeelding";
            // 
            // btnAfbeelding
            // 
            this.btnAfbeelding.Image = ((System.Drawing.Image)(resources.GetObject("btnAfbeelding.Image")));
            this.btnAfbeelding.Location = new System.Drawing.Point(224, 333);
            this.btnAfbeelding.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.btnAfbeelding.Name = "btnAfbeelding";
            this.btnAfbeelding.Size = new System.Drawing.Size(42, 25);
            this.btnAfbeelding.TabIndex = 147;
            this.btnAfbeelding.Tag = "FileStatic";
            this.btnAfbeelding.UseVisualStyleBackColor = true;
            this.btnAfbeelding.Click += new System.EventHandler(this.btnStandaardAfbeelding_Click);
            // 
            // chkStandaard
            // 
            this.chkStandaard.AutoSize = true;
            this.chkStandaard.Location = new System.Drawing.Point(224, 306);
            this.chkStandaard.Name = "chkStandaard";
            this.chkStandaard.Size = new System.Drawing.Size(15, 14);
            this.chkStandaard.TabIndex = 146;
            this.chkStandaard.UseVisualStyleBackColor = true;
            // 
            // lblStandaard
            // 
            this.lblStandaard.AutoSize = true;
            this.lblStandaard.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStandaard.Location = new System.Drawing.Point(16, 306);
            this.lblStandaard.Name = "lblStandaard";
            this.lblStandaard.Size = new System.Drawing.Size(180, 14);
            this.lblStandaard.TabIndex = 145;
            this.lblStandaard.Text = "Maak dit rapport standaard";
            // 
            // FrmConsolidatieRapport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 387);
            this.Controls.Add(this.txtAfbeelding);
            this.Controls.Add(this.lblAfbeelding);
            this.Controls.Add(this.btnAfbeelding);
            this.Controls.Add(this.chkStandaard);
            this.Controls.Add(this.lblStandaard);
            this.Controls.Add(this.pctVoorbeeld);
            this.Controls.Add(this.lblAanmakenPDFDocument);
            this.Controls.Add(this.chkAanmakenPDFDocument);
            this.Controls.Add(this.lblBronPerDochter);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.cbBronPerDochter);
            this.Controls.Add(this.cmbConsolidaties);
            this.Controls.Add(this.lblConsolidatieVerplicht);
            this.Controls.Add(this.btnOpenBestand);
            this.Controls.Add(this.lblTekst2);
            this.Controls.Add(this.lblRapportageVerplicht);
            this.Controls.Add(this.cmbRapportages);
            this.Controls.Add(this.lblRapportage);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.pnlMaandverschil);
            this.Controls.Add(this.pnlMaandoverzicht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmConsolidatieRapport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.pnlMaandoverzicht.ResumeLayout(false);
            this.pnlMaandoverzicht.PerformLayout();
            this.pnlMaandverschil.ResumeLayout(false);
            this.pnlMaandverschil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctVoorbeeld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnOpenBestand;
        private System.Windows.Forms.Label lblPeriode3;
        private System.Windows.Forms.ComboBox cmbPeriode3;
        private System.Windows.Forms.Label lblTekst2;
        private System.Windows.Forms.Label lblPeriode2;
        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.Label lblPeriode2Verplicht;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.ComboBox cmbPeriode2;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriodeVerplicht;
        private System.Windows.Forms.Label lblPeriode;
        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblRapportageVerplicht;
        private System.Windows.Forms.ComboBox cmbRapportages;
        private System.Windows.Forms.Label lblRapportage;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Panel pnlMaandoverzicht;
        private System.Windows.Forms.Panel pnlMaandverschil;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.ComboBox cmbConsolidaties;
        private System.Windows.Forms.Label lblConsolidatieVerplicht;
        private System.Windows.Forms.CheckBox cbBronPerDochter;
        private System.Windows.Forms.Label lblBronPerDochter;
        private System.Windows.Forms.Label lblAanmakenPDFDocument;
        private System.Windows.Forms.CheckBox chkAanmakenPDFDocument;
        private System.Windows.Forms.PictureBox pctVoorbeeld;
        private System.Windows.Forms.TextBox txtAfbeelding;
        private System.Windows.Forms.Label lblAfbeelding;
        private System.Windows.Forms.Button btnAfbeelding;
        private System.Windows.Forms.CheckBox chkStandaard;
        private System.Windows.Forms.Label lblStandaard;
    }
}
