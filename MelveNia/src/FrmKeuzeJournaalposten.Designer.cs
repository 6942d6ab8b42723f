using System.Windows.Forms;
namespace MelveNia {
    partial class FrmKeuzeJournaalposten {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKeuzeJournaalposten));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.listViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.pnlKader = new CustomPanel();
            this.pnlJournaalpost = new System.Windows.Forms.Panel();
            this.lblKeuzesOvernemen = new System.Windows.Forms.Label();
            this.uctrlPeriodeSelectie = new UctrlKlantPeriodeSelect();
            this.trvRubricering = new CodersLab.Windows.Controls.TreeView();
            this.lblKopieerJournaalposten = new System.Windows.Forms.Label();
            this.pctbKopieerJournaalposten = new System.Windows.Forms.PictureBox();
            this.lblTekst = new System.Windows.Forms.Label();
            this.pctbKeuzesOvernemen = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlJournaalpost.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKopieerJournaalposten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKeuzesOvernemen)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // listViewImageList
            // 
            this.listViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("listViewImageList.ImageStream")));
            this.listViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.listViewImageList.Images.SetKeyName(0, "coins.png");
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlJournaalpost);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 577);
            this.pnlKader.TabIndex = 5;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlJournaalpost_BorderEvent);
            // 
            // pnlJournaalpost
            // 
            this.pnlJournaalpost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlJournaalpost.Controls.Add(this.lblKeuzesOvernemen);
            this.pnlJournaalpost.Controls.Add(this.uctrlPeriodeSelectie);
            this.pnlJournaalpost.Controls.Add(this.trvRubricering);
            this.pnlJournaalpost.Controls.Add(this.lblKopieerJournaalposten);
            this.pnlJournaalpost.Controls.Add(this.pctbKopieerJournaalposten);
            this.pnlJournaalpost.Controls.Add(this.lblTekst);
            this.pnlJournaalpost.Controls.Add(this.pctbKeuzesOvernemen);
            this.pnlJournaalpost.Location = new System.Drawing.Point(0, 8);
            this.pnlJournaalpost.Name = "pnlJournaalpost";
            this.pnlJournaalpost.Size = new System.Drawing.Size(914, 558);
            this.pnlJournaalpost.TabIndex = 0;
            this.pnlJournaalpost.Visible = false;
            // 
            // lblKeuzesOvernemen
            // 
            this.lblKeuzesOvernemen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.lblKeuzesOvernemen.AutoSize = true;
            this.lblKeuzesOvernemen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKeuzesOvernemen.ForeColor = System.Drawing.Color.Black;
            this.lblKeuzesOvernemen.Location = new System.Drawing.Point(779, 529);
            this.lblKeuzesOvernemen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKeuzesOvernemen.Name = "lblKeuzesOvernemen";
            this.lblKeuzesOvernemen.Size = new System.Drawing.Size(70, 14);
            this.lblKeuzesOvernemen.TabIndex = 60;
            this.lblKeuzesOvernemen.Text = "Selecteer";
            // 
            // uctrlPeriodeSelectie
            // 
            this.uctrlPeriodeSelectie.Location = new System.Drawing.Point(21, 12);
            this.uctrlPeriodeSelectie.Name = "uctrlPeriodeSelectie";
            this.uctrlPeriodeSelectie.PeriodeSelectedItem = null;
            this.uctrlPeriodeSelectie.Size = new System.Drawing.Size(420, 35);
            this.uctrlPeriodeSelectie.TabIndex = 4;
            // 
            // trvRubricering
            // 
            this.trvRubricering.AllowDrop = true;
            this.trvRubricering.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trvRubricering.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.trvRubricering.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trvRubricering.Location = new System.Drawing.Point(21, 73);
            this.trvRubricering.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.trvRubricering.Name = "trvRubricering";
            this.trvRubricering.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(1)))), ((int)(((byte)(88)))), ((int)(((byte)(159)))));
            this.trvRubricering.SelectionMode = CodersLab.Windows.Controls.TreeViewSelectionMode.MultiSelect;
            this.trvRubricering.Size = new System.Drawing.Size(868, 439);
            this.trvRubricering.TabIndex = 1;
            this.trvRubricering.SelectionsChanged += new System.EventHandler(this.trvRubricering_SelectionsChanged);
            // 
            // lblKopieerJournaalposten
            // 
            this.lblKopieerJournaalposten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKopieerJournaalposten.AutoSize = true;
            this.lblKopieerJournaalposten.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKopieerJournaalposten.ForeColor = System.Drawing.Color.Black;
            this.lblKopieerJournaalposten.Location = new System.Drawing.Point(57, 529);
            this.lblKopieerJournaalposten.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKopieerJournaalposten.Name = "lblKopieerJournaalposten";
            this.lblKopieerJournaalposten.Size = new System.Drawing.Size(84, 14);
            this.lblKopieerJournaalposten.TabIndex = 62;
            this.lblKopieerJournaalposten.Text = "Overnemen";
            this.lblKopieerJournaalposten.Visible = false;
            // 
            // pctbKopieerJournaalposten
            // 
            this.pctbKopieerJournaalposten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbKopieerJournaalposten.Location = new System.Drawing.Point(15, 518);
            this.pctbKopieerJournaalposten.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbKopieerJournaalposten.Name = "pctbKopieerJournaalposten";
            this.pctbKopieerJournaalposten.Size = new System.Drawing.Size(172, 34);
            this.pctbKopieerJournaalposten.TabIndex = 61;
            this.pctbKopieerJournaalposten.TabStop = false;
            this.pctbKopieerJournaalposten.Visible = false;
            this.pctbKopieerJournaalposten.Click += new System.EventHandler(this.pctbKopieerJournaalposten_Click);
            // 
            // lblTekst
            // 
            this.lblTekst.AutoSize = true;
            this.lblTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.Location = new System.Drawing.Point(21, 54);
            this.lblTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(651, 14);
            this.lblTekst.TabIndex = 3;
            this.lblTekst.Text = "Selecteer de posten waarop u journaliseringen wilt uitvoeren. U kunt later nog po" +
    "sten toevoegen.";
            // 
            // pctbKeuzesOvernemen
            // 
            this.pctbKeuzesOvernemen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbKeuzesOvernemen.Location = new System.Drawing.Point(717, 518);
            this.pctbKeuzesOvernemen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbKeuzesOvernemen.Name = "pctbKeuzesOvernemen";
            this.pctbKeuzesOvernemen.Size = new System.Drawing.Size(172, 34);
            this.pctbKeuzesOvernemen.TabIndex = 59;
            this.pctbKeuzesOvernemen.TabStop = false;
            this.pctbKeuzesOvernemen.Click += new System.EventHandler(this.KeuzesOvernemen_Click);
            // 
            // FrmKeuzeJournaalposten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmKeuzeJournaalposten";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmKeuzeJournaalposten";
            this.pnlKader.ResumeLayout(false);
            this.pnlJournaalpost.ResumeLayout(false);
            this.pnlJournaalpost.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKopieerJournaalposten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbKeuzesOvernemen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CodersLab.Windows.Controls.TreeView trvRubricering;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.ImageList listViewImageList;
        private System.Windows.Forms.Label lblKeuzesOvernemen;
        private System.Windows.Forms.PictureBox pctbKeuzesOvernemen;
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.Label lblKopieerJournaalposten;
        private System.Windows.Forms.PictureBox pctbKopieerJournaalposten;
        private UctrlKlantPeriodeSelect uctrlPeriodeSelectie;
        private CustomPanel pnlKader;
        private Panel pnlJournaalpost;
    }
}
