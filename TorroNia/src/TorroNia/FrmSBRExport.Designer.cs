namespace TorroNia
{
    partial class FrmSBRExport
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSBRExport));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule6 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbRapportagejaar = new System.Windows.Forms.ComboBox();
            this.cmbGegevensperiode = new System.Windows.Forms.ComboBox();
            this.cmbTaxonomie = new System.Windows.Forms.ComboBox();
            this.cmbDataMap = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelatie = new System.Windows.Forms.ComboBox();
            this.cmbConsolidatie = new System.Windows.Forms.ComboBox();
            this.lblRapportagejaar = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblTaxonomie = new System.Windows.Forms.Label();
            this.lblRapportagejaarVerplicht = new System.Windows.Forms.Label();
            this.pnlHoofd = new System.Windows.Forms.Panel();
            this.pctbBasis = new System.Windows.Forms.PictureBox();
            this.lblBasis2 = new System.Windows.Forms.Label();
            this.butBasis = new System.Windows.Forms.Button();
            this.lblBasis1 = new System.Windows.Forms.Label();
            this.lblGegevensperiode = new System.Windows.Forms.Label();
            this.lblGegevensperiodeVerplicht = new System.Windows.Forms.Label();
            this.lblTaxonomieVerplicht = new System.Windows.Forms.Label();
            this.txtEMail = new System.Windows.Forms.TextBox();
            this.lblIntermediair = new System.Windows.Forms.Label();
            this.chkIntermediair = new System.Windows.Forms.CheckBox();
            this.butImporteren = new System.Windows.Forms.Button();
            this.butSBRPortaal = new System.Windows.Forms.Button();
            this.butHerberekenen = new System.Windows.Forms.Button();
            this.butGenereren = new System.Windows.Forms.Button();
            this.butTonen = new System.Windows.Forms.Button();
            this.butStatus = new System.Windows.Forms.Button();
            this.butDeponeren = new System.Windows.Forms.Button();
            this.lblStatusCode = new System.Windows.Forms.Label();
            this.txtStatusCode = new System.Windows.Forms.Label();
            this.lblDataMap = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.butRegistratie = new System.Windows.Forms.Button();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.butStatussen = new System.Windows.Forms.Button();
            this.butExport = new System.Windows.Forms.Button();
            this.pnlHoofd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBasis)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbRapportagejaar
            // 
            this.cmbRapportagejaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRapportagejaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbRapportagejaar.FormattingEnabled = true;
            this.cmbRapportagejaar.Location = new System.Drawing.Point(224, 68);
            this.cmbRapportagejaar.Name = "cmbRapportagejaar";
            this.cmbRapportagejaar.Size = new System.Drawing.Size(105, 22);
            this.cmbRapportagejaar.TabIndex = 2;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbRapportagejaar, validationRule1);
            this.cmbRapportagejaar.SelectionChangeCommitted += new System.EventHandler(this.cmbRapportagejaar_SelectionChangeCommitted);
            // 
            // cmbGegevensperiode
            // 
            this.cmbGegevensperiode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGegevensperiode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbGegevensperiode.FormattingEnabled = true;
            this.cmbGegevensperiode.Location = new System.Drawing.Point(224, 98);
            this.cmbGegevensperiode.Name = "cmbGegevensperiode";
            this.cmbGegevensperiode.Size = new System.Drawing.Size(197, 22);
            this.cmbGegevensperiode.TabIndex = 4;
            this.cmbGegevensperiode.Tag = "";
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbGegevensperiode, validationRule2);
            this.cmbGegevensperiode.SelectionChangeCommitted += new System.EventHandler(this.cmbGegevensperiode_SelectionChangeCommitted);
            // 
            // cmbTaxonomie
            // 
            this.cmbTaxonomie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxonomie.FormattingEnabled = true;
            this.cmbTaxonomie.Location = new System.Drawing.Point(224, 128);
            this.cmbTaxonomie.Name = "cmbTaxonomie";
            this.cmbTaxonomie.Size = new System.Drawing.Size(437, 22);
            this.cmbTaxonomie.TabIndex = 5;
            this.cmbTaxonomie.Tag = "";
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbTaxonomie, validationRule3);
            this.cmbTaxonomie.SelectionChangeCommitted += new System.EventHandler(this.cmbTaxonomie_SelectionChangeCommitted);
            // 
            // cmbDataMap
            // 
            this.cmbDataMap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataMap.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDataMap.FormattingEnabled = true;
            this.cmbDataMap.Location = new System.Drawing.Point(556, 68);
            this.cmbDataMap.Name = "cmbDataMap";
            this.cmbDataMap.Size = new System.Drawing.Size(105, 22);
            this.cmbDataMap.TabIndex = 3;
            this.cmbDataMap.Tag = "";
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbDataMap, validationRule4);
            this.cmbDataMap.SelectionChangeCommitted += new System.EventHandler(this.cmbDataMap_SelectionChangeCommitted);
            // 
            // cmbKlantrelatie
            // 
            this.cmbKlantrelatie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelatie.FormattingEnabled = true;
            this.cmbKlantrelatie.Location = new System.Drawing.Point(224, 38);
            this.cmbKlantrelatie.MaxDropDownItems = 25;
            this.cmbKlantrelatie.MaxLength = 100;
            this.cmbKlantrelatie.Name = "cmbKlantrelatie";
            this.cmbKlantrelatie.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelatie.TabIndex = 1;
            this.cmbKlantrelatie.Tag = "[DB]";
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelatie, validationRule5);
            this.cmbKlantrelatie.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelatie_SelectedIndexChanged);
            this.cmbKlantrelatie.SelectionChangeCommitted += new System.EventHandler(this.cmbKlantrelatie_SelectionChangeCommitted);
            // 
            // cmbConsolidatie
            // 
            this.cmbConsolidatie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConsolidatie.FormattingEnabled = true;
            this.cmbConsolidatie.Location = new System.Drawing.Point(224, 38);
            this.cmbConsolidatie.MaxDropDownItems = 25;
            this.cmbConsolidatie.MaxLength = 100;
            this.cmbConsolidatie.Name = "cmbConsolidatie";
            this.cmbConsolidatie.Size = new System.Drawing.Size(437, 22);
            this.cmbConsolidatie.TabIndex = 2;
            this.cmbConsolidatie.Tag = "[DB]";
            validationRule6.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbConsolidatie, validationRule6);
            this.cmbConsolidatie.SelectionChangeCommitted += new System.EventHandler(this.cmbConsolidatie_SelectionChangeCommitted);
            // 
            // lblRapportagejaar
            // 
            this.lblRapportagejaar.AutoSize = true;
            this.lblRapportagejaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportagejaar.Location = new System.Drawing.Point(16, 71);
            this.lblRapportagejaar.Name = "lblRapportagejaar";
            this.lblRapportagejaar.Size = new System.Drawing.Size(106, 14);
            this.lblRapportagejaar.TabIndex = 109;
            this.lblRapportagejaar.Text = "Rapportagejaar";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(9, 487);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 38);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 112;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblTaxonomie
            // 
            this.lblTaxonomie.AutoSize = true;
            this.lblTaxonomie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxonomie.Location = new System.Drawing.Point(16, 131);
            this.lblTaxonomie.Name = "lblTaxonomie";
            this.lblTaxonomie.Size = new System.Drawing.Size(74, 14);
            this.lblTaxonomie.TabIndex = 115;
            this.lblTaxonomie.Text = "Taxonomie";
            // 
            // lblRapportagejaarVerplicht
            // 
            this.lblRapportagejaarVerplicht.AutoSize = true;
            this.lblRapportagejaarVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRapportagejaarVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblRapportagejaarVerplicht.Location = new System.Drawing.Point(330, 68);
            this.lblRapportagejaarVerplicht.Name = "lblRapportagejaarVerplicht";
            this.lblRapportagejaarVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblRapportagejaarVerplicht.TabIndex = 107;
            this.lblRapportagejaarVerplicht.Text = "*";
            // 
            // pnlHoofd
            // 
            this.pnlHoofd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlHoofd.AutoScroll = true;
            this.pnlHoofd.BackColor = System.Drawing.Color.White;
            this.pnlHoofd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHoofd.Controls.Add(this.pctbBasis);
            this.pnlHoofd.Controls.Add(this.lblBasis2);
            this.pnlHoofd.Controls.Add(this.butBasis);
            this.pnlHoofd.Controls.Add(this.lblBasis1);
            this.pnlHoofd.Location = new System.Drawing.Point(12, 190);
            this.pnlHoofd.Name = "pnlHoofd";
            this.pnlHoofd.Size = new System.Drawing.Size(551, 280);
            this.pnlHoofd.TabIndex = 7;
            this.pnlHoofd.Visible = false;
            // 
            // pctbBasis
            // 
            this.pctbBasis.Location = new System.Drawing.Point(87, 12);
            this.pctbBasis.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbBasis.Name = "pctbBasis";
            this.pctbBasis.Size = new System.Drawing.Size(24, 23);
            this.pctbBasis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbBasis.TabIndex = 7;
            this.pctbBasis.TabStop = false;
            this.pctbBasis.Tag = "[DB]";
            // 
            // lblBasis2
            // 
            this.lblBasis2.AutoSize = true;
            this.lblBasis2.Location = new System.Drawing.Point(119, 43);
            this.lblBasis2.Name = "lblBasis2";
            this.lblBasis2.Size = new System.Drawing.Size(62, 14);
            this.lblBasis2.TabIndex = 2;
            this.lblBasis2.Text = "lblBasis2";
            // 
            // butBasis
            // 
            this.butBasis.Location = new System.Drawing.Point(6, 12);
            this.butBasis.Name = "butBasis";
            this.butBasis.Size = new System.Drawing.Size(75, 23);
            this.butBasis.TabIndex = 1;
            this.butBasis.Tag = "[DB]";
            this.butBasis.Text = "butBasis";
            // 
            // lblBasis1
            // 
            this.lblBasis1.AutoSize = true;
            this.lblBasis1.Location = new System.Drawing.Point(119, 16);
            this.lblBasis1.MaximumSize = new System.Drawing.Size(523, 14);
            this.lblBasis1.Name = "lblBasis1";
            this.lblBasis1.Size = new System.Drawing.Size(62, 14);
            this.lblBasis1.TabIndex = 0;
            this.lblBasis1.Text = "lblBasis1";
            // 
            // lblGegevensperiode
            // 
            this.lblGegevensperiode.AutoSize = true;
            this.lblGegevensperiode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGegevensperiode.Location = new System.Drawing.Point(16, 101);
            this.lblGegevensperiode.Name = "lblGegevensperiode";
            this.lblGegevensperiode.Size = new System.Drawing.Size(118, 14);
            this.lblGegevensperiode.TabIndex = 0;
            this.lblGegevensperiode.Text = "Gegevensperiode";
            // 
            // lblGegevensperiodeVerplicht
            // 
            this.lblGegevensperiodeVerplicht.AutoSize = true;
            this.lblGegevensperiodeVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGegevensperiodeVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblGegevensperiodeVerplicht.Location = new System.Drawing.Point(422, 98);
            this.lblGegevensperiodeVerplicht.Name = "lblGegevensperiodeVerplicht";
            this.lblGegevensperiodeVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGegevensperiodeVerplicht.TabIndex = 119;
            this.lblGegevensperiodeVerplicht.Text = "*";
            // 
            // lblTaxonomieVerplicht
            // 
            this.lblTaxonomieVerplicht.AutoSize = true;
            this.lblTaxonomieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxonomieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblTaxonomieVerplicht.Location = new System.Drawing.Point(662, 128);
            this.lblTaxonomieVerplicht.Name = "lblTaxonomieVerplicht";
            this.lblTaxonomieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblTaxonomieVerplicht.TabIndex = 116;
            this.lblTaxonomieVerplicht.Text = "*";
            // 
            // txtEMail
            // 
            this.txtEMail.BackColor = System.Drawing.SystemColors.Window;
            this.txtEMail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEMail.Location = new System.Drawing.Point(323, 160);
            this.txtEMail.Margin = new System.Windows.Forms.Padding(2);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(338, 22);
            this.txtEMail.TabIndex = 6;
            this.txtEMail.Visible = false;
            this.txtEMail.Leave += new System.EventHandler(this.txtEMail_Leave);
            // 
            // lblIntermediair
            // 
            this.lblIntermediair.AutoSize = true;
            this.lblIntermediair.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIntermediair.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIntermediair.Location = new System.Drawing.Point(16, 161);
            this.lblIntermediair.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblIntermediair.Name = "lblIntermediair";
            this.lblIntermediair.Size = new System.Drawing.Size(169, 14);
            this.lblIntermediair.TabIndex = 174;
            this.lblIntermediair.Text = "Intermediair / E-Mail klant";
            // 
            // chkIntermediair
            // 
            this.chkIntermediair.AutoSize = true;
            this.chkIntermediair.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIntermediair.Location = new System.Drawing.Point(224, 162);
            this.chkIntermediair.Name = "chkIntermediair";
            this.chkIntermediair.Size = new System.Drawing.Size(15, 14);
            this.chkIntermediair.TabIndex = 8;
            this.chkIntermediair.UseVisualStyleBackColor = true;
            this.chkIntermediair.CheckedChanged += new System.EventHandler(this.chkIntermediair_CheckedChanged);
            this.chkIntermediair.Click += new System.EventHandler(this.chkIntermediair_Click);
            // 
            // butImporteren
            // 
            this.butImporteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butImporteren.Location = new System.Drawing.Point(455, 483);
            this.butImporteren.Name = "butImporteren";
            this.butImporteren.Size = new System.Drawing.Size(108, 23);
            this.butImporteren.TabIndex = 16;
            this.butImporteren.Text = "Importeren";
            this.butImporteren.UseVisualStyleBackColor = true;
            this.butImporteren.Click += new System.EventHandler(this.butImporteren_Click);
            // 
            // butSBRPortaal
            // 
            this.butSBRPortaal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butSBRPortaal.Location = new System.Drawing.Point(341, 483);
            this.butSBRPortaal.Name = "butSBRPortaal";
            this.butSBRPortaal.Size = new System.Drawing.Size(108, 23);
            this.butSBRPortaal.TabIndex = 15;
            this.butSBRPortaal.Text = "SBR Portaal";
            this.butSBRPortaal.UseVisualStyleBackColor = true;
            this.butSBRPortaal.Click += new System.EventHandler(this.butSBRPortaal_Click);
            // 
            // butHerberekenen
            // 
            this.butHerberekenen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butHerberekenen.Location = new System.Drawing.Point(227, 483);
            this.butHerberekenen.Name = "butHerberekenen";
            this.butHerberekenen.Size = new System.Drawing.Size(108, 23);
            this.butHerberekenen.TabIndex = 14;
            this.butHerberekenen.Text = "Herberekenen";
            this.butHerberekenen.UseVisualStyleBackColor = true;
            this.butHerberekenen.Click += new System.EventHandler(this.butHerberekenen_Click);
            // 
            // butGenereren
            // 
            this.butGenereren.Location = new System.Drawing.Point(569, 217);
            this.butGenereren.Name = "butGenereren";
            this.butGenereren.Size = new System.Drawing.Size(108, 23);
            this.butGenereren.TabIndex = 9;
            this.butGenereren.Text = "Genereren";
            this.butGenereren.UseVisualStyleBackColor = true;
            this.butGenereren.Click += new System.EventHandler(this.butGenereren_Click);
            // 
            // butTonen
            // 
            this.butTonen.Location = new System.Drawing.Point(569, 244);
            this.butTonen.Name = "butTonen";
            this.butTonen.Size = new System.Drawing.Size(108, 23);
            this.butTonen.TabIndex = 10;
            this.butTonen.Text = "Tonen";
            this.butTonen.UseVisualStyleBackColor = true;
            this.butTonen.Click += new System.EventHandler(this.butTonen_Click);
            // 
            // butStatus
            // 
            this.butStatus.Location = new System.Drawing.Point(569, 298);
            this.butStatus.Name = "butStatus";
            this.butStatus.Size = new System.Drawing.Size(108, 23);
            this.butStatus.TabIndex = 12;
            this.butStatus.Text = "Status";
            this.butStatus.UseVisualStyleBackColor = true;
            this.butStatus.Click += new System.EventHandler(this.butStatus_Click);
            // 
            // butDeponeren
            // 
            this.butDeponeren.Location = new System.Drawing.Point(569, 271);
            this.butDeponeren.Name = "butDeponeren";
            this.butDeponeren.Size = new System.Drawing.Size(108, 23);
            this.butDeponeren.TabIndex = 11;
            this.butDeponeren.Text = "Deponeren";
            this.butDeponeren.UseVisualStyleBackColor = true;
            this.butDeponeren.Click += new System.EventHandler(this.butDeponeren_Click);
            // 
            // lblStatusCode
            // 
            this.lblStatusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatusCode.AutoSize = true;
            this.lblStatusCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusCode.Location = new System.Drawing.Point(570, 450);
            this.lblStatusCode.Name = "lblStatusCode";
            this.lblStatusCode.Size = new System.Drawing.Size(85, 14);
            this.lblStatusCode.TabIndex = 192;
            this.lblStatusCode.Text = "Statuscode:";
            // 
            // txtStatusCode
            // 
            this.txtStatusCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtStatusCode.AutoSize = true;
            this.txtStatusCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStatusCode.Location = new System.Drawing.Point(569, 464);
            this.txtStatusCode.Name = "txtStatusCode";
            this.txtStatusCode.Size = new System.Drawing.Size(40, 14);
            this.txtStatusCode.TabIndex = 192;
            this.txtStatusCode.Text = "Code";
            // 
            // lblDataMap
            // 
            this.lblDataMap.AutoSize = true;
            this.lblDataMap.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataMap.Location = new System.Drawing.Point(427, 71);
            this.lblDataMap.Name = "lblDataMap";
            this.lblDataMap.Size = new System.Drawing.Size(68, 14);
            this.lblDataMap.TabIndex = 195;
            this.lblDataMap.Text = "Data map";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(662, 68);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(15, 14);
            this.label5.TabIndex = 194;
            this.label5.Text = "*";
            // 
            // butRegistratie
            // 
            this.butRegistratie.Location = new System.Drawing.Point(569, 190);
            this.butRegistratie.Name = "butRegistratie";
            this.butRegistratie.Size = new System.Drawing.Size(108, 23);
            this.butRegistratie.TabIndex = 8;
            this.butRegistratie.Text = "Registratie";
            this.butRegistratie.UseVisualStyleBackColor = false;
            this.butRegistratie.Visible = false;
            this.butRegistratie.Click += new System.EventHandler(this.butRegistratie_Click);
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(224, 12);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 0;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbGeconsolideerd.CheckedChanged += new System.EventHandler(this.rdbGeconsolideerd_CheckedChanged);
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(17, 12);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 0;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.rdbEnkelvoudig_CheckedChanged);
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 41);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 110;
            this.lblKlantrelatie.Text = "Klantrelatie";
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 41);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 199;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // butStatussen
            // 
            this.butStatussen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.butStatussen.Location = new System.Drawing.Point(569, 483);
            this.butStatussen.Name = "butStatussen";
            this.butStatussen.Size = new System.Drawing.Size(108, 23);
            this.butStatussen.TabIndex = 17;
            this.butStatussen.Text = "Statussen";
            this.butStatussen.UseVisualStyleBackColor = true;
            this.butStatussen.Click += new System.EventHandler(this.butStatussen_Click);
            // 
            // butExport
            // 
            this.butExport.Location = new System.Drawing.Point(569, 325);
            this.butExport.Name = "butExport";
            this.butExport.Size = new System.Drawing.Size(108, 23);
            this.butExport.TabIndex = 13;
            this.butExport.Text = "Export";
            this.butExport.UseVisualStyleBackColor = true;
            this.butExport.Click += new System.EventHandler(this.butExport_Click);
            // 
            // FrmSBRExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 512);
            this.Controls.Add(this.butExport);
            this.Controls.Add(this.butStatussen);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.butRegistratie);
            this.Controls.Add(this.cmbDataMap);
            this.Controls.Add(this.cmbKlantrelatie);
            this.Controls.Add(this.lblDataMap);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtStatusCode);
            this.Controls.Add(this.lblStatusCode);
            this.Controls.Add(this.butDeponeren);
            this.Controls.Add(this.butStatus);
            this.Controls.Add(this.butTonen);
            this.Controls.Add(this.butGenereren);
            this.Controls.Add(this.butHerberekenen);
            this.Controls.Add(this.butSBRPortaal);
            this.Controls.Add(this.butImporteren);
            this.Controls.Add(this.chkIntermediair);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.lblIntermediair);
            this.Controls.Add(this.cmbGegevensperiode);
            this.Controls.Add(this.lblGegevensperiode);
            this.Controls.Add(this.lblGegevensperiodeVerplicht);
            this.Controls.Add(this.pnlHoofd);
            this.Controls.Add(this.lblTaxonomieVerplicht);
            this.Controls.Add(this.lblTaxonomie);
            this.Controls.Add(this.cmbTaxonomie);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.cmbRapportagejaar);
            this.Controls.Add(this.lblRapportagejaar);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblRapportagejaarVerplicht);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.cmbConsolidatie);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSBRExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.Shown += new System.EventHandler(this.FrmSBRExport_Shown);
            this.pnlHoofd.ResumeLayout(false);
            this.pnlHoofd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBasis)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblRapportagejaar;
        private System.Windows.Forms.ComboBox cmbRapportagejaar;
        private System.Windows.Forms.Label lblVerplichtVeld;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.ComboBox cmbTaxonomie;
        private System.Windows.Forms.Label lblTaxonomie;
        private System.Windows.Forms.Label lblRapportagejaarVerplicht;
        private System.Windows.Forms.Panel pnlHoofd;
        private System.Windows.Forms.Button butBasis;
        private System.Windows.Forms.Label lblBasis1;
        private System.Windows.Forms.Label lblBasis2;
        private System.Windows.Forms.ComboBox cmbGegevensperiode;
        private System.Windows.Forms.Label lblGegevensperiode;
        private System.Windows.Forms.Label lblGegevensperiodeVerplicht;
        private System.Windows.Forms.Label lblTaxonomieVerplicht;
        private System.Windows.Forms.TextBox txtEMail;
        private System.Windows.Forms.Label lblIntermediair;
        private System.Windows.Forms.CheckBox chkIntermediair;
        private System.Windows.Forms.PictureBox pctbBasis;
        private System.Windows.Forms.Button butImporteren;
        private System.Windows.Forms.Button butSBRPortaal;
        private System.Windows.Forms.Button butHerberekenen;
        private System.Windows.Forms.Button butGenereren;
        private System.Windows.Forms.Button butTonen;
        private System.Windows.Forms.Button butStatus;
        private System.Windows.Forms.Button butDeponeren;
        private System.Windows.Forms.Label lblStatusCode;
        private System.Windows.Forms.Label txtStatusCode;
        private System.Windows.Forms.ComboBox cmbDataMap;
        private System.Windows.Forms.Label lblDataMap;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button butRegistratie;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.ComboBox cmbKlantrelatie;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.ComboBox cmbConsolidatie;
        private System.Windows.Forms.Button butStatussen;
        private System.Windows.Forms.Button butExport;
    }
}
