namespace MelveNia
{
	partial class FrmAdministraties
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAdministraties));
			this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
			this.txtUitleg = new System.Windows.Forms.TextBox();
			this.pnlKnoppen = new System.Windows.Forms.Panel();
			this.lblAantalGebruikt = new System.Windows.Forms.Label();
			this.lblAantalBeschikbaar = new System.Windows.Forms.Label();
			this.lblGebruikt = new System.Windows.Forms.Label();
			this.lblBeschikbaar = new System.Windows.Forms.Label();
			this.lblKopen = new System.Windows.Forms.Label();
			this.pctbKopen = new System.Windows.Forms.PictureBox();
			this.lblDoorgaan = new System.Windows.Forms.Label();
			this.pctbDoorgaan = new System.Windows.Forms.PictureBox();
			this.grdAdministraties = new System.Windows.Forms.DataGridView();
			this.pnlKnoppen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctbKopen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbDoorgaan)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdAdministraties)).BeginInit();
			this.SuspendLayout();
			// 
			// validationProvider
			// 
			this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
			// 
			// txtUitleg
			// 
			this.txtUitleg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtUitleg.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtUitleg.Location = new System.Drawing.Point(11, 10);
			this.txtUitleg.Margin = new System.Windows.Forms.Padding(2);
			this.txtUitleg.Multiline = true;
			this.txtUitleg.Name = "txtUitleg";
			this.txtUitleg.ReadOnly = true;
			this.txtUitleg.Size = new System.Drawing.Size(490, 86);
			this.txtUitleg.TabIndex = 14;
			// 
			// pnlKnoppen
			// 
			this.pnlKnoppen.BackColor = System.Drawing.SystemColors.ControlLight;
			this.pnlKnoppen.Controls.Add(this.lblAantalGebruikt);
			this.pnlKnoppen.Controls.Add(this.lblAantalBeschikbaar);
			this.pnlKnoppen.Controls.Add(this.lblGebruikt);
			this.pnlKnoppen.Controls.Add(this.lblBeschikbaar);
			this.pnlKnoppen.Controls.Add(this.lblKopen);
			this.pnlKnoppen.Controls.Add(this.pctbKopen);
			this.pnlKnoppen.Controls.Add(this.lblDoorgaan);
			this.pnlKnoppen.Controls.Add(this.pctbDoorgaan);
			this.pnlKnoppen.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlKnoppen.Location = new System.Drawing.Point(0, 463);
			this.pnlKnoppen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
			this.pnlKnoppen.Name = "pnlKnoppen";
			this.pnlKnoppen.Size = new System.Drawing.Size(506, 54);
			this.pnlKnoppen.TabIndex = 54;
			// 
			// lblAantalGebruikt
			// 
			this.lblAantalGebruikt.AutoSize = true;
			this.lblAantalGebruikt.Location = new System.Drawing.Point(102, 29);
			this.lblAantalGebruikt.Name = "lblAantalGebruikt";
			this.lblAantalGebruikt.Size = new System.Drawing.Size(60, 14);
			this.lblAantalGebruikt.TabIndex = 70;
			this.lblAantalGebruikt.Text = "Gebruikt";
			// 
			// lblAantalBeschikbaar
			// 
			this.lblAantalBeschikbaar.AutoSize = true;
			this.lblAantalBeschikbaar.Location = new System.Drawing.Point(102, 9);
			this.lblAantalBeschikbaar.Name = "lblAantalBeschikbaar";
			this.lblAantalBeschikbaar.Size = new System.Drawing.Size(83, 14);
			this.lblAantalBeschikbaar.TabIndex = 69;
			this.lblAantalBeschikbaar.Text = "Beschikbaar";
			// 
			// lblGebruikt
			// 
			this.lblGebruikt.AutoSize = true;
			this.lblGebruikt.Location = new System.Drawing.Point(12, 29);
			this.lblGebruikt.Name = "lblGebruikt";
			this.lblGebruikt.Size = new System.Drawing.Size(65, 14);
			this.lblGebruikt.TabIndex = 68;
			this.lblGebruikt.Text = "Gebruikt:";
			// 
			// lblBeschikbaar
			// 
			this.lblBeschikbaar.AutoSize = true;
			this.lblBeschikbaar.Location = new System.Drawing.Point(12, 9);
			this.lblBeschikbaar.Name = "lblBeschikbaar";
			this.lblBeschikbaar.Size = new System.Drawing.Size(88, 14);
			this.lblBeschikbaar.TabIndex = 67;
			this.lblBeschikbaar.Text = "Beschikbaar:";
			// 
			// lblKopen
			// 
			this.lblKopen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblKopen.AutoSize = true;
			this.lblKopen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblKopen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblKopen.Location = new System.Drawing.Point(237, 21);
			this.lblKopen.Name = "lblKopen";
			this.lblKopen.Size = new System.Drawing.Size(48, 14);
			this.lblKopen.TabIndex = 66;
			this.lblKopen.Text = "Kopen";
			// 
			// pctbKopen
			// 
			this.pctbKopen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pctbKopen.Location = new System.Drawing.Point(191, 13);
			this.pctbKopen.Name = "pctbKopen";
			this.pctbKopen.Size = new System.Drawing.Size(147, 30);
			this.pctbKopen.TabIndex = 65;
			this.pctbKopen.TabStop = false;
			this.pctbKopen.Click += new System.EventHandler(this.pctbKopen_Click);
			// 
			// lblDoorgaan
			// 
			this.lblDoorgaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDoorgaan.AutoSize = true;
			this.lblDoorgaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDoorgaan.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lblDoorgaan.Location = new System.Drawing.Point(384, 21);
			this.lblDoorgaan.Name = "lblDoorgaan";
			this.lblDoorgaan.Size = new System.Drawing.Size(71, 14);
			this.lblDoorgaan.TabIndex = 64;
			this.lblDoorgaan.Text = "Doorgaan";
			// 
			// pctbDoorgaan
			// 
			this.pctbDoorgaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pctbDoorgaan.Location = new System.Drawing.Point(346, 13);
			this.pctbDoorgaan.Name = "pctbDoorgaan";
			this.pctbDoorgaan.Size = new System.Drawing.Size(147, 30);
			this.pctbDoorgaan.TabIndex = 63;
			this.pctbDoorgaan.TabStop = false;
			this.pctbDoorgaan.Click += new System.EventHandler(this.pctbDoorgaan_Click);
			// 
			// grdAdministraties
			// 
			this.grdAdministraties.AllowUserToAddRows = false;
			this.grdAdministraties.AllowUserToDeleteRows = false;
			this.grdAdministraties.AllowUserToOrderColumns = true;
			this.grdAdministraties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grdAdministraties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.grdAdministraties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdAdministraties.Location = new System.Drawing.Point(11, 101);
			this.grdAdministraties.MultiSelect = false;
			this.grdAdministraties.Name = "grdAdministraties";
			this.grdAdministraties.RowHeadersVisible = false;
			this.grdAdministraties.Size = new System.Drawing.Size(490, 355);
			this.grdAdministraties.TabIndex = 55;
			this.grdAdministraties.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAdministraties_CellContentClick);
			this.grdAdministraties.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdAdministraties_CellValueChanged);
			// 
			// FrmAdministraties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(506, 517);
			this.Controls.Add(this.grdAdministraties);
			this.Controls.Add(this.pnlKnoppen);
			this.Controls.Add(this.txtUitleg);
			this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(522, 254);
			this.Name = "FrmAdministraties";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.pnlKnoppen.ResumeLayout(false);
			this.pnlKnoppen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pctbKopen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pctbDoorgaan)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdAdministraties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Noogen.Validation.ValidationProvider validationProvider;
		private System.Windows.Forms.TextBox txtUitleg;
		private System.Windows.Forms.Panel pnlKnoppen;
		private System.Windows.Forms.Label lblDoorgaan;
		private System.Windows.Forms.PictureBox pctbDoorgaan;
		private System.Windows.Forms.Label lblKopen;
		private System.Windows.Forms.PictureBox pctbKopen;
		private System.Windows.Forms.DataGridView grdAdministraties;
		private System.Windows.Forms.Label lblAantalGebruikt;
		private System.Windows.Forms.Label lblAantalBeschikbaar;
		private System.Windows.Forms.Label lblGebruikt;
		private System.Windows.Forms.Label lblBeschikbaar;
	}
}
