namespace MelveNia
{
    partial class FrmKVKZoeken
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
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKVKZoeken));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.grdvwResultaat = new System.Windows.Forms.DataGridView();
            this.lblNieuw = new System.Windows.Forms.Label();
            this.pctbNieuw = new System.Windows.Forms.PictureBox();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.lblTitelKolom6 = new System.Windows.Forms.Label();
            this.lblNietsGevonden = new System.Windows.Forms.Label();
            this.pnlKader = new CustomPanel();
            this.pnlZoeken = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwResultaat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).BeginInit();
            this.pnlKader.SuspendLayout();
            this.pnlZoeken.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFilter
            // 
            this.txtFilter.AcceptsTab = true;
            this.txtFilter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFilter.Location = new System.Drawing.Point(20, 12);
            this.txtFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(340, 22);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.Tag = "Zoeken";
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtFilter, validationRule1);
            this.txtFilter.Click += new System.EventHandler(this.txtFilter_Click);
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            this.txtFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyUp);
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
            // grdvwResultaat
            // 
            this.grdvwResultaat.AllowUserToAddRows = false;
            this.grdvwResultaat.AllowUserToDeleteRows = false;
            this.grdvwResultaat.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
            this.grdvwResultaat.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.grdvwResultaat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwResultaat.BackgroundColor = System.Drawing.Color.White;
            this.grdvwResultaat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdvwResultaat.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwResultaat.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(229)))), ((int)(((byte)(225)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grdvwResultaat.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.grdvwResultaat.ColumnHeadersHeight = 40;
            this.grdvwResultaat.Location = new System.Drawing.Point(21, 54);
            this.grdvwResultaat.Name = "grdvwResultaat";
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(78)))), ((int)(((byte)(29)))));
            this.grdvwResultaat.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.grdvwResultaat.RowTemplate.Height = 40;
            this.grdvwResultaat.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwResultaat.Size = new System.Drawing.Size(872, 468);
            this.grdvwResultaat.TabIndex = 6;
            this.grdvwResultaat.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwResultaat_CellDoubleClick);
            this.grdvwResultaat.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdvwResultaat_MouseDown);
            // 
            // lblNieuw
            // 
            this.lblNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNieuw.AutoSize = true;
            this.lblNieuw.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNieuw.ForeColor = System.Drawing.Color.Black;
            this.lblNieuw.Location = new System.Drawing.Point(793, 545);
            this.lblNieuw.Name = "lblNieuw";
            this.lblNieuw.Size = new System.Drawing.Size(49, 14);
            this.lblNieuw.TabIndex = 66;
            this.lblNieuw.Text = "Nieuw";
            // 
            // pctbNieuw
            // 
            this.pctbNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbNieuw.Location = new System.Drawing.Point(746, 538);
            this.pctbNieuw.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbNieuw.Name = "pctbNieuw";
            this.pctbNieuw.Size = new System.Drawing.Size(147, 30);
            this.pctbNieuw.TabIndex = 65;
            this.pctbNieuw.TabStop = false;
            this.pctbNieuw.Click += new System.EventHandler(this.pctbNieuw_Click);
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(930, 102);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom1.TabIndex = 9;
            this.lblTitelKolom1.Text = "lblTitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(930, 128);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom2.TabIndex = 10;
            this.lblTitelKolom2.Text = "lblTitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(930, 151);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom3.TabIndex = 11;
            this.lblTitelKolom3.Text = "lblTitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(930, 178);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom4.TabIndex = 12;
            this.lblTitelKolom4.Text = "lblTitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(930, 210);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom5.TabIndex = 13;
            this.lblTitelKolom5.Text = "lblTitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // lblTitelKolom6
            // 
            this.lblTitelKolom6.AutoSize = true;
            this.lblTitelKolom6.Location = new System.Drawing.Point(930, 252);
            this.lblTitelKolom6.Name = "lblTitelKolom6";
            this.lblTitelKolom6.Size = new System.Drawing.Size(93, 14);
            this.lblTitelKolom6.TabIndex = 14;
            this.lblTitelKolom6.Text = "lblTitelKolom6";
            this.lblTitelKolom6.Visible = false;
            // 
            // lblNietsGevonden
            // 
            this.lblNietsGevonden.AutoSize = true;
            this.lblNietsGevonden.Location = new System.Drawing.Point(21, 57);
            this.lblNietsGevonden.Name = "lblNietsGevonden";
            this.lblNietsGevonden.Size = new System.Drawing.Size(106, 14);
            this.lblNietsGevonden.TabIndex = 15;
            this.lblNietsGevonden.Text = "Niets gevonden";
            this.lblNietsGevonden.Visible = false;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlZoeken);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 16;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlZoeken
            // 
            this.pnlZoeken.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlZoeken.Controls.Add(this.grdvwResultaat);
            this.pnlZoeken.Controls.Add(this.lblNieuw);
            this.pnlZoeken.Controls.Add(this.pctbNieuw);
            this.pnlZoeken.Controls.Add(this.txtFilter);
            this.pnlZoeken.Controls.Add(this.lblNietsGevonden);
            this.pnlZoeken.Location = new System.Drawing.Point(0, 8);
            this.pnlZoeken.Name = "pnlZoeken";
            this.pnlZoeken.Size = new System.Drawing.Size(914, 570);
            this.pnlZoeken.TabIndex = 0;
            this.pnlZoeken.Visible = false;
            // 
            // FrmKVKZoeken
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Controls.Add(this.lblTitelKolom6);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolom5);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKVKZoeken";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmKVKZoeken";
            this.Shown += new System.EventHandler(this.FrmKVKZoeken_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grdvwResultaat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).EndInit();
            this.pnlKader.ResumeLayout(false);
            this.pnlZoeken.ResumeLayout(false);
            this.pnlZoeken.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtFilter;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.DataGridView grdvwResultaat;
        private System.Windows.Forms.Label lblNieuw;
        private System.Windows.Forms.PictureBox pctbNieuw;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom4;
        private System.Windows.Forms.Label lblTitelKolom5;
        private System.Windows.Forms.Label lblTitelKolom6;
        private System.Windows.Forms.Label lblNietsGevonden;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlZoeken;
    }
}
