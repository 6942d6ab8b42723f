#pragma warning disable 1591

namespace MelveNia
{
    partial class FrmToevoegenWijzigenTaxonomie
    {
        /// <summary>
        /// Vereiste designervariabele.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Overige, redelijk standaard voorgedefinieerde variabelen / componenten in Lanlerix
        /// </summary>
        #region Foutafhandeling

        /// <summary>
        /// Overige, redelijk standaard voorgedefinieerde variabelen / componenten in Lanlerix
        /// </summary>
        private Noogen.Validation.ValidationProvider validationProvider;

        #endregion
        /// <summary>
        /// Overige, redelijk standaard voorgedefinieerde variabelen / componenten in Lanlerix
        /// </summary>
        #region Klantgegevens
        /// <summary>
        /// Naam van het formulier
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return this.GetType().Name;
            }
        }
        #endregion
        /// <summary>
        /// Overige, redelijk standaard voorgedefinieerde variabelen / componenten in Lanlerix
        /// </summary>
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
        /// Designer ondersteuning - ga niet deze methode wijzigen
        /// met de inhoud van de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmToevoegenWijzigenTaxonomie));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtDataMap = new System.Windows.Forms.TextBox();
            this.txtNaam = new System.Windows.Forms.TextBox();
            this.pnlKnoppen = new System.Windows.Forms.Panel();
            this.lblBijwerken = new System.Windows.Forms.Label();
            this.pctbBijwerken = new System.Windows.Forms.PictureBox();
            this.lblExporteren = new System.Windows.Forms.Label();
            this.pctbExporteren = new System.Windows.Forms.PictureBox();
            this.lblInstellen = new System.Windows.Forms.Label();
            this.pctbInstellen = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblNaam = new System.Windows.Forms.Label();
            this.tvTaxonomie = new System.Windows.Forms.TreeView();
            this.lblTaxonomieInvoer = new System.Windows.Forms.Label();
            this.cmbTaxonomie = new System.Windows.Forms.ComboBox();
            this.lblTaxonomie = new System.Windows.Forms.Label();
            this.lblDataMap = new System.Windows.Forms.Label();
            this.lblDataMapVoorbeeld = new System.Windows.Forms.Label();
            this.cmbFilter = new System.Windows.Forms.ComboBox();
            this.cmbTaal = new System.Windows.Forms.ComboBox();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblTaal = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.pnlKnoppen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBijwerken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbExporteren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInstellen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtDataMap
            // 
            this.txtDataMap.Location = new System.Drawing.Point(134, 75);
            this.txtDataMap.Name = "txtDataMap";
            this.txtDataMap.Size = new System.Drawing.Size(184, 22);
            this.txtDataMap.TabIndex = 2;
            validationRule1.RegExPattern = "^[^\\\\/:\\*\\?\\\"<>\\|]*$";
            this.validationProvider.SetValidationRule(this.txtDataMap, validationRule1);
            // 
            // txtNaam
            // 
            this.txtNaam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNaam.Location = new System.Drawing.Point(134, 45);
            this.txtNaam.Name = "txtNaam";
            this.txtNaam.Size = new System.Drawing.Size(527, 22);
            this.txtNaam.TabIndex = 1;
            validationRule2.IsRequired = true;
            validationRule2.RegExPattern = "^[^\\\\/:\\*\\?\\\"<>\\|]*$";
            this.validationProvider.SetValidationRule(this.txtNaam, validationRule2);
            // 
            // pnlKnoppen
            // 
            this.pnlKnoppen.BackColor = System.Drawing.Color.White;
            this.pnlKnoppen.Controls.Add(this.lblBijwerken);
            this.pnlKnoppen.Controls.Add(this.pctbBijwerken);
            this.pnlKnoppen.Controls.Add(this.lblExporteren);
            this.pnlKnoppen.Controls.Add(this.pctbExporteren);
            this.pnlKnoppen.Controls.Add(this.lblInstellen);
            this.pnlKnoppen.Controls.Add(this.pctbInstellen);
            this.pnlKnoppen.Controls.Add(this.lblOpslaan);
            this.pnlKnoppen.Controls.Add(this.pctbOpslaan);
            this.pnlKnoppen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKnoppen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKnoppen.Location = new System.Drawing.Point(0, 584);
            this.pnlKnoppen.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.pnlKnoppen.Name = "pnlKnoppen";
            this.pnlKnoppen.Size = new System.Drawing.Size(699, 53);
            this.pnlKnoppen.TabIndex = 43;
            // 
            // lblBijwerken
            // 
            this.lblBijwerken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBijwerken.AutoSize = true;
            this.lblBijwerken.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBijwerken.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBijwerken.Location = new System.Drawing.Point(407, 19);
            this.lblBijwerken.Name = "lblBijwerken";
            this.lblBijwerken.Size = new System.Drawing.Size(75, 16);
            this.lblBijwerken.TabIndex = 67;
            this.lblBijwerken.Text = "Bijwerken";
            // 
            // pctbBijwerken
            // 
            this.pctbBijwerken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbBijwerken.Location = new System.Drawing.Point(363, 12);
            this.pctbBijwerken.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbBijwerken.Name = "pctbBijwerken";
            this.pctbBijwerken.Size = new System.Drawing.Size(147, 30);
            this.pctbBijwerken.TabIndex = 66;
            this.pctbBijwerken.TabStop = false;
            this.pctbBijwerken.Click += new System.EventHandler(this.pctbBijwerken_Click);
            // 
            // lblExporteren
            // 
            this.lblExporteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblExporteren.AutoSize = true;
            this.lblExporteren.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExporteren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExporteren.Location = new System.Drawing.Point(223, 19);
            this.lblExporteren.Name = "lblExporteren";
            this.lblExporteren.Size = new System.Drawing.Size(83, 16);
            this.lblExporteren.TabIndex = 68;
            this.lblExporteren.Text = "Exporteren";
            // 
            // pctbExporteren
            // 
            this.pctbExporteren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbExporteren.Location = new System.Drawing.Point(185, 12);
            this.pctbExporteren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbExporteren.Name = "pctbExporteren";
            this.pctbExporteren.Size = new System.Drawing.Size(147, 30);
            this.pctbExporteren.TabIndex = 68;
            this.pctbExporteren.TabStop = false;
            this.pctbExporteren.Click += new System.EventHandler(this.pctbExporteren_Click);
            // 
            // lblInstellen
            // 
            this.lblInstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInstellen.AutoSize = true;
            this.lblInstellen.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstellen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstellen.Location = new System.Drawing.Point(74, 19);
            this.lblInstellen.Name = "lblInstellen";
            this.lblInstellen.Size = new System.Drawing.Size(66, 16);
            this.lblInstellen.TabIndex = 67;
            this.lblInstellen.Text = "Instellen";
            // 
            // pctbInstellen
            // 
            this.pctbInstellen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbInstellen.Location = new System.Drawing.Point(32, 12);
            this.pctbInstellen.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbInstellen.Name = "pctbInstellen";
            this.pctbInstellen.Size = new System.Drawing.Size(147, 30);
            this.pctbInstellen.TabIndex = 66;
            this.pctbInstellen.TabStop = false;
            this.pctbInstellen.Click += new System.EventHandler(this.pctbInstellen_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(556, 19);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(66, 16);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(516, 12);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // lblNaam
            // 
            this.lblNaam.AutoSize = true;
            this.lblNaam.Location = new System.Drawing.Point(29, 48);
            this.lblNaam.Name = "lblNaam";
            this.lblNaam.Size = new System.Drawing.Size(43, 14);
            this.lblNaam.TabIndex = 44;
            this.lblNaam.Text = "Naam";
            // 
            // tvTaxonomie
            // 
            this.tvTaxonomie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tvTaxonomie.BackColor = System.Drawing.Color.White;
            this.tvTaxonomie.CheckBoxes = true;
            this.tvTaxonomie.Location = new System.Drawing.Point(32, 156);
            this.tvTaxonomie.Name = "tvTaxonomie";
            this.tvTaxonomie.Size = new System.Drawing.Size(629, 422);
            this.tvTaxonomie.TabIndex = 5;
            this.tvTaxonomie.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvTaxonomie_AfterCheck);
            this.tvTaxonomie.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvTaxonomie_NodeMouseClick);
            // 
            // lblTaxonomieInvoer
            // 
            this.lblTaxonomieInvoer.AutoSize = true;
            this.lblTaxonomieInvoer.Location = new System.Drawing.Point(29, 139);
            this.lblTaxonomieInvoer.Name = "lblTaxonomieInvoer";
            this.lblTaxonomieInvoer.Size = new System.Drawing.Size(584, 14);
            this.lblTaxonomieInvoer.TabIndex = 47;
            this.lblTaxonomieInvoer.Text = "Vink aan wat u bij SBR wilt invoeren (element + rechtermuisknop voor overige inst" +
    "ellingen):";
            // 
            // cmbTaxonomie
            // 
            this.cmbTaxonomie.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaxonomie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaxonomie.FormattingEnabled = true;
            this.cmbTaxonomie.Location = new System.Drawing.Point(134, 15);
            this.cmbTaxonomie.Name = "cmbTaxonomie";
            this.cmbTaxonomie.Size = new System.Drawing.Size(527, 22);
            this.cmbTaxonomie.TabIndex = 0;
            this.cmbTaxonomie.SelectionChangeCommitted += new System.EventHandler(this.cmbTaxonomies_SelectionChangeCommitted);
            // 
            // lblTaxonomie
            // 
            this.lblTaxonomie.AutoSize = true;
            this.lblTaxonomie.Location = new System.Drawing.Point(29, 18);
            this.lblTaxonomie.Name = "lblTaxonomie";
            this.lblTaxonomie.Size = new System.Drawing.Size(74, 14);
            this.lblTaxonomie.TabIndex = 50;
            this.lblTaxonomie.Text = "Taxonomie";
            // 
            // lblDataMap
            // 
            this.lblDataMap.AutoSize = true;
            this.lblDataMap.Location = new System.Drawing.Point(29, 78);
            this.lblDataMap.Name = "lblDataMap";
            this.lblDataMap.Size = new System.Drawing.Size(68, 14);
            this.lblDataMap.TabIndex = 55;
            this.lblDataMap.Text = "Data map";
            // 
            // lblDataMapVoorbeeld
            // 
            this.lblDataMapVoorbeeld.AutoSize = true;
            this.lblDataMapVoorbeeld.Location = new System.Drawing.Point(324, 78);
            this.lblDataMapVoorbeeld.Name = "lblDataMapVoorbeeld";
            this.lblDataMapVoorbeeld.Size = new System.Drawing.Size(171, 14);
            this.lblDataMapVoorbeeld.TabIndex = 56;
            this.lblDataMapVoorbeeld.Text = "Bijvoorbeeld: KVK of BANK";
            // 
            // cmbFilter
            // 
            this.cmbFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilter.FormattingEnabled = true;
            this.cmbFilter.Location = new System.Drawing.Point(368, 105);
            this.cmbFilter.Name = "cmbFilter";
            this.cmbFilter.Size = new System.Drawing.Size(142, 22);
            this.cmbFilter.TabIndex = 4;
            this.cmbFilter.SelectionChangeCommitted += new System.EventHandler(this.cmbTonen_SelectionChangeCommitted);
            // 
            // cmbTaal
            // 
            this.cmbTaal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaal.FormattingEnabled = true;
            this.cmbTaal.Location = new System.Drawing.Point(134, 105);
            this.cmbTaal.Name = "cmbTaal";
            this.cmbTaal.Size = new System.Drawing.Size(184, 22);
            this.cmbTaal.TabIndex = 3;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(324, 108);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(38, 14);
            this.lblFilter.TabIndex = 58;
            this.lblFilter.Text = "Filter";
            // 
            // lblTaal
            // 
            this.lblTaal.AutoSize = true;
            this.lblTaal.Location = new System.Drawing.Point(29, 108);
            this.lblTaal.Name = "lblTaal";
            this.lblTaal.Size = new System.Drawing.Size(32, 14);
            this.lblTaal.TabIndex = 59;
            this.lblTaal.Text = "Taal";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(516, 105);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(145, 22);
            this.txtFilter.TabIndex = 60;
            this.txtFilter.Leave += new System.EventHandler(this.txtFilter_Leave);
            // 
            // FrmToevoegenWijzigenTaxonomie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(699, 637);
            this.Controls.Add(this.txtFilter);
            this.Controls.Add(this.lblTaal);
            this.Controls.Add(this.lblFilter);
            this.Controls.Add(this.cmbTaal);
            this.Controls.Add(this.cmbFilter);
            this.Controls.Add(this.lblDataMapVoorbeeld);
            this.Controls.Add(this.txtDataMap);
            this.Controls.Add(this.lblDataMap);
            this.Controls.Add(this.txtNaam);
            this.Controls.Add(this.cmbTaxonomie);
            this.Controls.Add(this.lblTaxonomie);
            this.Controls.Add(this.lblTaxonomieInvoer);
            this.Controls.Add(this.tvTaxonomie);
            this.Controls.Add(this.lblNaam);
            this.Controls.Add(this.pnlKnoppen);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmToevoegenWijzigenTaxonomie";
            this.Text = "Toevoegen/Wijzigen Taxonomie";
            this.pnlKnoppen.ResumeLayout(false);
            this.pnlKnoppen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBijwerken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbExporteren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInstellen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlKnoppen;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblNaam;
        private System.Windows.Forms.TreeView tvTaxonomie;
        private System.Windows.Forms.Label lblTaxonomieInvoer;
        private System.Windows.Forms.ComboBox cmbTaxonomie;
        private System.Windows.Forms.Label lblTaxonomie;
        private System.Windows.Forms.TextBox txtNaam;
        private System.Windows.Forms.Label lblInstellen;
        private System.Windows.Forms.PictureBox pctbInstellen;
        private System.Windows.Forms.TextBox txtDataMap;
        private System.Windows.Forms.Label lblDataMap;
        private System.Windows.Forms.Label lblDataMapVoorbeeld;
        private System.Windows.Forms.Label lblExporteren;
        private System.Windows.Forms.PictureBox pctbExporteren;
        private System.Windows.Forms.ComboBox cmbFilter;
        private System.Windows.Forms.Label lblBijwerken;
        private System.Windows.Forms.PictureBox pctbBijwerken;
        private System.Windows.Forms.ComboBox cmbTaal;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.Label lblTaal;
        private System.Windows.Forms.TextBox txtFilter;
    }
}

#pragma warning restore 1591
