namespace MelveNia
{
    partial class FrmKlantrelaties
    {
        private System.ComponentModel.IContainer components;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblNieuw;
        private System.Windows.Forms.PictureBox pctbNieuw;
        private System.Windows.Forms.Label lblOvernemen;
        private System.Windows.Forms.PictureBox pctbOvernemen;
        private System.Windows.Forms.Label lblTitelKolom1;
        private System.Windows.Forms.Label lblTitelKolom2;
        private System.Windows.Forms.Label lblTitelKolom3;
        private System.Windows.Forms.Label lblTitelKolom4;
        private System.Windows.Forms.Label lblTitelKolom5;
        private System.Windows.Forms.Label lblTitelKolom6;
        private System.Windows.Forms.Label lblTitelKolom7;
        private System.Windows.Forms.Label lblTitelKolom8;
        private System.Windows.Forms.Label lblTitelKolom9;
        private System.Windows.Forms.Label lblTitelKolom10;
        private System.Windows.Forms.Label lblTitelKolom11;
        private System.Windows.Forms.Label lblToonKostenplaatsen;
        private System.Windows.Forms.PictureBox pctbToonKostenplaatsen;
        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Label lblTitelKolom12;
        private System.Windows.Forms.Label lblTitelKolom0;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private ElteNix.CustomDataGridView dgKlantrelaties;
        private CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlKlantrelaties;

        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKlantrelaties));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.lblTitelKolom6 = new System.Windows.Forms.Label();
            this.lblTitelKolom7 = new System.Windows.Forms.Label();
            this.lblTitelKolom8 = new System.Windows.Forms.Label();
            this.lblTitelKolom9 = new System.Windows.Forms.Label();
            this.lblTitelKolom10 = new System.Windows.Forms.Label();
            this.lblTitelKolom11 = new System.Windows.Forms.Label();
            this.lblTitelKolom12 = new System.Windows.Forms.Label();
            this.lblTitelKolom0 = new System.Windows.Forms.Label();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.pnlKader = new CustomPanel();
            this.pnlKlantrelaties = new System.Windows.Forms.Panel();
            this.lblNieuw = new System.Windows.Forms.Label();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.lblOvernemen = new System.Windows.Forms.Label();
            this.lblToonKostenplaatsen = new System.Windows.Forms.Label();
            this.pctbToonKostenplaatsen = new System.Windows.Forms.PictureBox();
            this.pctbNieuw = new System.Windows.Forms.PictureBox();
            this.pctbOvernemen = new System.Windows.Forms.PictureBox();
            this.pnlKader.SuspendLayout();
            this.pnlKlantrelaties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToonKostenplaatsen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOvernemen)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(928, 111);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 22;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(928, 125);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom2.TabIndex = 23;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(928, 139);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom3.TabIndex = 24;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(928, 153);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom4.TabIndex = 25;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(928, 167);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom5.TabIndex = 26;
            this.lblTitelKolom5.Text = "TitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // lblTitelKolom6
            // 
            this.lblTitelKolom6.AutoSize = true;
            this.lblTitelKolom6.Location = new System.Drawing.Point(928, 181);
            this.lblTitelKolom6.Name = "lblTitelKolom6";
            this.lblTitelKolom6.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom6.TabIndex = 27;
            this.lblTitelKolom6.Text = "TitelKolom6";
            this.lblTitelKolom6.Visible = false;
            // 
            // lblTitelKolom7
            // 
            this.lblTitelKolom7.AutoSize = true;
            this.lblTitelKolom7.Location = new System.Drawing.Point(928, 195);
            this.lblTitelKolom7.Name = "lblTitelKolom7";
            this.lblTitelKolom7.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom7.TabIndex = 28;
            this.lblTitelKolom7.Text = "TitelKolom7";
            this.lblTitelKolom7.Visible = false;
            // 
            // lblTitelKolom8
            // 
            this.lblTitelKolom8.AutoSize = true;
            this.lblTitelKolom8.Location = new System.Drawing.Point(928, 209);
            this.lblTitelKolom8.Name = "lblTitelKolom8";
            this.lblTitelKolom8.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom8.TabIndex = 29;
            this.lblTitelKolom8.Text = "TitelKolom8";
            this.lblTitelKolom8.Visible = false;
            // 
            // lblTitelKolom9
            // 
            this.lblTitelKolom9.AutoSize = true;
            this.lblTitelKolom9.Location = new System.Drawing.Point(928, 223);
            this.lblTitelKolom9.Name = "lblTitelKolom9";
            this.lblTitelKolom9.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom9.TabIndex = 30;
            this.lblTitelKolom9.Text = "TitelKolom9";
            this.lblTitelKolom9.Visible = false;
            // 
            // lblTitelKolom10
            // 
            this.lblTitelKolom10.AutoSize = true;
            this.lblTitelKolom10.Location = new System.Drawing.Point(928, 237);
            this.lblTitelKolom10.Name = "lblTitelKolom10";
            this.lblTitelKolom10.Size = new System.Drawing.Size(87, 14);
            this.lblTitelKolom10.TabIndex = 31;
            this.lblTitelKolom10.Text = "TitelKolom10";
            this.lblTitelKolom10.Visible = false;
            // 
            // lblTitelKolom11
            // 
            this.lblTitelKolom11.AutoSize = true;
            this.lblTitelKolom11.Location = new System.Drawing.Point(928, 251);
            this.lblTitelKolom11.Name = "lblTitelKolom11";
            this.lblTitelKolom11.Size = new System.Drawing.Size(87, 14);
            this.lblTitelKolom11.TabIndex = 32;
            this.lblTitelKolom11.Text = "TitelKolom11";
            this.lblTitelKolom11.Visible = false;
            // 
            // lblTitelKolom12
            // 
            this.lblTitelKolom12.AutoSize = true;
            this.lblTitelKolom12.Location = new System.Drawing.Point(928, 265);
            this.lblTitelKolom12.Name = "lblTitelKolom12";
            this.lblTitelKolom12.Size = new System.Drawing.Size(87, 14);
            this.lblTitelKolom12.TabIndex = 33;
            this.lblTitelKolom12.Text = "TitelKolom12";
            this.lblTitelKolom12.Visible = false;
            // 
            // lblTitelKolom0
            // 
            this.lblTitelKolom0.AutoSize = true;
            this.lblTitelKolom0.Location = new System.Drawing.Point(928, 97);
            this.lblTitelKolom0.Name = "lblTitelKolom0";
            this.lblTitelKolom0.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom0.TabIndex = 35;
            this.lblTitelKolom0.Text = "TitelKolom0";
            this.lblTitelKolom0.Visible = false;
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(21, 54);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(872, 468);
            this.elementHost1.TabIndex = 36;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // pnlKader
            // 
            this.pnlKader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKader.BackColor = System.Drawing.Color.White;
            this.pnlKader.BorderRadius = "";
            this.pnlKader.Controls.Add(this.pnlKlantrelaties);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 37;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlKlantrelaties
            // 
            this.pnlKlantrelaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKlantrelaties.Controls.Add(this.lblNieuw);
            this.pnlKlantrelaties.Controls.Add(this.txtFilter);
            this.pnlKlantrelaties.Controls.Add(this.elementHost1);
            this.pnlKlantrelaties.Controls.Add(this.lblOvernemen);
            this.pnlKlantrelaties.Controls.Add(this.lblToonKostenplaatsen);
            this.pnlKlantrelaties.Controls.Add(this.pctbToonKostenplaatsen);
            this.pnlKlantrelaties.Controls.Add(this.pctbNieuw);
            this.pnlKlantrelaties.Controls.Add(this.pctbOvernemen);
            this.pnlKlantrelaties.Location = new System.Drawing.Point(0, 8);
            this.pnlKlantrelaties.Name = "pnlKlantrelaties";
            this.pnlKlantrelaties.Size = new System.Drawing.Size(914, 570);
            this.pnlKlantrelaties.TabIndex = 0;
            this.pnlKlantrelaties.Visible = false;
            // 
            // lblNieuw
            // 
            this.lblNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNieuw.AutoSize = true;
            this.lblNieuw.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNieuw.ForeColor = System.Drawing.Color.Black;
            this.lblNieuw.Location = new System.Drawing.Point(794, 543);
            this.lblNieuw.Name = "lblNieuw";
            this.lblNieuw.Size = new System.Drawing.Size(49, 14);
            this.lblNieuw.TabIndex = 2;
            this.lblNieuw.Text = "Nieuw";
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(20, 12);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(340, 22);
            this.txtFilter.TabIndex = 0;
            this.txtFilter.Tag = "Zoeken";
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            this.txtFilter.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyUp);
            // 
            // lblOvernemen
            // 
            this.lblOvernemen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOvernemen.AutoSize = true;
            this.lblOvernemen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOvernemen.ForeColor = System.Drawing.Color.Black;
            this.lblOvernemen.Location = new System.Drawing.Point(624, 543);
            this.lblOvernemen.Name = "lblOvernemen";
            this.lblOvernemen.Size = new System.Drawing.Size(84, 14);
            this.lblOvernemen.TabIndex = 1;
            this.lblOvernemen.Tag = "Wit";
            this.lblOvernemen.Text = "Overnemen";
            // 
            // lblToonKostenplaatsen
            // 
            this.lblToonKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblToonKostenplaatsen.AutoSize = true;
            this.lblToonKostenplaatsen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToonKostenplaatsen.ForeColor = System.Drawing.Color.Black;
            this.lblToonKostenplaatsen.Location = new System.Drawing.Point(39, 543);
            this.lblToonKostenplaatsen.Name = "lblToonKostenplaatsen";
            this.lblToonKostenplaatsen.Size = new System.Drawing.Size(108, 14);
            this.lblToonKostenplaatsen.TabIndex = 0;
            this.lblToonKostenplaatsen.Text = "Kostenplaatsen";
            // 
            // pctbToonKostenplaatsen
            // 
            this.pctbToonKostenplaatsen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbToonKostenplaatsen.Location = new System.Drawing.Point(21, 536);
            this.pctbToonKostenplaatsen.Name = "pctbToonKostenplaatsen";
            this.pctbToonKostenplaatsen.Size = new System.Drawing.Size(147, 30);
            this.pctbToonKostenplaatsen.TabIndex = 67;
            this.pctbToonKostenplaatsen.TabStop = false;
            this.pctbToonKostenplaatsen.Click += new System.EventHandler(this.pctbToonKostenplaatsen_Click);
            // 
            // pctbNieuw
            // 
            this.pctbNieuw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbNieuw.Location = new System.Drawing.Point(746, 536);
            this.pctbNieuw.Name = "pctbNieuw";
            this.pctbNieuw.Size = new System.Drawing.Size(147, 30);
            this.pctbNieuw.TabIndex = 63;
            this.pctbNieuw.TabStop = false;
            this.pctbNieuw.Click += new System.EventHandler(this.Nieuw_Click);
            // 
            // pctbOvernemen
            // 
            this.pctbOvernemen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOvernemen.Location = new System.Drawing.Point(593, 536);
            this.pctbOvernemen.Name = "pctbOvernemen";
            this.pctbOvernemen.Size = new System.Drawing.Size(147, 30);
            this.pctbOvernemen.TabIndex = 65;
            this.pctbOvernemen.TabStop = false;
            this.pctbOvernemen.Tag = "";
            this.pctbOvernemen.Click += new System.EventHandler(this.Overnemen_Click);
            // 
            // FrmKlantrelaties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.lblTitelKolom0);
            this.Controls.Add(this.lblTitelKolom12);
            this.Controls.Add(this.pnlKader);
            this.Controls.Add(this.lblTitelKolom11);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolom10);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.lblTitelKolom9);
            this.Controls.Add(this.lblTitelKolom5);
            this.Controls.Add(this.lblTitelKolom6);
            this.Controls.Add(this.lblTitelKolom8);
            this.Controls.Add(this.lblTitelKolom7);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmKlantrelaties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmOverzichtKlantrelaties";
            this.pnlKader.ResumeLayout(false);
            this.pnlKlantrelaties.ResumeLayout(false);
            this.pnlKlantrelaties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToonKostenplaatsen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNieuw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOvernemen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
