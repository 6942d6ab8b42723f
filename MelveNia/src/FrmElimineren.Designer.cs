namespace MelveNia
{
    partial class FrmElimineren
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmElimineren));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.pnlKader = new CustomPanel();
            this.pnlEliminaties = new System.Windows.Forms.Panel();
            this.lblEliminaties = new System.Windows.Forms.Label();
            this.lblAlleenEliminaties = new System.Windows.Forms.Label();
            this.chkAlleenEliminaties = new System.Windows.Forms.CheckBox();
            this.uctrlPeriodeSelectie = new UctrlKlantPeriodeSelect();
            this.pctbEliminaties = new System.Windows.Forms.PictureBox();
            this.lblOpgeslagen = new System.Windows.Forms.Label();
            this.lblTotaalCredit = new System.Windows.Forms.Label();
            this.tbxTotaalDebet = new System.Windows.Forms.TextBox();
            this.lblContextmenuText = new System.Windows.Forms.Label();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.tbxTotaalCredit = new System.Windows.Forms.TextBox();
            this.pnlElimineren = new System.Windows.Forms.SplitContainer();
            this.elementHost2 = new System.Windows.Forms.Integration.ElementHost();
            this.tvDataContainers = new ElteNix.CustomTreeviewNew();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.tvConsolidatie = new ElteNix.CustomTreeviewNew();
            this.lblKoppelingen = new System.Windows.Forms.Label();
            this.pctbEliminerenEvenwicht = new System.Windows.Forms.PictureBox();
            this.pctbOpgeslagen = new System.Windows.Forms.PictureBox();
            this.lblTotaalDebet = new System.Windows.Forms.Label();
            this.pctbKoppelingen = new System.Windows.Forms.PictureBox();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlEliminaties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbEliminaties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlElimineren)).BeginInit();
            this.pnlElimineren.Panel1.SuspendLayout();
            this.pnlElimineren.Panel2.SuspendLayout();
            this.pnlElimineren.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbEliminerenEvenwicht)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlEliminaties);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 102;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlEliminaties
            // 
            this.pnlEliminaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEliminaties.Controls.Add(this.lblEliminaties);
            this.pnlEliminaties.Controls.Add(this.lblAlleenEliminaties);
            this.pnlEliminaties.Controls.Add(this.chkAlleenEliminaties);
            this.pnlEliminaties.Controls.Add(this.uctrlPeriodeSelectie);
            this.pnlEliminaties.Controls.Add(this.pctbEliminaties);
            this.pnlEliminaties.Controls.Add(this.lblOpgeslagen);
            this.pnlEliminaties.Controls.Add(this.lblTotaalCredit);
            this.pnlEliminaties.Controls.Add(this.tbxTotaalDebet);
            this.pnlEliminaties.Controls.Add(this.lblContextmenuText);
            this.pnlEliminaties.Controls.Add(this.lblOpslaan);
            this.pnlEliminaties.Controls.Add(this.tbxTotaalCredit);
            this.pnlEliminaties.Controls.Add(this.pnlElimineren);
            this.pnlEliminaties.Controls.Add(this.lblKoppelingen);
            this.pnlEliminaties.Controls.Add(this.pctbEliminerenEvenwicht);
            this.pnlEliminaties.Controls.Add(this.pctbOpgeslagen);
            this.pnlEliminaties.Controls.Add(this.lblTotaalDebet);
            this.pnlEliminaties.Controls.Add(this.pctbKoppelingen);
            this.pnlEliminaties.Controls.Add(this.pctbOpslaan);
            this.pnlEliminaties.Location = new System.Drawing.Point(0, 8);
            this.pnlEliminaties.Name = "pnlEliminaties";
            this.pnlEliminaties.Size = new System.Drawing.Size(914, 570);
            this.pnlEliminaties.TabIndex = 0;
            this.pnlEliminaties.Visible = false;
            // 
            // lblEliminaties
            // 
            this.lblEliminaties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEliminaties.AutoSize = true;
            this.lblEliminaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEliminaties.ForeColor = System.Drawing.Color.Black;
            this.lblEliminaties.Location = new System.Drawing.Point(54, 543);
            this.lblEliminaties.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEliminaties.Name = "lblEliminaties";
            this.lblEliminaties.Size = new System.Drawing.Size(79, 14);
            this.lblEliminaties.TabIndex = 68;
            this.lblEliminaties.Text = "Eliminaties";
            // 
            // lblAlleenEliminaties
            // 
            this.lblAlleenEliminaties.AutoSize = true;
            this.lblAlleenEliminaties.Location = new System.Drawing.Point(447, 23);
            this.lblAlleenEliminaties.Name = "lblAlleenEliminaties";
            this.lblAlleenEliminaties.Size = new System.Drawing.Size(116, 14);
            this.lblAlleenEliminaties.TabIndex = 103;
            this.lblAlleenEliminaties.Text = "Alleen eliminaties";
            // 
            // chkAlleenEliminaties
            // 
            this.chkAlleenEliminaties.AutoSize = true;
            this.chkAlleenEliminaties.Location = new System.Drawing.Point(592, 23);
            this.chkAlleenEliminaties.Name = "chkAlleenEliminaties";
            this.chkAlleenEliminaties.Size = new System.Drawing.Size(15, 14);
            this.chkAlleenEliminaties.TabIndex = 102;
            this.chkAlleenEliminaties.UseVisualStyleBackColor = true;
            this.chkAlleenEliminaties.Click += new System.EventHandler(this.chkAlleenEliminaties_Click);
            // 
            // uctrlPeriodeSelectie
            // 
            this.uctrlPeriodeSelectie.Location = new System.Drawing.Point(21, 13);
            this.uctrlPeriodeSelectie.Name = "uctrlPeriodeSelectie";
            this.uctrlPeriodeSelectie.PeriodeSelectedItem = null;
            this.uctrlPeriodeSelectie.Size = new System.Drawing.Size(402, 36);
            this.uctrlPeriodeSelectie.TabIndex = 98;
            this.uctrlPeriodeSelectie.PeriodeChanged += new System.EventHandler(this.uctrlPeriodeSelectie_PeriodeChanged);
            // 
            // pctbEliminaties
            // 
            this.pctbEliminaties.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbEliminaties.Location = new System.Drawing.Point(21, 534);
            this.pctbEliminaties.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbEliminaties.Name = "pctbEliminaties";
            this.pctbEliminaties.Size = new System.Drawing.Size(147, 30);
            this.pctbEliminaties.TabIndex = 67;
            this.pctbEliminaties.TabStop = false;
            this.pctbEliminaties.Click += new System.EventHandler(this.pctbEliminaties_Click);
            // 
            // lblOpgeslagen
            // 
            this.lblOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOpgeslagen.AutoSize = true;
            this.lblOpgeslagen.Location = new System.Drawing.Point(474, 490);
            this.lblOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpgeslagen.Name = "lblOpgeslagen";
            this.lblOpgeslagen.Size = new System.Drawing.Size(83, 14);
            this.lblOpgeslagen.TabIndex = 68;
            this.lblOpgeslagen.Text = "Opgeslagen";
            // 
            // lblTotaalCredit
            // 
            this.lblTotaalCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotaalCredit.AutoSize = true;
            this.lblTotaalCredit.Location = new System.Drawing.Point(102, 506);
            this.lblTotaalCredit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotaalCredit.Name = "lblTotaalCredit";
            this.lblTotaalCredit.Size = new System.Drawing.Size(87, 14);
            this.lblTotaalCredit.TabIndex = 96;
            this.lblTotaalCredit.Text = "Totaal Credit";
            // 
            // tbxTotaalDebet
            // 
            this.tbxTotaalDebet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxTotaalDebet.BackColor = System.Drawing.Color.White;
            this.tbxTotaalDebet.Location = new System.Drawing.Point(238, 473);
            this.tbxTotaalDebet.Name = "tbxTotaalDebet";
            this.tbxTotaalDebet.Size = new System.Drawing.Size(130, 22);
            this.tbxTotaalDebet.TabIndex = 93;
            this.tbxTotaalDebet.Tag = "";
            this.tbxTotaalDebet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblContextmenuText
            // 
            this.lblContextmenuText.AutoSize = true;
            this.lblContextmenuText.Location = new System.Drawing.Point(21, 52);
            this.lblContextmenuText.Name = "lblContextmenuText";
            this.lblContextmenuText.Size = new System.Drawing.Size(402, 14);
            this.lblContextmenuText.TabIndex = 101;
            this.lblContextmenuText.Text = "Klik op een rubriek en rechtermuisknop om het menu te tonen.";
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.Color.Black;
            this.lblOpslaan.Location = new System.Drawing.Point(792, 543);
            this.lblOpslaan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 64;
            this.lblOpslaan.Text = "Opslaan";
            this.lblOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // tbxTotaalCredit
            // 
            this.tbxTotaalCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbxTotaalCredit.BackColor = System.Drawing.Color.White;
            this.tbxTotaalCredit.Location = new System.Drawing.Point(238, 503);
            this.tbxTotaalCredit.Name = "tbxTotaalCredit";
            this.tbxTotaalCredit.Size = new System.Drawing.Size(130, 22);
            this.tbxTotaalCredit.TabIndex = 95;
            this.tbxTotaalCredit.Tag = "";
            this.tbxTotaalCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlElimineren
            // 
            this.pnlElimineren.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlElimineren.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.pnlElimineren.Location = new System.Drawing.Point(21, 69);
            this.pnlElimineren.Name = "pnlElimineren";
            // 
            // pnlElimineren.Panel1
            // 
            this.pnlElimineren.Panel1.Controls.Add(this.elementHost2);
            // 
            // pnlElimineren.Panel2
            // 
            this.pnlElimineren.Panel2.Controls.Add(this.elementHost1);
            this.pnlElimineren.Size = new System.Drawing.Size(873, 389);
            this.pnlElimineren.SplitterDistance = 347;
            this.pnlElimineren.TabIndex = 100;
            // 
            // elementHost2
            // 
            this.elementHost2.BackColor = System.Drawing.Color.White;
            this.elementHost2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost2.Location = new System.Drawing.Point(0, 0);
            this.elementHost2.Name = "elementHost2";
            this.elementHost2.Size = new System.Drawing.Size(347, 389);
            this.elementHost2.TabIndex = 99;
            this.elementHost2.Text = "elementHost2";
            this.elementHost2.Child = this.tvDataContainers;
            // 
            // elementHost1
            // 
            this.elementHost1.BackColor = System.Drawing.Color.White;
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(522, 389);
            this.elementHost1.TabIndex = 97;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.tvConsolidatie;
            // 
            // lblKoppelingen
            // 
            this.lblKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKoppelingen.AutoSize = true;
            this.lblKoppelingen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKoppelingen.ForeColor = System.Drawing.Color.Black;
            this.lblKoppelingen.Location = new System.Drawing.Point(192, 543);
            this.lblKoppelingen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKoppelingen.Name = "lblKoppelingen";
            this.lblKoppelingen.Size = new System.Drawing.Size(172, 14);
            this.lblKoppelingen.TabIndex = 66;
            this.lblKoppelingen.Text = "Automatische eliminaties";
            // 
            // pctbEliminerenEvenwicht
            // 
            this.pctbEliminerenEvenwicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbEliminerenEvenwicht.Location = new System.Drawing.Point(21, 470);
            this.pctbEliminerenEvenwicht.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbEliminerenEvenwicht.Name = "pctbEliminerenEvenwicht";
            this.pctbEliminerenEvenwicht.Size = new System.Drawing.Size(73, 54);
            this.pctbEliminerenEvenwicht.TabIndex = 92;
            this.pctbEliminerenEvenwicht.TabStop = false;
            // 
            // pctbOpgeslagen
            // 
            this.pctbOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbOpgeslagen.Location = new System.Drawing.Point(393, 470);
            this.pctbOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpgeslagen.Name = "pctbOpgeslagen";
            this.pctbOpgeslagen.Size = new System.Drawing.Size(73, 54);
            this.pctbOpgeslagen.TabIndex = 67;
            this.pctbOpgeslagen.TabStop = false;
            // 
            // lblTotaalDebet
            // 
            this.lblTotaalDebet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTotaalDebet.AutoSize = true;
            this.lblTotaalDebet.Location = new System.Drawing.Point(102, 476);
            this.lblTotaalDebet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotaalDebet.Name = "lblTotaalDebet";
            this.lblTotaalDebet.Size = new System.Drawing.Size(87, 14);
            this.lblTotaalDebet.TabIndex = 94;
            this.lblTotaalDebet.Text = "Totaal Debet";
            // 
            // pctbKoppelingen
            // 
            this.pctbKoppelingen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbKoppelingen.Location = new System.Drawing.Point(176, 534);
            this.pctbKoppelingen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbKoppelingen.Name = "pctbKoppelingen";
            this.pctbKoppelingen.Size = new System.Drawing.Size(204, 30);
            this.pctbKoppelingen.TabIndex = 65;
            this.pctbKoppelingen.TabStop = false;
            this.pctbKoppelingen.Click += new System.EventHandler(this.pctbKoppelingen_Click);
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(747, 534);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 63;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // FrmElimineren
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmElimineren";
            this.Text = "FrmJournaliseren";
            this.Shown += new System.EventHandler(this.FrmElimineren_Shown);
            this.pnlKader.ResumeLayout(false);
            this.pnlEliminaties.ResumeLayout(false);
            this.pnlEliminaties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbEliminaties)).EndInit();
            this.pnlElimineren.Panel1.ResumeLayout(false);
            this.pnlElimineren.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlElimineren)).EndInit();
            this.pnlElimineren.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pctbEliminerenEvenwicht)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKoppelingen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblOpgeslagen;
        private System.Windows.Forms.PictureBox pctbOpgeslagen;
        private System.Data.DataTable dataTabel;
        private System.Windows.Forms.PictureBox pctbEliminerenEvenwicht;
        private System.Windows.Forms.TextBox tbxTotaalDebet;
        private System.Windows.Forms.Label lblTotaalDebet;
        private System.Windows.Forms.TextBox tbxTotaalCredit;
        private System.Windows.Forms.Label lblTotaalCredit;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private ElteNix.CustomTreeviewNew tvConsolidatie;
        private UctrlKlantPeriodeSelect uctrlPeriodeSelectie;
        private System.Windows.Forms.Integration.ElementHost elementHost2;
        private ElteNix.CustomTreeviewNew tvDataContainers;
        private System.Windows.Forms.SplitContainer pnlElimineren;
        private System.Windows.Forms.Label lblKoppelingen;
        private System.Windows.Forms.PictureBox pctbKoppelingen;
        private System.Windows.Forms.Label lblContextmenuText;
        private System.Windows.Forms.Label lblEliminaties;
        private System.Windows.Forms.PictureBox pctbEliminaties;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlEliminaties;
        private System.Windows.Forms.CheckBox chkAlleenEliminaties;
        private System.Windows.Forms.Label lblAlleenEliminaties;
    }
}
