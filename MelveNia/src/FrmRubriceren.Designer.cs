namespace MelveNia {
    partial class FrmRubriceren {
        private System.ComponentModel.IContainer components = null;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.SplitContainer spcContainerListviews;
        private System.Windows.Forms.ListView lsvRubricering;
        private System.Windows.Forms.SplitContainer spcMiddenTextbox;
        private System.Windows.Forms.CheckBox chkGebruikNaamEersteNode;
        private System.Windows.Forms.Label lblRubricering;
        private CodersLab.Windows.Controls.TreeView trvRubricering;
        private System.Windows.Forms.PictureBox pctbBalansevenwicht;
        private System.Windows.Forms.PictureBox pctbRubricering;
        private System.Windows.Forms.Label lblBalansevenwicht;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.ImageList listViewImageList;
        private System.Windows.Forms.Label lblOpgeslagen;
        private System.Windows.Forms.PictureBox pctbOpgeslagen;
        private System.Windows.Forms.Label lblTitelVerschilBalans;
        private System.Windows.Forms.Label lblVerschilInBalans;
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.Timer timerUitklappen;
        private System.Windows.Forms.ToolTip toolTips;
        private UctrlKlantPeriodeSelect uctrlPeriodeSelectie;
        private System.Windows.Forms.Label lblKoppelingen;
        private System.Windows.Forms.PictureBox pctbKoppelingen;
        private System.Windows.Forms.Label lblContextmenuText;
        private System.Windows.Forms.ComboBox cmbTaal;
        private System.Windows.Forms.Label lblTaal;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlRubricering;
        private System.Windows.Forms.Label lblchkGebruikNaamEersteNode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRubriceren));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.timerUitklappen = new System.Windows.Forms.Timer(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.pnlKader = new CustomPanel();
            this.pnlRubricering = new System.Windows.Forms.Panel();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.lblKoppelingen = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.spcContainerListviews = new System.Windows.Forms.SplitContainer();
            this.uctrlPeriodeSelectie = new UctrlKlantPeriodeSelect();
            this.lsvRubricering = new System.Windows.Forms.ListView();
            this.spcMiddenTextbox = new System.Windows.Forms.SplitContainer();
            this.lblchkGebruikNaamEersteNode = new System.Windows.Forms.Label();
            this.cmbTaal = new System.Windows.Forms.ComboBox();
            this.lblTaal = new System.Windows.Forms.Label();
            this.lblTekst = new System.Windows.Forms.Label();
            this.lblTitelVerschilBalans = new System.Windows.Forms.Label();
            this.lblVerschilInBalans = new System.Windows.Forms.Label();
            this.lblOpgeslagen = new System.Windows.Forms.Label();
            this.pctbOpgeslagen = new System.Windows.Forms.PictureBox();
            this.pctbBalansevenwicht = new System.Windows.Forms.PictureBox();
            this.pctbRubricering = new System.Windows.Forms.PictureBox();
            this.chkGebruikNaamEersteNode = new System.Windows.Forms.CheckBox();
            this.lblBalansevenwicht = new System.Windows.Forms.Label();
            this.lblRubricering = new System.Windows.Forms.Label();
            this.lblContextmenuText = new System.Windows.Forms.Label();
            this.trvRubricering = new CodersLab.Windows.Controls.TreeView();
            this.pctbKoppelingen = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlRubricering.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spcContainerListviews)).BeginInit();
            this.spcContainerListviews.Panel1.SuspendLayout();
            this.spcContainerListviews.Panel2.SuspendLayout();
            this.spcContainerListviews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMiddenTextbox)).BeginInit();
            this.spcMiddenTextbox.Panel1.SuspendLayout();
            this.spcMiddenTextbox.Panel2.SuspendLayout();
            this.spcMiddenTextbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBalansevenwicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRubricering)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "coins.png");
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // timerUitklappen
            // 
            this.timerUitklappen.Interval = 1000;
            this.timerUitklappen.Tick += new System.EventHandler(this.timerUitklappen_Tick);
            // 
            // toolTips
            // 
            this.toolTips.IsBalloon = true;
            this.toolTips.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlRubricering);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 14;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlRubricering
            // 
            this.pnlRubricering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRubricering.Controls.Add(this.lblOpslaan);
            this.pnlRubricering.Controls.Add(this.lblKoppelingen);
            this.pnlRubricering.Controls.Add(this.pctbOpslaan);
            this.pnlRubricering.Controls.Add(this.spcContainerListviews);
            this.pnlRubricering.Controls.Add(this.pctbKoppelingen);
            this.pnlRubricering.Location = new System.Drawing.Point(0, 8);
            this.pnlRubricering.Name = "pnlRubricering";
            this.pnlRubricering.Size = new System.Drawing.Size(914, 570);
            this.pnlRubricering.TabIndex = 0;
            this.pnlRubricering.Visible = false;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblOpslaan.Location = new System.Drawing.Point(805, 542);
            this.lblOpslaan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 62;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // lblKoppelingen
            // 
            this.lblKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKoppelingen.AutoSize = true;
            this.lblKoppelingen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKoppelingen.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblKoppelingen.Location = new System.Drawing.Point(44, 542);
            this.lblKoppelingen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKoppelingen.Name = "lblKoppelingen";
            this.lblKoppelingen.Size = new System.Drawing.Size(86, 14);
            this.lblKoppelingen.TabIndex = 64;
            this.lblKoppelingen.Text = "Salderingen";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(754, 533);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 61;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.btnOpslaan_Click);
            // 
            // spcContainerListviews
            // 
            this.spcContainerListviews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.spcContainerListviews.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.spcContainerListviews.IsSplitterFixed = true;
            this.spcContainerListviews.Location = new System.Drawing.Point(0, 0);
            this.spcContainerListviews.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.spcContainerListviews.Name = "spcContainerListviews";
            // 
            // spcContainerListviews.Panel1
            // 
            this.spcContainerListviews.Panel1.BackColor = System.Drawing.Color.White;
            this.spcContainerListviews.Panel1.Controls.Add(this.uctrlPeriodeSelectie);
            this.spcContainerListviews.Panel1.Controls.Add(this.lsvRubricering);
            // 
            // spcContainerListviews.Panel2
            // 
            this.spcContainerListviews.Panel2.Controls.Add(this.spcMiddenTextbox);
            this.spcContainerListviews.Size = new System.Drawing.Size(914, 527);
            this.spcContainerListviews.SplitterDistance = 368;
            this.spcContainerListviews.SplitterWidth = 2;
            this.spcContainerListviews.TabIndex = 13;
            // 
            // uctrlPeriodeSelectie
            // 
            this.uctrlPeriodeSelectie.Location = new System.Drawing.Point(14, 16);
            this.uctrlPeriodeSelectie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.uctrlPeriodeSelectie.Name = "uctrlPeriodeSelectie";
            this.uctrlPeriodeSelectie.PeriodeSelectedItem = null;
            this.uctrlPeriodeSelectie.Size = new System.Drawing.Size(453, 35);
            this.uctrlPeriodeSelectie.TabIndex = 1;
            // 
            // lsvRubricering
            // 
            this.lsvRubricering.AllowDrop = true;
            this.lsvRubricering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lsvRubricering.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.lsvRubricering.Font = new System.Drawing.Font("Verdana", 8F);
            this.lsvRubricering.FullRowSelect = true;
            this.lsvRubricering.GridLines = true;
            this.lsvRubricering.Location = new System.Drawing.Point(14, 55);
            this.lsvRubricering.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.lsvRubricering.Name = "lsvRubricering";
            this.lsvRubricering.Size = new System.Drawing.Size(352, 467);
            this.lsvRubricering.SmallImageList = this.listViewImageList;
            this.lsvRubricering.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lsvRubricering.TabIndex = 0;
            this.lsvRubricering.UseCompatibleStateImageBehavior = false;
            this.lsvRubricering.View = System.Windows.Forms.View.Details;
            this.lsvRubricering.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.LsvRubricering_ItemDrag);
            this.lsvRubricering.DragDrop += new System.Windows.Forms.DragEventHandler(this.LsvRubricering_DragDrop);
            this.lsvRubricering.DragEnter += new System.Windows.Forms.DragEventHandler(this.Control_DragEnter);
            // 
            // spcMiddenTextbox
            // 
            this.spcMiddenTextbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcMiddenTextbox.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.spcMiddenTextbox.IsSplitterFixed = true;
            this.spcMiddenTextbox.Location = new System.Drawing.Point(0, 0);
            this.spcMiddenTextbox.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.spcMiddenTextbox.Name = "spcMiddenTextbox";
            // 
            // spcMiddenTextbox.Panel1
            // 
            this.spcMiddenTextbox.Panel1.BackColor = System.Drawing.Color.White;
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblchkGebruikNaamEersteNode);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.cmbTaal);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblTaal);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblTekst);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblTitelVerschilBalans);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblVerschilInBalans);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblOpgeslagen);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.pctbOpgeslagen);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.pctbBalansevenwicht);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.pctbRubricering);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.chkGebruikNaamEersteNode);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblBalansevenwicht);
            this.spcMiddenTextbox.Panel1.Controls.Add(this.lblRubricering);
            this.spcMiddenTextbox.Panel1.Margin = new System.Windows.Forms.Padding(13, 0, 13, 0);
            this.spcMiddenTextbox.Panel1MinSize = 240;
            // 
            // spcMiddenTextbox.Panel2
            // 
            this.spcMiddenTextbox.Panel2.BackColor = System.Drawing.Color.White;
            this.spcMiddenTextbox.Panel2.Controls.Add(this.lblContextmenuText);
            this.spcMiddenTextbox.Panel2.Controls.Add(this.trvRubricering);
            this.spcMiddenTextbox.Size = new System.Drawing.Size(544, 527);
            this.spcMiddenTextbox.SplitterDistance = 240;
            this.spcMiddenTextbox.SplitterWidth = 2;
            this.spcMiddenTextbox.TabIndex = 0;
            // 
            // lblchkGebruikNaamEersteNode
            // 
            this.lblchkGebruikNaamEersteNode.AutoSize = true;
            this.lblchkGebruikNaamEersteNode.Location = new System.Drawing.Point(20, 144);
            this.lblchkGebruikNaamEersteNode.Name = "lblchkGebruikNaamEersteNode";
            this.lblchkGebruikNaamEersteNode.Size = new System.Drawing.Size(85, 14);
            this.lblchkGebruikNaamEersteNode.TabIndex = 90;
            this.lblchkGebruikNaamEersteNode.Text = "Eerste Node";
            // 
            // cmbTaal
            // 
            this.cmbTaal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTaal.FormattingEnabled = true;
            this.cmbTaal.Location = new System.Drawing.Point(100, 366);
            this.cmbTaal.Name = "cmbTaal";
            this.cmbTaal.Size = new System.Drawing.Size(116, 22);
            this.cmbTaal.TabIndex = 89;
            this.cmbTaal.SelectionChangeCommitted += new System.EventHandler(this.cmbTaal_SelectionChangeCommitted);
            // 
            // lblTaal
            // 
            this.lblTaal.AutoSize = true;
            this.lblTaal.Location = new System.Drawing.Point(20, 369);
            this.lblTaal.Name = "lblTaal";
            this.lblTaal.Size = new System.Drawing.Size(32, 14);
            this.lblTaal.TabIndex = 88;
            this.lblTaal.Text = "Taal";
            // 
            // lblTekst
            // 
            this.lblTekst.AutoSize = true;
            this.lblTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.Location = new System.Drawing.Point(20, 54);
            this.lblTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(192, 14);
            this.lblTekst.TabIndex = 87;
            this.lblTekst.Text = "Sleep uw grootboeknummers";
            // 
            // lblTitelVerschilBalans
            // 
            this.lblTitelVerschilBalans.AutoSize = true;
            this.lblTitelVerschilBalans.Location = new System.Drawing.Point(20, 333);
            this.lblTitelVerschilBalans.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitelVerschilBalans.Name = "lblTitelVerschilBalans";
            this.lblTitelVerschilBalans.Size = new System.Drawing.Size(54, 14);
            this.lblTitelVerschilBalans.TabIndex = 66;
            this.lblTitelVerschilBalans.Text = "Verschil";
            // 
            // lblVerschilInBalans
            // 
            this.lblVerschilInBalans.AutoSize = true;
            this.lblVerschilInBalans.Location = new System.Drawing.Point(123, 333);
            this.lblVerschilInBalans.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVerschilInBalans.Name = "lblVerschilInBalans";
            this.lblVerschilInBalans.Size = new System.Drawing.Size(54, 14);
            this.lblVerschilInBalans.TabIndex = 65;
            this.lblVerschilInBalans.Text = "Verschil";
            // 
            // lblOpgeslagen
            // 
            this.lblOpgeslagen.AutoSize = true;
            this.lblOpgeslagen.Location = new System.Drawing.Point(20, 452);
            this.lblOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpgeslagen.Name = "lblOpgeslagen";
            this.lblOpgeslagen.Size = new System.Drawing.Size(83, 14);
            this.lblOpgeslagen.TabIndex = 9;
            this.lblOpgeslagen.Text = "Opgeslagen";
            // 
            // pctbOpgeslagen
            // 
            this.pctbOpgeslagen.Location = new System.Drawing.Point(157, 434);
            this.pctbOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpgeslagen.Name = "pctbOpgeslagen";
            this.pctbOpgeslagen.Size = new System.Drawing.Size(59, 50);
            this.pctbOpgeslagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbOpgeslagen.TabIndex = 8;
            this.pctbOpgeslagen.TabStop = false;
            // 
            // pctbBalansevenwicht
            // 
            this.pctbBalansevenwicht.Location = new System.Drawing.Point(157, 274);
            this.pctbBalansevenwicht.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbBalansevenwicht.Name = "pctbBalansevenwicht";
            this.pctbBalansevenwicht.Size = new System.Drawing.Size(34, 34);
            this.pctbBalansevenwicht.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbBalansevenwicht.TabIndex = 7;
            this.pctbBalansevenwicht.TabStop = false;
            // 
            // pctbRubricering
            // 
            this.pctbRubricering.Location = new System.Drawing.Point(157, 215);
            this.pctbRubricering.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbRubricering.Name = "pctbRubricering";
            this.pctbRubricering.Size = new System.Drawing.Size(34, 34);
            this.pctbRubricering.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRubricering.TabIndex = 6;
            this.pctbRubricering.TabStop = false;
            // 
            // chkGebruikNaamEersteNode
            // 
            this.chkGebruikNaamEersteNode.AutoSize = true;
            this.chkGebruikNaamEersteNode.Location = new System.Drawing.Point(23, 178);
            this.chkGebruikNaamEersteNode.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkGebruikNaamEersteNode.Name = "chkGebruikNaamEersteNode";
            this.chkGebruikNaamEersteNode.Size = new System.Drawing.Size(15, 14);
            this.chkGebruikNaamEersteNode.TabIndex = 5;
            this.chkGebruikNaamEersteNode.UseVisualStyleBackColor = true;
            this.chkGebruikNaamEersteNode.CheckedChanged += new System.EventHandler(this.chkGebruikNaamEersteNode_CheckedChanged);
            // 
            // lblBalansevenwicht
            // 
            this.lblBalansevenwicht.AutoSize = true;
            this.lblBalansevenwicht.Location = new System.Drawing.Point(20, 284);
            this.lblBalansevenwicht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBalansevenwicht.Name = "lblBalansevenwicht";
            this.lblBalansevenwicht.Size = new System.Drawing.Size(113, 14);
            this.lblBalansevenwicht.TabIndex = 3;
            this.lblBalansevenwicht.Text = "Balansevenwicht";
            // 
            // lblRubricering
            // 
            this.lblRubricering.AutoSize = true;
            this.lblRubricering.Location = new System.Drawing.Point(20, 225);
            this.lblRubricering.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRubricering.Name = "lblRubricering";
            this.lblRubricering.Size = new System.Drawing.Size(77, 14);
            this.lblRubricering.TabIndex = 0;
            this.lblRubricering.Text = "Rubricering";
            // 
            // lblContextmenuText
            // 
            this.lblContextmenuText.AutoSize = true;
            this.lblContextmenuText.Location = new System.Drawing.Point(1, 37);
            this.lblContextmenuText.Name = "lblContextmenuText";
            this.lblContextmenuText.Size = new System.Drawing.Size(402, 14);
            this.lblContextmenuText.TabIndex = 1;
            this.lblContextmenuText.Text = "Klik op een rubriek en rechtermuisknop om het menu te tonen.";
            // 
            // trvRubricering
            // 
            this.trvRubricering.AllowDrop = true;
            this.trvRubricering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trvRubricering.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.trvRubricering.Font = new System.Drawing.Font("Verdana", 8F);
            this.trvRubricering.ImageIndex = 0;
            this.trvRubricering.ImageList = this.treeViewImageList;
            this.trvRubricering.Location = new System.Drawing.Point(4, 55);
            this.trvRubricering.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trvRubricering.Name = "trvRubricering";
            this.trvRubricering.SelectedImageIndex = 0;
            this.trvRubricering.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(88)))), ((int)(((byte)(159)))));
            this.trvRubricering.SelectionMode = CodersLab.Windows.Controls.TreeViewSelectionMode.MultiSelect;
            this.trvRubricering.Size = new System.Drawing.Size(282, 467);
            this.trvRubricering.TabIndex = 0;
            this.trvRubricering.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.TrvRubricering_ItemDrag);
            this.trvRubricering.DragDrop += new System.Windows.Forms.DragEventHandler(this.TrvRubricering_DragDrop);
            this.trvRubricering.DragEnter += new System.Windows.Forms.DragEventHandler(this.Control_DragEnter);
            this.trvRubricering.DragOver += new System.Windows.Forms.DragEventHandler(this.trvRubricering_DragOver);
            this.trvRubricering.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrvRubricering_KeyDown);
            // 
            // pctbKoppelingen
            // 
            this.pctbKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbKoppelingen.Location = new System.Drawing.Point(14, 533);
            this.pctbKoppelingen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbKoppelingen.Name = "pctbKoppelingen";
            this.pctbKoppelingen.Size = new System.Drawing.Size(147, 30);
            this.pctbKoppelingen.TabIndex = 63;
            this.pctbKoppelingen.TabStop = false;
            this.pctbKoppelingen.Click += new System.EventHandler(this.pctbKoppelingen_Click);
            // 
            // FrmRubriceren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmRubriceren";
            this.Text = "FrmRubriceren";
            this.Shown += new System.EventHandler(this.FrmRubriceren_Shown);
            this.pnlKader.ResumeLayout(false);
            this.pnlRubricering.ResumeLayout(false);
            this.pnlRubricering.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.spcContainerListviews.Panel1.ResumeLayout(false);
            this.spcContainerListviews.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcContainerListviews)).EndInit();
            this.spcContainerListviews.ResumeLayout(false);
            this.spcMiddenTextbox.Panel1.ResumeLayout(false);
            this.spcMiddenTextbox.Panel1.PerformLayout();
            this.spcMiddenTextbox.Panel2.ResumeLayout(false);
            this.spcMiddenTextbox.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcMiddenTextbox)).EndInit();
            this.spcMiddenTextbox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbBalansevenwicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRubricering)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
