namespace MelveNia
{
    partial class FrmEliminerenOverzicht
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEliminerenOverzicht));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.pnlKader = new MelveNia.CustomPanel();
            this.pnlEliminaties = new System.Windows.Forms.Panel();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.pnlBody = new System.Windows.Forms.FlowLayoutPanel();
            this.lblOpgeslagen = new System.Windows.Forms.Label();
            this.pctbOpgeslagen = new System.Windows.Forms.PictureBox();
            this.lblTekst = new System.Windows.Forms.Label();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlKader.SuspendLayout();
            this.pnlEliminaties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).BeginInit();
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
            this.pnlKader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlKader.Controls.Add(this.pnlEliminaties);
            this.pnlKader.Location = new System.Drawing.Point(13, 13);
            this.pnlKader.Name = "pnlKader";
            this.pnlKader.Size = new System.Drawing.Size(914, 586);
            this.pnlKader.TabIndex = 88;
            this.pnlKader.BorderEvent += new System.EventHandler(this.pnlKader_BorderEvent);
            // 
            // pnlEliminaties
            // 
            this.pnlEliminaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEliminaties.Controls.Add(this.lblOpslaan);
            this.pnlEliminaties.Controls.Add(this.pctbOpslaan);
            this.pnlEliminaties.Controls.Add(this.pnlBody);
            this.pnlEliminaties.Controls.Add(this.lblOpgeslagen);
            this.pnlEliminaties.Controls.Add(this.pctbOpgeslagen);
            this.pnlEliminaties.Controls.Add(this.lblTekst);
            this.pnlEliminaties.Controls.Add(this.pnlHeader);
            this.pnlEliminaties.Location = new System.Drawing.Point(0, 8);
            this.pnlEliminaties.Name = "pnlEliminaties";
            this.pnlEliminaties.Size = new System.Drawing.Size(912, 568);
            this.pnlEliminaties.TabIndex = 0;
            this.pnlEliminaties.Visible = false;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.Color.Black;
            this.lblOpslaan.Location = new System.Drawing.Point(772, 541);
            this.lblOpslaan.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(75, 14);
            this.lblOpslaan.TabIndex = 64;
            this.lblOpslaan.Text = "Bijwerken";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(722, 531);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(172, 34);
            this.pctbOpslaan.TabIndex = 63;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // pnlBody
            // 
            this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlBody.AutoScroll = true;
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Location = new System.Drawing.Point(21, 63);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(875, 441);
            this.pnlBody.TabIndex = 87;
            // 
            // lblOpgeslagen
            // 
            this.lblOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOpgeslagen.AutoSize = true;
            this.lblOpgeslagen.Location = new System.Drawing.Point(119, 533);
            this.lblOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpgeslagen.Name = "lblOpgeslagen";
            this.lblOpgeslagen.Size = new System.Drawing.Size(83, 14);
            this.lblOpgeslagen.TabIndex = 68;
            this.lblOpgeslagen.Text = "Opgeslagen";
            // 
            // pctbOpgeslagen
            // 
            this.pctbOpgeslagen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pctbOpgeslagen.Location = new System.Drawing.Point(21, 513);
            this.pctbOpgeslagen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pctbOpgeslagen.Name = "pctbOpgeslagen";
            this.pctbOpgeslagen.Size = new System.Drawing.Size(73, 54);
            this.pctbOpgeslagen.TabIndex = 67;
            this.pctbOpgeslagen.TabStop = false;
            // 
            // lblTekst
            // 
            this.lblTekst.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTekst.AutoSize = true;
            this.lblTekst.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTekst.Location = new System.Drawing.Point(18, 12);
            this.lblTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTekst.Name = "lblTekst";
            this.lblTekst.Size = new System.Drawing.Size(322, 14);
            this.lblTekst.TabIndex = 84;
            this.lblTekst.Text = "Vul bij debet en credit de gewenste bedragen in";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Location = new System.Drawing.Point(21, 32);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(875, 31);
            this.pnlHeader.TabIndex = 86;
            // 
            // FrmEliminerenOverzicht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(939, 611);
            this.Controls.Add(this.pnlKader);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmEliminerenOverzicht";
            this.Text = "FrmEliminaties";
            this.pnlKader.ResumeLayout(false);
            this.pnlEliminaties.ResumeLayout(false);
            this.pnlEliminaties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpgeslagen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Noogen.Validation.ValidationProvider validationProvider;

        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Label lblOpgeslagen;
        private System.Windows.Forms.PictureBox pctbOpgeslagen;
        private System.Windows.Forms.Label lblTekst;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.FlowLayoutPanel pnlBody;
        private MelveNia.CustomPanel pnlKader;
        private System.Windows.Forms.Panel pnlEliminaties;
    }
}
