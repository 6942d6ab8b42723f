namespace MelveNia
{
    partial class FrmBudgetAanmaken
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBudgetAanmaken));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.grpAanmakenVanuit = new System.Windows.Forms.GroupBox();
            this.chkKostenplaatsen = new System.Windows.Forms.CheckBox();
            this.lblBronScenario = new System.Windows.Forms.Label();
            this.cmbBronScenario = new System.Windows.Forms.ComboBox();
            this.cmbBronAdministratie = new System.Windows.Forms.ComboBox();
            this.lblBronAdministratie = new System.Windows.Forms.Label();
            this.cmbBronJaar = new System.Windows.Forms.ComboBox();
            this.lblBronJaar = new System.Windows.Forms.Label();
            this.grdvwMutatiePercentages = new System.Windows.Forms.DataGridView();
            this.cmbBronBudget = new System.Windows.Forms.ComboBox();
            this.lblBronBudget = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.lblAanmaken = new System.Windows.Forms.Label();
            this.pctbAanmaken = new System.Windows.Forms.PictureBox();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.grpAanmakenVoor = new System.Windows.Forms.GroupBox();
            this.lblBudgetJaarText = new System.Windows.Forms.Label();
            this.lblBudgetJaar = new System.Windows.Forms.Label();
            this.lblBudgetScenarioText = new System.Windows.Forms.Label();
            this.lblBudgetAdministratieText = new System.Windows.Forms.Label();
            this.lblBudgetScenario = new System.Windows.Forms.Label();
            this.lblBudgetAdministratie = new System.Windows.Forms.Label();
            this.lblKostenplaatsen = new System.Windows.Forms.Label();
            this.grpAanmakenVanuit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwMutatiePercentages)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAanmaken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            this.grpAanmakenVoor.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // grpAanmakenVanuit
            // 
            this.grpAanmakenVanuit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAanmakenVanuit.Controls.Add(this.lblKostenplaatsen);
            this.grpAanmakenVanuit.Controls.Add(this.chkKostenplaatsen);
            this.grpAanmakenVanuit.Controls.Add(this.lblBronScenario);
            this.grpAanmakenVanuit.Controls.Add(this.cmbBronScenario);
            this.grpAanmakenVanuit.Controls.Add(this.cmbBronAdministratie);
            this.grpAanmakenVanuit.Controls.Add(this.lblBronAdministratie);
            this.grpAanmakenVanuit.Controls.Add(this.cmbBronJaar);
            this.grpAanmakenVanuit.Controls.Add(this.lblBronJaar);
            this.grpAanmakenVanuit.Controls.Add(this.grdvwMutatiePercentages);
            this.grpAanmakenVanuit.Controls.Add(this.cmbBronBudget);
            this.grpAanmakenVanuit.Controls.Add(this.lblBronBudget);
            this.grpAanmakenVanuit.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpAanmakenVanuit.Location = new System.Drawing.Point(36, 184);
            this.grpAanmakenVanuit.Name = "grpAanmakenVanuit";
            this.grpAanmakenVanuit.Size = new System.Drawing.Size(787, 443);
            this.grpAanmakenVanuit.TabIndex = 79;
            this.grpAanmakenVanuit.TabStop = false;
            this.grpAanmakenVanuit.Text = "Budget aanmaken vanuit";
            // 
            // chkKostenplaatsen
            // 
            this.chkKostenplaatsen.AutoSize = true;
            this.chkKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKostenplaatsen.Location = new System.Drawing.Point(726, 36);
            this.chkKostenplaatsen.Name = "chkKostenplaatsen";
            this.chkKostenplaatsen.Size = new System.Drawing.Size(15, 14);
            this.chkKostenplaatsen.TabIndex = 8;
            this.chkKostenplaatsen.UseVisualStyleBackColor = true;
            // 
            // lblBronScenario
            // 
            this.lblBronScenario.AutoSize = true;
            this.lblBronScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBronScenario.Location = new System.Drawing.Point(34, 106);
            this.lblBronScenario.Name = "lblBronScenario";
            this.lblBronScenario.Size = new System.Drawing.Size(61, 14);
            this.lblBronScenario.TabIndex = 7;
            this.lblBronScenario.Text = "Scenario";
            // 
            // cmbBronScenario
            // 
            this.cmbBronScenario.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBronScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBronScenario.FormattingEnabled = true;
            this.cmbBronScenario.Location = new System.Drawing.Point(241, 104);
            this.cmbBronScenario.Name = "cmbBronScenario";
            this.cmbBronScenario.Size = new System.Drawing.Size(229, 22);
            this.cmbBronScenario.TabIndex = 2;
            this.cmbBronScenario.SelectedIndexChanged += new System.EventHandler(this.cmbBronScenario_SelectedIndexChanged);
            // 
            // cmbBronAdministratie
            // 
            this.cmbBronAdministratie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBronAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBronAdministratie.FormattingEnabled = true;
            this.cmbBronAdministratie.Location = new System.Drawing.Point(241, 34);
            this.cmbBronAdministratie.Name = "cmbBronAdministratie";
            this.cmbBronAdministratie.Size = new System.Drawing.Size(351, 22);
            this.cmbBronAdministratie.TabIndex = 0;
            this.cmbBronAdministratie.SelectedIndexChanged += new System.EventHandler(this.cmbBronAdministratie_SelectedIndexChanged);
            // 
            // lblBronAdministratie
            // 
            this.lblBronAdministratie.AutoSize = true;
            this.lblBronAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBronAdministratie.Location = new System.Drawing.Point(34, 36);
            this.lblBronAdministratie.Name = "lblBronAdministratie";
            this.lblBronAdministratie.Size = new System.Drawing.Size(89, 14);
            this.lblBronAdministratie.TabIndex = 5;
            this.lblBronAdministratie.Text = "Administratie";
            // 
            // cmbBronJaar
            // 
            this.cmbBronJaar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBronJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBronJaar.FormattingEnabled = true;
            this.cmbBronJaar.Location = new System.Drawing.Point(241, 139);
            this.cmbBronJaar.Name = "cmbBronJaar";
            this.cmbBronJaar.Size = new System.Drawing.Size(116, 22);
            this.cmbBronJaar.TabIndex = 3;
            // 
            // lblBronJaar
            // 
            this.lblBronJaar.AutoSize = true;
            this.lblBronJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBronJaar.Location = new System.Drawing.Point(34, 141);
            this.lblBronJaar.Name = "lblBronJaar";
            this.lblBronJaar.Size = new System.Drawing.Size(33, 14);
            this.lblBronJaar.TabIndex = 3;
            this.lblBronJaar.Text = "Jaar";
            // 
            // grdvwMutatiePercentages
            // 
            this.grdvwMutatiePercentages.AllowUserToAddRows = false;
            this.grdvwMutatiePercentages.AllowUserToDeleteRows = false;
            this.grdvwMutatiePercentages.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwMutatiePercentages.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwMutatiePercentages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwMutatiePercentages.BackgroundColor = System.Drawing.Color.White;
            this.grdvwMutatiePercentages.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwMutatiePercentages.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwMutatiePercentages.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwMutatiePercentages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdvwMutatiePercentages.EnableHeadersVisualStyles = false;
            this.grdvwMutatiePercentages.Location = new System.Drawing.Point(37, 179);
            this.grdvwMutatiePercentages.Name = "grdvwMutatiePercentages";
            this.grdvwMutatiePercentages.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdvwMutatiePercentages.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwMutatiePercentages.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwMutatiePercentages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.grdvwMutatiePercentages.Size = new System.Drawing.Size(718, 240);
            this.grdvwMutatiePercentages.TabIndex = 4;
            // 
            // cmbBronBudget
            // 
            this.cmbBronBudget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBronBudget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBronBudget.FormattingEnabled = true;
            this.cmbBronBudget.Location = new System.Drawing.Point(241, 69);
            this.cmbBronBudget.Name = "cmbBronBudget";
            this.cmbBronBudget.Size = new System.Drawing.Size(116, 22);
            this.cmbBronBudget.TabIndex = 1;
            this.cmbBronBudget.SelectedIndexChanged += new System.EventHandler(this.cmbBronBudget_SelectedIndexChanged);
            // 
            // lblBronBudget
            // 
            this.lblBronBudget.AutoSize = true;
            this.lblBronBudget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBronBudget.Location = new System.Drawing.Point(34, 71);
            this.lblBronBudget.Name = "lblBronBudget";
            this.lblBronBudget.Size = new System.Drawing.Size(36, 14);
            this.lblBronBudget.TabIndex = 0;
            this.lblBronBudget.Text = "Bron";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.lblAanmaken);
            this.panel1.Controls.Add(this.pctbAanmaken);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 644);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 52);
            this.panel1.TabIndex = 86;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOpslaan.Location = new System.Drawing.Point(735, 18);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 2;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(693, 10);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 92;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAnnuleren.Location = new System.Drawing.Point(423, 18);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 0;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // lblAanmaken
            // 
            this.lblAanmaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAanmaken.AutoSize = true;
            this.lblAanmaken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblAanmaken.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblAanmaken.Location = new System.Drawing.Point(573, 18);
            this.lblAanmaken.Name = "lblAanmaken";
            this.lblAanmaken.Size = new System.Drawing.Size(76, 14);
            this.lblAanmaken.TabIndex = 1;
            this.lblAanmaken.Text = "Aanmaken";
            // 
            // pctbAanmaken
            // 
            this.pctbAanmaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAanmaken.Location = new System.Drawing.Point(538, 10);
            this.pctbAanmaken.Name = "pctbAanmaken";
            this.pctbAanmaken.Size = new System.Drawing.Size(147, 30);
            this.pctbAanmaken.TabIndex = 86;
            this.pctbAanmaken.TabStop = false;
            this.pctbAanmaken.Click += new System.EventHandler(this.pctbAanmaken_Click);
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(385, 10);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(147, 30);
            this.pctbAnnuleren.TabIndex = 90;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.pctbAnnuleren_Click);
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(33, 18);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom1.TabIndex = 88;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(106, 18);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(62, 13);
            this.lblTitelKolom2.TabIndex = 87;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // grpAanmakenVoor
            // 
            this.grpAanmakenVoor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetJaarText);
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetJaar);
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetScenarioText);
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetAdministratieText);
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetScenario);
            this.grpAanmakenVoor.Controls.Add(this.lblBudgetAdministratie);
            this.grpAanmakenVoor.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold);
            this.grpAanmakenVoor.Location = new System.Drawing.Point(36, 44);
            this.grpAanmakenVoor.Name = "grpAanmakenVoor";
            this.grpAanmakenVoor.Size = new System.Drawing.Size(787, 134);
            this.grpAanmakenVoor.TabIndex = 89;
            this.grpAanmakenVoor.TabStop = false;
            this.grpAanmakenVoor.Text = "Budget aanmaken voor";
            // 
            // lblBudgetJaarText
            // 
            this.lblBudgetJaarText.AutoSize = true;
            this.lblBudgetJaarText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetJaarText.Location = new System.Drawing.Point(238, 106);
            this.lblBudgetJaarText.Name = "lblBudgetJaarText";
            this.lblBudgetJaarText.Size = new System.Drawing.Size(0, 14);
            this.lblBudgetJaarText.TabIndex = 11;
            // 
            // lblBudgetJaar
            // 
            this.lblBudgetJaar.AutoSize = true;
            this.lblBudgetJaar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetJaar.Location = new System.Drawing.Point(34, 106);
            this.lblBudgetJaar.Name = "lblBudgetJaar";
            this.lblBudgetJaar.Size = new System.Drawing.Size(33, 14);
            this.lblBudgetJaar.TabIndex = 10;
            this.lblBudgetJaar.Text = "Jaar";
            // 
            // lblBudgetScenarioText
            // 
            this.lblBudgetScenarioText.AutoSize = true;
            this.lblBudgetScenarioText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenarioText.Location = new System.Drawing.Point(238, 71);
            this.lblBudgetScenarioText.Name = "lblBudgetScenarioText";
            this.lblBudgetScenarioText.Size = new System.Drawing.Size(0, 14);
            this.lblBudgetScenarioText.TabIndex = 9;
            // 
            // lblBudgetAdministratieText
            // 
            this.lblBudgetAdministratieText.AutoSize = true;
            this.lblBudgetAdministratieText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetAdministratieText.Location = new System.Drawing.Point(238, 36);
            this.lblBudgetAdministratieText.Name = "lblBudgetAdministratieText";
            this.lblBudgetAdministratieText.Size = new System.Drawing.Size(0, 14);
            this.lblBudgetAdministratieText.TabIndex = 8;
            // 
            // lblBudgetScenario
            // 
            this.lblBudgetScenario.AutoSize = true;
            this.lblBudgetScenario.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetScenario.Location = new System.Drawing.Point(34, 71);
            this.lblBudgetScenario.Name = "lblBudgetScenario";
            this.lblBudgetScenario.Size = new System.Drawing.Size(61, 14);
            this.lblBudgetScenario.TabIndex = 7;
            this.lblBudgetScenario.Text = "Scenario";
            // 
            // lblBudgetAdministratie
            // 
            this.lblBudgetAdministratie.AutoSize = true;
            this.lblBudgetAdministratie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBudgetAdministratie.Location = new System.Drawing.Point(34, 36);
            this.lblBudgetAdministratie.Name = "lblBudgetAdministratie";
            this.lblBudgetAdministratie.Size = new System.Drawing.Size(89, 14);
            this.lblBudgetAdministratie.TabIndex = 6;
            this.lblBudgetAdministratie.Text = "Administratie";
            // 
            // lblKostenplaatsen
            // 
            this.lblKostenplaatsen.AutoSize = true;
            this.lblKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblKostenplaatsen.Location = new System.Drawing.Point(598, 36);
            this.lblKostenplaatsen.Name = "lblKostenplaatsen";
            this.lblKostenplaatsen.Size = new System.Drawing.Size(134, 14);
            this.lblKostenplaatsen.TabIndex = 9;
            this.lblKostenplaatsen.Text = "Ook kostenplaatsen";
            // 
            // FrmBudgetAanmaken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(852, 696);
            this.Controls.Add(this.grpAanmakenVoor);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpAanmakenVanuit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmBudgetAanmaken";
            this.Text = "Aanmaken budget";
            this.Load += new System.EventHandler(this.FrmBudgetAanmaken_Load);
            this.grpAanmakenVanuit.ResumeLayout(false);
            this.grpAanmakenVanuit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwMutatiePercentages)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAanmaken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            this.grpAanmakenVoor.ResumeLayout(false);
            this.grpAanmakenVoor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.GroupBox grpAanmakenVanuit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctbAanmaken;
        private System.Windows.Forms.Label lblAanmaken;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblBronBudget;
        private System.Windows.Forms.ComboBox cmbBronBudget;
        private System.Windows.Forms.DataGridView grdvwMutatiePercentages;
        private System.Windows.Forms.ComboBox cmbBronJaar;
        private System.Windows.Forms.Label lblBronJaar;
        private System.Windows.Forms.ComboBox cmbBronAdministratie;
        private System.Windows.Forms.Label lblBronAdministratie;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.GroupBox grpAanmakenVoor;
        private System.Windows.Forms.Label lblBudgetScenarioText;
        private System.Windows.Forms.Label lblBudgetAdministratieText;
        private System.Windows.Forms.Label lblBudgetScenario;
        private System.Windows.Forms.Label lblBudgetAdministratie;
        private System.Windows.Forms.Label lblBudgetJaarText;
        private System.Windows.Forms.Label lblBudgetJaar;
        private System.Windows.Forms.ComboBox cmbBronScenario;
        private System.Windows.Forms.Label lblBronScenario;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.CheckBox chkKostenplaatsen;
        private System.Windows.Forms.Label lblKostenplaatsen;
    }
}
