namespace MelveNia
{
    partial class FrmOpenenRapportage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpenenRapportage));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tabSBR = new System.Windows.Forms.Panel();
            this.ttxSBR = new System.Windows.Forms.Label();
            this.tabExport = new System.Windows.Forms.Panel();
            this.ttxExport = new System.Windows.Forms.Label();
            this.tabKostenplaatsen = new System.Windows.Forms.Panel();
            this.ttxKostenplaatsen = new System.Windows.Forms.Label();
            this.tabGeconsolideerd = new System.Windows.Forms.Panel();
            this.ttxGeconsolideerd = new System.Windows.Forms.Label();
            this.tabEnkelvoudig = new System.Windows.Forms.Panel();
            this.ttxEnkelvoudig = new System.Windows.Forms.Label();
            this.tabDashboard = new System.Windows.Forms.Panel();
            this.ttxDashboard = new System.Windows.Forms.Label();
            this.tabAnalyse = new System.Windows.Forms.Panel();
            this.ttxAnalyse = new System.Windows.Forms.Label();
            this.picSelectie = new System.Windows.Forms.PictureBox();
            this.pnlKader = new MelveNia.CustomPanel();
            this.pnlProjecten = new System.Windows.Forms.Panel();
            this.pnlEnkelvoudig = new System.Windows.Forms.Panel();
            this.pnlExport = new System.Windows.Forms.Panel();
            this.pnlExporterenNaar = new System.Windows.Forms.Panel();
            this.cmbExport = new System.Windows.Forms.ComboBox();
            this.lblExport = new System.Windows.Forms.Label();
            this.pnlRapportages = new System.Windows.Forms.Panel();
            this.lblToonKostenplaatsen = new System.Windows.Forms.Label();
            this.pctbToonKostenplaatsen = new System.Windows.Forms.PictureBox();
            this.lblLanlerixOnline = new System.Windows.Forms.Label();
            this.pctbLanlerixOnline = new System.Windows.Forms.PictureBox();
            this.lblGenereren = new System.Windows.Forms.Label();
            this.pctbGenereren = new System.Windows.Forms.PictureBox();
            this.pnlSBR = new System.Windows.Forms.Panel();
            this.pnlDashboard = new System.Windows.Forms.Panel();
            this.pnlAnalyse = new System.Windows.Forms.Panel();
            this.pnlGeconsolideerd = new System.Windows.Forms.Panel();
            this.pnlKostenplaatsen = new System.Windows.Forms.Panel();
            this.tabProjecten = new System.Windows.Forms.Panel();
            this.ttxProjecten = new System.Windows.Forms.Label();
            this.tabSBR.SuspendLayout();
            this.tabExport.SuspendLayout();
            this.tabKostenplaatsen.SuspendLayout();
            this.tabGeconsolideerd.SuspendLayout();
            this.tabEnkelvoudig.SuspendLayout();
            this.tabDashboard.SuspendLayout();
            this.tabAnalyse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).BeginInit();
            this.pnlKader.SuspendLayout();
            this.pnlExport.SuspendLayout();
            this.pnlExporterenNaar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToonKostenplaatsen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLanlerixOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbGenereren)).BeginInit();
            this.tabProjecten.SuspendLayout();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // tabSBR
            // 
            this.tabSBR.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabSBR.Controls.Add(this.ttxSBR);
            this.tabSBR.Location = new System.Drawing.Point(655, 13);
            this.tabSBR.Name = "tabSBR";
            this.tabSBR.Size = new System.Drawing.Size(107, 36);
            this.tabSBR.TabIndex = 58;
            this.tabSBR.Tag = "tab7";
            this.tabSBR.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxSBR
            // 
            this.ttxSBR.AutoSize = true;
            this.ttxSBR.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxSBR.Location = new System.Drawing.Point(3, 12);
            this.ttxSBR.Name = "ttxSBR";
            this.ttxSBR.Size = new System.Drawing.Size(34, 14);
            this.ttxSBR.TabIndex = 55;
            this.ttxSBR.Text = "SBR";
            this.ttxSBR.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabExport
            // 
            this.tabExport.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabExport.Controls.Add(this.ttxExport);
            this.tabExport.Location = new System.Drawing.Point(548, 13);
            this.tabExport.Name = "tabExport";
            this.tabExport.Size = new System.Drawing.Size(107, 36);
            this.tabExport.TabIndex = 55;
            this.tabExport.Tag = "tab6";
            this.tabExport.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxExport
            // 
            this.ttxExport.AutoSize = true;
            this.ttxExport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxExport.Location = new System.Drawing.Point(3, 12);
            this.ttxExport.Name = "ttxExport";
            this.ttxExport.Size = new System.Drawing.Size(50, 14);
            this.ttxExport.TabIndex = 55;
            this.ttxExport.Text = "Export";
            this.ttxExport.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabKostenplaatsen
            // 
            this.tabKostenplaatsen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabKostenplaatsen.Controls.Add(this.ttxKostenplaatsen);
            this.tabKostenplaatsen.Location = new System.Drawing.Point(227, 13);
            this.tabKostenplaatsen.Name = "tabKostenplaatsen";
            this.tabKostenplaatsen.Size = new System.Drawing.Size(107, 36);
            this.tabKostenplaatsen.TabIndex = 57;
            this.tabKostenplaatsen.Tag = "tab3";
            this.tabKostenplaatsen.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxKostenplaatsen
            // 
            this.ttxKostenplaatsen.AutoSize = true;
            this.ttxKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxKostenplaatsen.Location = new System.Drawing.Point(3, 12);
            this.ttxKostenplaatsen.Name = "ttxKostenplaatsen";
            this.ttxKostenplaatsen.Size = new System.Drawing.Size(108, 14);
            this.ttxKostenplaatsen.TabIndex = 55;
            this.ttxKostenplaatsen.Text = "Kostenplaatsen";
            this.ttxKostenplaatsen.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabGeconsolideerd
            // 
            this.tabGeconsolideerd.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabGeconsolideerd.Controls.Add(this.ttxGeconsolideerd);
            this.tabGeconsolideerd.Location = new System.Drawing.Point(120, 13);
            this.tabGeconsolideerd.Name = "tabGeconsolideerd";
            this.tabGeconsolideerd.Size = new System.Drawing.Size(107, 36);
            this.tabGeconsolideerd.TabIndex = 56;
            this.tabGeconsolideerd.Tag = "tab2";
            this.tabGeconsolideerd.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxGeconsolideerd
            // 
            this.ttxGeconsolideerd.AutoSize = true;
            this.ttxGeconsolideerd.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxGeconsolideerd.Location = new System.Drawing.Point(3, 12);
            this.ttxGeconsolideerd.Name = "ttxGeconsolideerd";
            this.ttxGeconsolideerd.Size = new System.Drawing.Size(109, 14);
            this.ttxGeconsolideerd.TabIndex = 55;
            this.ttxGeconsolideerd.Text = "Geconsolideerd";
            this.ttxGeconsolideerd.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabEnkelvoudig
            // 
            this.tabEnkelvoudig.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabEnkelvoudig.Controls.Add(this.ttxEnkelvoudig);
            this.tabEnkelvoudig.Location = new System.Drawing.Point(13, 13);
            this.tabEnkelvoudig.Name = "tabEnkelvoudig";
            this.tabEnkelvoudig.Size = new System.Drawing.Size(107, 36);
            this.tabEnkelvoudig.TabIndex = 54;
            this.tabEnkelvoudig.Tag = "tab1";
            this.tabEnkelvoudig.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxEnkelvoudig
            // 
            this.ttxEnkelvoudig.AutoSize = true;
            this.ttxEnkelvoudig.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxEnkelvoudig.Location = new System.Drawing.Point(3, 12);
            this.ttxEnkelvoudig.Name = "ttxEnkelvoudig";
            this.ttxEnkelvoudig.Size = new System.Drawing.Size(87, 14);
            this.ttxEnkelvoudig.TabIndex = 0;
            this.ttxEnkelvoudig.Text = "Enkelvoudig";
            this.ttxEnkelvoudig.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabDashboard
            // 
            this.tabDashboard.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabDashboard.Controls.Add(this.ttxDashboard);
            this.tabDashboard.Location = new System.Drawing.Point(762, 13);
            this.tabDashboard.Name = "tabDashboard";
            this.tabDashboard.Size = new System.Drawing.Size(107, 36);
            this.tabDashboard.TabIndex = 59;
            this.tabDashboard.Tag = "tab8";
            this.tabDashboard.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxDashboard
            // 
            this.ttxDashboard.AutoSize = true;
            this.ttxDashboard.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxDashboard.Location = new System.Drawing.Point(3, 12);
            this.ttxDashboard.Name = "ttxDashboard";
            this.ttxDashboard.Size = new System.Drawing.Size(78, 14);
            this.ttxDashboard.TabIndex = 0;
            this.ttxDashboard.Text = "Dashboard";
            this.ttxDashboard.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // tabAnalyse
            // 
            this.tabAnalyse.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabAnalyse.Controls.Add(this.ttxAnalyse);
            this.tabAnalyse.Location = new System.Drawing.Point(334, 13);
            this.tabAnalyse.Name = "tabAnalyse";
            this.tabAnalyse.Size = new System.Drawing.Size(107, 36);
            this.tabAnalyse.TabIndex = 60;
            this.tabAnalyse.Tag = "tab4";
            this.tabAnalyse.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxAnalyse
            // 
            this.ttxAnalyse.AutoSize = true;
            this.ttxAnalyse.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxAnalyse.Location = new System.Drawing.Point(3, 12);
            this.ttxAnalyse.Name = "ttxAnalyse";
            this.ttxAnalyse.Size = new System.Drawing.Size(59, 14);
            this.ttxAnalyse.TabIndex = 0;
            this.ttxAnalyse.Text = "Analyse";
            this.ttxAnalyse.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // picSelectie
            // 
            this.picSelectie.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picSelectie.Image = ((System.Drawing.Image)(resources.GetObject("picSelectie.Image")));
            this.picSelectie.Location = new System.Drawing.Point(13, 52);
            this.picSelectie.Name = "picSelectie";
            this.picSelectie.Size = new System.Drawing.Size(20, 10);
            this.picSelectie.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSelectie.TabIndex = 62;
            this.picSelectie.TabStop = false;
            this.picSelectie.Visible = false;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlProjecten);
            this.pnlKader.Controls.Add(this.pnlEnkelvoudig);
            this.pnlKader.Controls.Add(this.pnlExport);
            this.pnlKader.Controls.Add(this.lblToonKostenplaatsen);
            this.pnlKader.Controls.Add(this.pctbToonKostenplaatsen);
            this.pnlKader.Controls.Add(this.lblLanlerixOnline);
            this.pnlKader.Controls.Add(this.pctbLanlerixOnline);
            this.pnlKader.Controls.Add(this.lblGenereren);
            this.pnlKader.Controls.Add(this.pctbGenereren);
            this.pnlKader.Controls.Add(this.pnlSBR);
            this.pnlKader.Controls.Add(this.pnlDashboard);
            this.pnlKader.Controls.Add(this.pnlAnalyse);
            this.pnlKader.Controls.Add(this.pnlGeconsolideerd);
            this.pnlKader.Controls.Add(this.pnlKostenplaatsen);
            this.pnlKader.Location = new System.Drawing.Point(13, 60);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(910, 538);
            this.pnlKader.TabIndex = 0;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlProjecten
            // 
            this.pnlProjecten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlProjecten.BackColor = System.Drawing.Color.White;
            this.pnlProjecten.Location = new System.Drawing.Point(0, 8);
            this.pnlProjecten.Name = "pnlProjecten";
            this.pnlProjecten.Size = new System.Drawing.Size(910, 462);
            this.pnlProjecten.TabIndex = 64;
            this.pnlProjecten.Visible = false;
            // 
            // pnlEnkelvoudig
            // 
            this.pnlEnkelvoudig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEnkelvoudig.BackColor = System.Drawing.Color.White;
            this.pnlEnkelvoudig.Location = new System.Drawing.Point(0, 8);
            this.pnlEnkelvoudig.Name = "pnlEnkelvoudig";
            this.pnlEnkelvoudig.Size = new System.Drawing.Size(910, 462);
            this.pnlEnkelvoudig.TabIndex = 1;
            this.pnlEnkelvoudig.Visible = false;
            // 
            // pnlExport
            // 
            this.pnlExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExport.BackColor = System.Drawing.Color.White;
            this.pnlExport.Controls.Add(this.pnlExporterenNaar);
            this.pnlExport.Controls.Add(this.pnlRapportages);
            this.pnlExport.Location = new System.Drawing.Point(0, 8);
            this.pnlExport.Name = "pnlExport";
            this.pnlExport.Size = new System.Drawing.Size(910, 461);
            this.pnlExport.TabIndex = 5;
            this.pnlExport.Visible = false;
            // 
            // pnlExporterenNaar
            // 
            this.pnlExporterenNaar.Controls.Add(this.cmbExport);
            this.pnlExporterenNaar.Controls.Add(this.lblExport);
            this.pnlExporterenNaar.Location = new System.Drawing.Point(17, 10);
            this.pnlExporterenNaar.Name = "pnlExporterenNaar";
            this.pnlExporterenNaar.Size = new System.Drawing.Size(873, 35);
            this.pnlExporterenNaar.TabIndex = 8;
            // 
            // cmbExport
            // 
            this.cmbExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExport.FormattingEnabled = true;
            this.cmbExport.Location = new System.Drawing.Point(224, 6);
            this.cmbExport.MaxDropDownItems = 25;
            this.cmbExport.MaxLength = 100;
            this.cmbExport.Name = "cmbExport";
            this.cmbExport.Size = new System.Drawing.Size(437, 22);
            this.cmbExport.TabIndex = 6;
            this.cmbExport.SelectedIndexChanged += new System.EventHandler(this.cmbExport_SelectedIndexChanged);
            // 
            // lblExport
            // 
            this.lblExport.AutoSize = true;
            this.lblExport.Location = new System.Drawing.Point(16, 9);
            this.lblExport.Name = "lblExport";
            this.lblExport.Size = new System.Drawing.Size(91, 14);
            this.lblExport.TabIndex = 7;
            this.lblExport.Text = "Export naar...";
            // 
            // pnlRapportages
            // 
            this.pnlRapportages.Location = new System.Drawing.Point(17, 44);
            this.pnlRapportages.Name = "pnlRapportages";
            this.pnlRapportages.Size = new System.Drawing.Size(873, 406);
            this.pnlRapportages.TabIndex = 1;
            // 
            // lblToonKostenplaatsen
            // 
            this.lblToonKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblToonKostenplaatsen.AutoSize = true;
            this.lblToonKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonKostenplaatsen.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblToonKostenplaatsen.Location = new System.Drawing.Point(38, 503);
            this.lblToonKostenplaatsen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblToonKostenplaatsen.Name = "lblToonKostenplaatsen";
            this.lblToonKostenplaatsen.Size = new System.Drawing.Size(108, 14);
            this.lblToonKostenplaatsen.TabIndex = 72;
            this.lblToonKostenplaatsen.Text = "Kostenplaatsen";
            // 
            // pctbToonKostenplaatsen
            // 
            this.pctbToonKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbToonKostenplaatsen.Location = new System.Drawing.Point(17, 495);
            this.pctbToonKostenplaatsen.Margin = new System.Windows.Forms.Padding(2);
            this.pctbToonKostenplaatsen.Name = "pctbToonKostenplaatsen";
            this.pctbToonKostenplaatsen.Size = new System.Drawing.Size(147, 30);
            this.pctbToonKostenplaatsen.TabIndex = 73;
            this.pctbToonKostenplaatsen.TabStop = false;
            this.pctbToonKostenplaatsen.Click += new System.EventHandler(this.pctbToonKostenplaatsen_Click);
            // 
            // lblLanlerixOnline
            // 
            this.lblLanlerixOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLanlerixOnline.AutoSize = true;
            this.lblLanlerixOnline.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLanlerixOnline.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblLanlerixOnline.Location = new System.Drawing.Point(181, 503);
            this.lblLanlerixOnline.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblLanlerixOnline.Name = "lblLanlerixOnline";
            this.lblLanlerixOnline.Size = new System.Drawing.Size(134, 14);
            this.lblLanlerixOnline.TabIndex = 70;
            this.lblLanlerixOnline.Text = "Lanlerix Online";
            this.lblLanlerixOnline.Visible = false;
            // 
            // pctbLanlerixOnline
            // 
            this.pctbLanlerixOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbLanlerixOnline.Location = new System.Drawing.Point(174, 495);
            this.pctbLanlerixOnline.Margin = new System.Windows.Forms.Padding(2);
            this.pctbLanlerixOnline.Name = "pctbLanlerixOnline";
            this.pctbLanlerixOnline.Size = new System.Drawing.Size(147, 30);
            this.pctbLanlerixOnline.TabIndex = 71;
            this.pctbLanlerixOnline.TabStop = false;
            this.pctbLanlerixOnline.Visible = false;
            this.pctbLanlerixOnline.Click += new System.EventHandler(this.pctbLanlerixOnline_Click);
            // 
            // lblGenereren
            // 
            this.lblGenereren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGenereren.AutoSize = true;
            this.lblGenereren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGenereren.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lblGenereren.Location = new System.Drawing.Point(782, 503);
            this.lblGenereren.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGenereren.Name = "lblGenereren";
            this.lblGenereren.Size = new System.Drawing.Size(77, 14);
            this.lblGenereren.TabIndex = 0;
            this.lblGenereren.Text = "Genereren";
            // 
            // pctbGenereren
            // 
            this.pctbGenereren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbGenereren.Location = new System.Drawing.Point(743, 495);
            this.pctbGenereren.Margin = new System.Windows.Forms.Padding(2);
            this.pctbGenereren.Name = "pctbGenereren";
            this.pctbGenereren.Size = new System.Drawing.Size(147, 30);
            this.pctbGenereren.TabIndex = 63;
            this.pctbGenereren.TabStop = false;
            this.pctbGenereren.Click += new System.EventHandler(this.Genereren_Click);
            // 
            // pnlSBR
            // 
            this.pnlSBR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSBR.BackColor = System.Drawing.Color.White;
            this.pnlSBR.Location = new System.Drawing.Point(0, 8);
            this.pnlSBR.Name = "pnlSBR";
            this.pnlSBR.Size = new System.Drawing.Size(910, 461);
            this.pnlSBR.TabIndex = 1;
            this.pnlSBR.Visible = false;
            // 
            // pnlDashboard
            // 
            this.pnlDashboard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlDashboard.BackColor = System.Drawing.Color.White;
            this.pnlDashboard.Location = new System.Drawing.Point(0, 8);
            this.pnlDashboard.Name = "pnlDashboard";
            this.pnlDashboard.Size = new System.Drawing.Size(910, 461);
            this.pnlDashboard.TabIndex = 2;
            this.pnlDashboard.Visible = false;
            // 
            // pnlAnalyse
            // 
            this.pnlAnalyse.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAnalyse.BackColor = System.Drawing.Color.White;
            this.pnlAnalyse.Location = new System.Drawing.Point(0, 8);
            this.pnlAnalyse.Name = "pnlAnalyse";
            this.pnlAnalyse.Size = new System.Drawing.Size(910, 461);
            this.pnlAnalyse.TabIndex = 1;
            this.pnlAnalyse.Visible = false;
            // 
            // pnlGeconsolideerd
            // 
            this.pnlGeconsolideerd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGeconsolideerd.BackColor = System.Drawing.Color.White;
            this.pnlGeconsolideerd.Location = new System.Drawing.Point(0, 8);
            this.pnlGeconsolideerd.Name = "pnlGeconsolideerd";
            this.pnlGeconsolideerd.Size = new System.Drawing.Size(910, 461);
            this.pnlGeconsolideerd.TabIndex = 1;
            this.pnlGeconsolideerd.Visible = false;
            // 
            // pnlKostenplaatsen
            // 
            this.pnlKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKostenplaatsen.BackColor = System.Drawing.Color.White;
            this.pnlKostenplaatsen.Location = new System.Drawing.Point(0, 8);
            this.pnlKostenplaatsen.Name = "pnlKostenplaatsen";
            this.pnlKostenplaatsen.Size = new System.Drawing.Size(910, 461);
            this.pnlKostenplaatsen.TabIndex = 1;
            this.pnlKostenplaatsen.Visible = false;
            // 
            // tabProjecten
            // 
            this.tabProjecten.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tabProjecten.Controls.Add(this.ttxProjecten);
            this.tabProjecten.Location = new System.Drawing.Point(441, 13);
            this.tabProjecten.Name = "tabProjecten";
            this.tabProjecten.Size = new System.Drawing.Size(107, 36);
            this.tabProjecten.TabIndex = 63;
            this.tabProjecten.Tag = "tab5";
            this.tabProjecten.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // ttxProjecten
            // 
            this.ttxProjecten.AutoSize = true;
            this.ttxProjecten.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ttxProjecten.Location = new System.Drawing.Point(3, 12);
            this.ttxProjecten.Name = "ttxProjecten";
            this.ttxProjecten.Size = new System.Drawing.Size(71, 14);
            this.ttxProjecten.TabIndex = 0;
            this.ttxProjecten.Text = "Projecten";
            this.ttxProjecten.Click += new System.EventHandler(this.tabTabblad_Click);
            // 
            // FrmOpenenRapportage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.tabProjecten);
            this.Controls.Add(this.picSelectie);
            this.Controls.Add(this.tabAnalyse);
            this.Controls.Add(this.tabDashboard);
            this.Controls.Add(this.tabSBR);
            this.Controls.Add(this.tabExport);
            this.Controls.Add(this.tabKostenplaatsen);
            this.Controls.Add(this.tabGeconsolideerd);
            this.Controls.Add(this.tabEnkelvoudig);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmOpenenRapportage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.tabSBR.ResumeLayout(false);
            this.tabSBR.PerformLayout();
            this.tabExport.ResumeLayout(false);
            this.tabExport.PerformLayout();
            this.tabKostenplaatsen.ResumeLayout(false);
            this.tabKostenplaatsen.PerformLayout();
            this.tabGeconsolideerd.ResumeLayout(false);
            this.tabGeconsolideerd.PerformLayout();
            this.tabEnkelvoudig.ResumeLayout(false);
            this.tabEnkelvoudig.PerformLayout();
            this.tabDashboard.ResumeLayout(false);
            this.tabDashboard.PerformLayout();
            this.tabAnalyse.ResumeLayout(false);
            this.tabAnalyse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSelectie)).EndInit();
            this.pnlKader.ResumeLayout(false);
            this.pnlKader.PerformLayout();
            this.pnlExport.ResumeLayout(false);
            this.pnlExporterenNaar.ResumeLayout(false);
            this.pnlExporterenNaar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToonKostenplaatsen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbLanlerixOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbGenereren)).EndInit();
            this.tabProjecten.ResumeLayout(false);
            this.tabProjecten.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblGenereren;
        private System.Windows.Forms.PictureBox pctbGenereren;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlEnkelvoudig;
        private System.Windows.Forms.Panel pnlGeconsolideerd;
        private System.Windows.Forms.Panel pnlSBR;
        private System.Windows.Forms.Panel pnlKostenplaatsen;
        private System.Windows.Forms.Panel pnlAnalyse;
        private System.Windows.Forms.Panel pnlDashboard;
        private System.Windows.Forms.Label lblLanlerixOnline;
        private System.Windows.Forms.PictureBox pctbLanlerixOnline;
        private System.Windows.Forms.Label lblToonKostenplaatsen;
        private System.Windows.Forms.PictureBox pctbToonKostenplaatsen;
        private System.Windows.Forms.Panel pnlExport;
        private System.Windows.Forms.Panel pnlExporterenNaar;
        private System.Windows.Forms.ComboBox cmbExport;
        private System.Windows.Forms.Label lblExport;
        private System.Windows.Forms.Panel pnlRapportages;
        private System.Windows.Forms.Panel tabSBR;
        private System.Windows.Forms.Label ttxSBR;
        private System.Windows.Forms.Panel tabExport;
        private System.Windows.Forms.Label ttxExport;
        private System.Windows.Forms.Panel tabKostenplaatsen;
        private System.Windows.Forms.Label ttxKostenplaatsen;
        private System.Windows.Forms.Panel tabGeconsolideerd;
        private System.Windows.Forms.Label ttxGeconsolideerd;
        private System.Windows.Forms.Panel tabEnkelvoudig;
        private System.Windows.Forms.Label ttxEnkelvoudig;
        private System.Windows.Forms.Panel tabDashboard;
        private System.Windows.Forms.Label ttxDashboard;
        private System.Windows.Forms.Panel tabAnalyse;
        private System.Windows.Forms.Label ttxAnalyse;
        private System.Windows.Forms.PictureBox picSelectie;
        private System.Windows.Forms.Panel pnlProjecten;
        private System.Windows.Forms.Panel tabProjecten;
        private System.Windows.Forms.Label ttxProjecten;
    }
}
