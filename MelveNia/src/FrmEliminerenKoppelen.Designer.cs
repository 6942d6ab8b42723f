using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelveNia
{
    partial class FrmEliminerenKoppelen
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEliminerenKoppelen));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblReset = new System.Windows.Forms.Label();
            this.pctbReset = new System.Windows.Forms.PictureBox();
            this.lblAnnuleren = new System.Windows.Forms.Label();
            this.pctbAnnuleren = new System.Windows.Forms.PictureBox();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.lblKoppelen = new System.Windows.Forms.Label();
            this.cmbKoppelen = new ComboTreeBox();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.lblRubriek = new System.Windows.Forms.Label();
            this.txtRubriek = new System.Windows.Forms.TextBox();
            this.lstKoppelingen = new System.Windows.Forms.ListBox();
            this.lblKoppelingen = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbReset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblReset);
            this.panel1.Controls.Add(this.pctbReset);
            this.panel1.Controls.Add(this.lblAnnuleren);
            this.panel1.Controls.Add(this.pctbAnnuleren);
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 279);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblReset
            // 
            this.lblReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReset.AutoSize = true;
            this.lblReset.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblReset.Location = new System.Drawing.Point(54, 14);
            this.lblReset.Name = "lblReset";
            this.lblReset.Size = new System.Drawing.Size(44, 14);
            this.lblReset.TabIndex = 0;
            this.lblReset.Text = "Reset";
            // 
            // pctbReset
            // 
            this.pctbReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbReset.Location = new System.Drawing.Point(24, 9);
            this.pctbReset.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbReset.Name = "pctbReset";
            this.pctbReset.Size = new System.Drawing.Size(115, 25);
            this.pctbReset.TabIndex = 69;
            this.pctbReset.TabStop = false;
            this.pctbReset.Click += new System.EventHandler(this.Reset_Click);
            // 
            // lblAnnuleren
            // 
            this.lblAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnnuleren.AutoSize = true;
            this.lblAnnuleren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAnnuleren.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAnnuleren.Location = new System.Drawing.Point(475, 14);
            this.lblAnnuleren.Name = "lblAnnuleren";
            this.lblAnnuleren.Size = new System.Drawing.Size(74, 14);
            this.lblAnnuleren.TabIndex = 2;
            this.lblAnnuleren.Text = "Annuleren";
            // 
            // pctbAnnuleren
            // 
            this.pctbAnnuleren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbAnnuleren.Location = new System.Drawing.Point(457, 9);
            this.pctbAnnuleren.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbAnnuleren.Name = "pctbAnnuleren";
            this.pctbAnnuleren.Size = new System.Drawing.Size(115, 25);
            this.pctbAnnuleren.TabIndex = 67;
            this.pctbAnnuleren.TabStop = false;
            this.pctbAnnuleren.Click += new System.EventHandler(this.Annuleren_Click);
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpslaan.Location = new System.Drawing.Point(366, 14);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 1;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(336, 9);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(115, 25);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.Opslaan_Click);
            // 
            // lblKoppelen
            // 
            this.lblKoppelen.AutoSize = true;
            this.lblKoppelen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKoppelen.Location = new System.Drawing.Point(21, 64);
            this.lblKoppelen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKoppelen.Name = "lblKoppelen";
            this.lblKoppelen.Size = new System.Drawing.Size(94, 14);
            this.lblKoppelen.TabIndex = 41;
            this.lblKoppelen.Text = "Koppelen aan";
            // 
            // cmbKoppelen
            // 
            this.cmbKoppelen.DroppedDown = false;
            this.cmbKoppelen.ExpandedImageIndex = 1;
            this.cmbKoppelen.ImageIndex = 1;
            this.cmbKoppelen.Images = this.treeViewImageList;
            this.cmbKoppelen.Location = new System.Drawing.Point(23, 81);
            this.cmbKoppelen.Name = "cmbKoppelen";
            this.cmbKoppelen.SelectedNode = null;
            this.cmbKoppelen.Size = new System.Drawing.Size(428, 22);
            this.cmbKoppelen.TabIndex = 1;
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // lblRubriek
            // 
            this.lblRubriek.AutoSize = true;
            this.lblRubriek.Location = new System.Drawing.Point(21, 11);
            this.lblRubriek.Name = "lblRubriek";
            this.lblRubriek.Size = new System.Drawing.Size(54, 14);
            this.lblRubriek.TabIndex = 42;
            this.lblRubriek.Text = "Rubriek";
            // 
            // txtRubriek
            // 
            this.txtRubriek.AcceptsTab = true;
            this.txtRubriek.Enabled = false;
            this.txtRubriek.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRubriek.Location = new System.Drawing.Point(24, 30);
            this.txtRubriek.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtRubriek.Name = "txtRubriek";
            this.txtRubriek.ReadOnly = true;
            this.txtRubriek.Size = new System.Drawing.Size(533, 22);
            this.txtRubriek.TabIndex = 0;
            // 
            // lstKoppelingen
            // 
            this.lstKoppelingen.ItemHeight = 14;
            this.lstKoppelingen.Location = new System.Drawing.Point(23, 81);
            this.lstKoppelingen.Name = "lstKoppelingen";
            this.lstKoppelingen.Size = new System.Drawing.Size(534, 186);
            this.lstKoppelingen.Sorted = true;
            this.lstKoppelingen.TabIndex = 2;
            // 
            // lblKoppelingen
            // 
            this.lblKoppelingen.AutoSize = true;
            this.lblKoppelingen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKoppelingen.Location = new System.Drawing.Point(21, 64);
            this.lblKoppelingen.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblKoppelingen.Name = "lblKoppelingen";
            this.lblKoppelingen.Size = new System.Drawing.Size(319, 14);
            this.lblKoppelingen.TabIndex = 44;
            this.lblKoppelingen.Text = "Gekoppeld aan (voor het automatisch elimineren)";
            // 
            // FrmEliminerenKoppelen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(584, 323);
            this.Controls.Add(this.lblKoppelingen);
            this.Controls.Add(this.lstKoppelingen);
            this.Controls.Add(this.txtRubriek);
            this.Controls.Add(this.lblRubriek);
            this.Controls.Add(this.cmbKoppelen);
            this.Controls.Add(this.lblKoppelen);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEliminerenKoppelen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmEliminerenKoppelen";
            this.TopMost = true;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbReset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbAnnuleren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblAnnuleren;
        private System.Windows.Forms.PictureBox pctbAnnuleren;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
        private System.Windows.Forms.Label lblReset;
        private System.Windows.Forms.PictureBox pctbReset;
        private System.Windows.Forms.Label lblKoppelen;
        private ComboTreeBox cmbKoppelen;
        private System.Windows.Forms.ImageList treeViewImageList;
        private System.Windows.Forms.Label lblRubriek;
        private System.Windows.Forms.TextBox txtRubriek;
        private System.Windows.Forms.ListBox lstKoppelingen;
        private Label lblKoppelingen;
    }
}
