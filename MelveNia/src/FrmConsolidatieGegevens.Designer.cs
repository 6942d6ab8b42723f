namespace MelveNia
{
    partial class FrmConsolidatieGegevens
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageListDataGridView;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblOvernemen;
        private System.Windows.Forms.PictureBox pctbOvernemen;
        private System.Windows.Forms.SplitContainer spcConsolidatieGegevens;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.DataGridView grdvwConsolidaties;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.DataGridView grdvwItemsInConsolidatie;
        private System.Windows.Forms.Label lblTitelKolomKlant3;
        private System.Windows.Forms.Label lblTitelKolomKlant2;
        private System.Windows.Forms.Label lblTitelKolomKlant1;
        private System.Windows.Forms.Label lblTitelKolomKlant5;
        private System.Windows.Forms.Label lblTitelKolomKlant4;
        private System.Windows.Forms.Label lblTitelKolomKlant6;
        private System.Windows.Forms.Label lblKopieMaken;
        private System.Windows.Forms.PictureBox pctbKopieMaken;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblNieuw;
        private System.Windows.Forms.PictureBox pctbNieuw;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlConsolidaties;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConsolidatieGegevens));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.imageListDataGridView = new System.Windows.Forms.ImageList(this.components);
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant6 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant3 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant2 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant1 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant5 = new System.Windows.Forms.Label();
            this.lblTitelKolomKlant4 = new System.Windows.Forms.Label();
            this.pnlKader = new CustomPanel();
            this.pnlConsolidaties = new System.Windows.Forms.Panel();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblNieuw = new System.Windows.Forms.Label();
            this.spcConsolidatieGegevens = new System.Windows.Forms.SplitContainer();
            this.grdvwConsolidaties = new System.Windows.Forms.DataGridView();
            this.grdvwItemsInConsolidatie = new System.Windows.Forms.DataGridView();
            this.lblKopieMaken = new System.Windows.Forms.Label();
            this.pctbNieuw = new System.Windows.Forms.PictureBox();
            this.lblOvernemen = new System.Windows.Forms.Label();
            this.pctbKopieMaken = new System.Windows.Forms.PictureBox();
            this.pctbOvernemen = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlConsolidaties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcConsolidatieGegevens)).BeginInit();
            this.spcConsolidatieGegevens.Panel1.SuspendLayout();
            this.spcConsolidatieGegevens.Panel2.SuspendLayout();
            this.spcConsolidatieGegevens.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwConsolidaties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwItemsInConsolidatie)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKopieMaken)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOvernemen)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListDataGridView
            // 
            this.imageListDataGridView.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListDataGridView.ImageSize = new System.Drawing.Size(32, 32);
            this.imageListDataGridView.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(928, 121);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom3.TabIndex = 24;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(928, 93);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 22;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(928, 107);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom2.TabIndex = 23;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolomKlant6
            // 
            this.lblTitelKolomKlant6.AutoSize = true;
            this.lblTitelKolomKlant6.Location = new System.Drawing.Point(928, 205);
            this.lblTitelKolomKlant6.Name = "lblTitelKolomKlant6";
            this.lblTitelKolomKlant6.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant6.TabIndex = 34;
            this.lblTitelKolomKlant6.Text = "TitelKolom6";
            this.lblTitelKolomKlant6.Visible = false;
            // 
            // lblTitelKolomKlant3
            // 
            this.lblTitelKolomKlant3.AutoSize = true;
            this.lblTitelKolomKlant3.Location = new System.Drawing.Point(928, 163);
            this.lblTitelKolomKlant3.Name = "lblTitelKolomKlant3";
            this.lblTitelKolomKlant3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant3.TabIndex = 31;
            this.lblTitelKolomKlant3.Text = "TitelKolom3";
            this.lblTitelKolomKlant3.Visible = false;
            // 
            // lblTitelKolomKlant2
            // 
            this.lblTitelKolomKlant2.AutoSize = true;
            this.lblTitelKolomKlant2.Location = new System.Drawing.Point(928, 149);
            this.lblTitelKolomKlant2.Name = "lblTitelKolomKlant2";
            this.lblTitelKolomKlant2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant2.TabIndex = 30;
            this.lblTitelKolomKlant2.Text = "TitelKolom2";
            this.lblTitelKolomKlant2.Visible = false;
            // 
            // lblTitelKolomKlant1
            // 
            this.lblTitelKolomKlant1.AutoSize = true;
            this.lblTitelKolomKlant1.Location = new System.Drawing.Point(928, 135);
            this.lblTitelKolomKlant1.Name = "lblTitelKolomKlant1";
            this.lblTitelKolomKlant1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant1.TabIndex = 29;
            this.lblTitelKolomKlant1.Text = "TitelKolom1";
            this.lblTitelKolomKlant1.Visible = false;
            // 
            // lblTitelKolomKlant5
            // 
            this.lblTitelKolomKlant5.AutoSize = true;
            this.lblTitelKolomKlant5.Location = new System.Drawing.Point(928, 191);
            this.lblTitelKolomKlant5.Name = "lblTitelKolomKlant5";
            this.lblTitelKolomKlant5.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant5.TabIndex = 26;
            this.lblTitelKolomKlant5.Text = "TitelKolom5";
            this.lblTitelKolomKlant5.Visible = false;
            // 
            // lblTitelKolomKlant4
            // 
            this.lblTitelKolomKlant4.AutoSize = true;
            this.lblTitelKolomKlant4.Location = new System.Drawing.Point(928, 177);
            this.lblTitelKolomKlant4.Name = "lblTitelKolomKlant4";
            this.lblTitelKolomKlant4.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolomKlant4.TabIndex = 25;
            this.lblTitelKolomKlant4.Text = "TitelKolom4";
            this.lblTitelKolomKlant4.Visible = false;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlConsolidaties);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 30;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlConsolidaties
            // 
            this.pnlConsolidaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConsolidaties.Controls.Add(this.txtFilter);
            this.pnlConsolidaties.Controls.Add(this.lblNieuw);
            this.pnlConsolidaties.Controls.Add(this.spcConsolidatieGegevens);
            this.pnlConsolidaties.Controls.Add(this.lblKopieMaken);
            this.pnlConsolidaties.Controls.Add(this.pctbNieuw);
            this.pnlConsolidaties.Controls.Add(this.lblOvernemen);
            this.pnlConsolidaties.Controls.Add(this.pctbKopieMaken);
            this.pnlConsolidaties.Controls.Add(this.pctbOvernemen);
            this.pnlConsolidaties.Location = new System.Drawing.Point(0, 8);
            this.pnlConsolidaties.Name = "pnlConsolidaties";
            this.pnlConsolidaties.Size = new System.Drawing.Size(914, 570);
            this.pnlConsolidaties.TabIndex = 0;
            this.pnlConsolidaties.Visible = false;
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(21, 12);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(340, 22);
            this.txtFilter.TabIndex = 35;
            this.txtFilter.Tag = "Zoeken";
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            this.txtFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyUp);
            // 
            // lblNieuw
            // 
            this.lblNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNieuw.AutoSize = true;
            this.lblNieuw.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNieuw.ForeColor = System.Drawing.Color.Black;
            this.lblNieuw.Location = new System.Drawing.Point(789, 545);
            this.lblNieuw.Name = "lblNieuw";
            this.lblNieuw.Size = new System.Drawing.Size(49, 14);
            this.lblNieuw.TabIndex = 70;
            this.lblNieuw.Text = "Nieuw";
            // 
            // spcConsolidatieGegevens
            // 
            this.spcConsolidatieGegevens.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcConsolidatieGegevens.Location = new System.Drawing.Point(21, 54);
            this.spcConsolidatieGegevens.Name = "spcConsolidatieGegevens";
            // 
            // spcConsolidatieGegevens.Panel1
            // 
            this.spcConsolidatieGegevens.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.spcConsolidatieGegevens.Panel1.Controls.Add(this.grdvwConsolidaties);
            // 
            // spcConsolidatieGegevens.Panel2
            // 
            this.spcConsolidatieGegevens.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.spcConsolidatieGegevens.Panel2.Controls.Add(this.grdvwItemsInConsolidatie);
            this.spcConsolidatieGegevens.Size = new System.Drawing.Size(872, 468);
            this.spcConsolidatieGegevens.SplitterDistance = 433;
            this.spcConsolidatieGegevens.TabIndex = 29;
            // 
            // grdvwConsolidaties
            // 
            this.grdvwConsolidaties.AllowUserToAddRows = false;
            this.grdvwConsolidaties.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwConsolidaties.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwConsolidaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwConsolidaties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwConsolidaties.BackgroundColor = System.Drawing.Color.White;
            this.grdvwConsolidaties.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdvwConsolidaties.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwConsolidaties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwConsolidaties.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwConsolidaties.ColumnHeadersHeight = 40;
            this.grdvwConsolidaties.Location = new System.Drawing.Point(3, 3);
            this.grdvwConsolidaties.MultiSelect = false;
            this.grdvwConsolidaties.Name = "grdvwConsolidaties";
            this.grdvwConsolidaties.ReadOnly = true;
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwConsolidaties.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwConsolidaties.RowTemplate.Height = 40;
            this.grdvwConsolidaties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwConsolidaties.Size = new System.Drawing.Size(423, 459);
            this.grdvwConsolidaties.TabIndex = 0;
            this.grdvwConsolidaties.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwKlantrelaties_CellClick);
            this.grdvwConsolidaties.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwConsolidaties_CellDoubleClick);
            this.grdvwConsolidaties.SelectionChanged += new System.EventHandler(this.grdvwConsolidaties_SelectionChanged);
            // 
            // grdvwItemsInConsolidatie
            // 
            this.grdvwItemsInConsolidatie.AllowUserToAddRows = false;
            this.grdvwItemsInConsolidatie.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwItemsInConsolidatie.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.grdvwItemsInConsolidatie.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwItemsInConsolidatie.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwItemsInConsolidatie.BackgroundColor = System.Drawing.Color.White;
            this.grdvwItemsInConsolidatie.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdvwItemsInConsolidatie.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwItemsInConsolidatie.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwItemsInConsolidatie.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.grdvwItemsInConsolidatie.ColumnHeadersHeight = 40;
            this.grdvwItemsInConsolidatie.Location = new System.Drawing.Point(3, 3);
            this.grdvwItemsInConsolidatie.MultiSelect = false;
            this.grdvwItemsInConsolidatie.Name = "grdvwItemsInConsolidatie";
            this.grdvwItemsInConsolidatie.ReadOnly = true;
            this.grdvwItemsInConsolidatie.RowHeadersVisible = false;
            this.grdvwItemsInConsolidatie.RowHeadersWidth = 40;
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(79)))), ((int)(((byte)(29)))));
            this.grdvwItemsInConsolidatie.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.grdvwItemsInConsolidatie.RowTemplate.Height = 40;
            this.grdvwItemsInConsolidatie.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwItemsInConsolidatie.Size = new System.Drawing.Size(430, 459);
            this.grdvwItemsInConsolidatie.TabIndex = 32;
            // 
            // lblKopieMaken
            // 
            this.lblKopieMaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKopieMaken.AutoSize = true;
            this.lblKopieMaken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKopieMaken.ForeColor = System.Drawing.Color.Black;
            this.lblKopieMaken.Location = new System.Drawing.Point(52, 545);
            this.lblKopieMaken.Name = "lblKopieMaken";
            this.lblKopieMaken.Size = new System.Drawing.Size(92, 14);
            this.lblKopieMaken.TabIndex = 68;
            this.lblKopieMaken.Text = "Kopie maken";
            // 
            // pctbNieuw
            // 
            this.pctbNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbNieuw.Location = new System.Drawing.Point(746, 538);
            this.pctbNieuw.Name = "pctbNieuw";
            this.pctbNieuw.Size = new System.Drawing.Size(147, 30);
            this.pctbNieuw.TabIndex = 69;
            this.pctbNieuw.TabStop = false;
            this.pctbNieuw.Click += new System.EventHandler(this.pctbNieuw_Click);
            // 
            // lblOvernemen
            // 
            this.lblOvernemen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOvernemen.AutoSize = true;
            this.lblOvernemen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOvernemen.ForeColor = System.Drawing.Color.Black;
            this.lblOvernemen.Location = new System.Drawing.Point(626, 545);
            this.lblOvernemen.Name = "lblOvernemen";
            this.lblOvernemen.Size = new System.Drawing.Size(84, 14);
            this.lblOvernemen.TabIndex = 66;
            this.lblOvernemen.Text = "Overnemen";
            // 
            // pctbKopieMaken
            // 
            this.pctbKopieMaken.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbKopieMaken.Location = new System.Drawing.Point(21, 538);
            this.pctbKopieMaken.Name = "pctbKopieMaken";
            this.pctbKopieMaken.Size = new System.Drawing.Size(147, 30);
            this.pctbKopieMaken.TabIndex = 67;
            this.pctbKopieMaken.TabStop = false;
            this.pctbKopieMaken.Click += new System.EventHandler(this.pctbKopieMaken_Click);
            // 
            // pctbOvernemen
            // 
            this.pctbOvernemen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOvernemen.Location = new System.Drawing.Point(589, 538);
            this.pctbOvernemen.Name = "pctbOvernemen";
            this.pctbOvernemen.Size = new System.Drawing.Size(147, 30);
            this.pctbOvernemen.TabIndex = 65;
            this.pctbOvernemen.TabStop = false;
            this.pctbOvernemen.Click += new System.EventHandler(this.Overnemen_Click);
            // 
            // FrmConsolidatieGegevens
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.lblTitelKolomKlant6);
            this.Controls.Add(this.pnlKader);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolomKlant3);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolomKlant2);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolomKlant1);
            this.Controls.Add(this.lblTitelKolomKlant5);
            this.Controls.Add(this.lblTitelKolomKlant4);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmConsolidatieGegevens";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmConsolidatieGegevens";
            this.Shown += new System.EventHandler(this.FrmConsolidatieGegevens_Shown);
            this.pnlKader.ResumeLayout(false);
            this.pnlConsolidaties.ResumeLayout(false);
            this.pnlConsolidaties.PerformLayout();
            this.spcConsolidatieGegevens.Panel1.ResumeLayout(false);
            this.spcConsolidatieGegevens.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcConsolidatieGegevens)).EndInit();
            this.spcConsolidatieGegevens.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwConsolidaties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwItemsInConsolidatie)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKopieMaken)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOvernemen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
