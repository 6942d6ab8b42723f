using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Noogen.Validation;

namespace MelveNia
{
    partial class FrmEliminerenEliminaties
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MelveNia.FrmEliminerenEliminaties));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOk = new System.Windows.Forms.Label();
            this.pctbOk = new System.Windows.Forms.PictureBox();
            this.treeViewImageList = new System.Windows.Forms.ImageList(this.components);
            this.grdvwEliminaties = new System.Windows.Forms.DataGridView();
            this.lblTitelKolom2 = new System.Windows.Forms.Label();
            this.lblTitelKolom1 = new System.Windows.Forms.Label();
            this.lblTitelKolom4 = new System.Windows.Forms.Label();
            this.lblTitelKolom3 = new System.Windows.Forms.Label();
            this.lblTitelKolom5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwEliminaties)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblOk);
            this.panel1.Controls.Add(this.pctbOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 324);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(691, 44);
            this.panel1.TabIndex = 5;
            // 
            // lblOk
            // 
            this.lblOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOk.AutoSize = true;
            this.lblOk.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOk.Location = new System.Drawing.Point(595, 13);
            this.lblOk.Name = "lblOk";
            this.lblOk.Size = new System.Drawing.Size(26, 14);
            this.lblOk.TabIndex = 68;
            this.lblOk.Text = "Ok";
            // 
            // pctbOk
            // 
            this.pctbOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOk.Location = new System.Drawing.Point(548, 8);
            this.pctbOk.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOk.Name = "pctbOk";
            this.pctbOk.Size = new System.Drawing.Size(115, 25);
            this.pctbOk.TabIndex = 67;
            this.pctbOk.TabStop = false;
            this.pctbOk.Click += new System.EventHandler(this.pctbOk_Click);
            // 
            // treeViewImageList
            // 
            this.treeViewImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeViewImageList.ImageStream")));
            this.treeViewImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeViewImageList.Images.SetKeyName(0, "database.png");
            this.treeViewImageList.Images.SetKeyName(1, "database_table.png");
            this.treeViewImageList.Images.SetKeyName(2, "coins.png");
            // 
            // grdvwEliminaties
            // 
            this.grdvwEliminaties.AllowUserToAddRows = false;
            this.grdvwEliminaties.AllowUserToDeleteRows = false;
            this.grdvwEliminaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdvwEliminaties.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdvwEliminaties.BackgroundColor = System.Drawing.Color.White;
            this.grdvwEliminaties.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.grdvwEliminaties.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.grdvwEliminaties.ColumnHeadersHeight = 22;
            this.grdvwEliminaties.Location = new System.Drawing.Point(29, 25);
            this.grdvwEliminaties.Name = "grdvwEliminaties";
            this.grdvwEliminaties.RowHeadersVisible = false;
            this.grdvwEliminaties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdvwEliminaties.Size = new System.Drawing.Size(634, 284);
            this.grdvwEliminaties.TabIndex = 6;
            // 
            // lblTitelKolom2
            // 
            this.lblTitelKolom2.AutoSize = true;
            this.lblTitelKolom2.Location = new System.Drawing.Point(314, 7);
            this.lblTitelKolom2.Name = "lblTitelKolom2";
            this.lblTitelKolom2.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom2.TabIndex = 25;
            this.lblTitelKolom2.Text = "TitelKolom2";
            this.lblTitelKolom2.Visible = false;
            // 
            // lblTitelKolom1
            // 
            this.lblTitelKolom1.AutoSize = true;
            this.lblTitelKolom1.Location = new System.Drawing.Point(229, 7);
            this.lblTitelKolom1.Name = "lblTitelKolom1";
            this.lblTitelKolom1.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom1.TabIndex = 24;
            this.lblTitelKolom1.Text = "TitelKolom1";
            this.lblTitelKolom1.Visible = false;
            // 
            // lblTitelKolom4
            // 
            this.lblTitelKolom4.AutoSize = true;
            this.lblTitelKolom4.Location = new System.Drawing.Point(484, 7);
            this.lblTitelKolom4.Name = "lblTitelKolom4";
            this.lblTitelKolom4.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom4.TabIndex = 27;
            this.lblTitelKolom4.Text = "TitelKolom4";
            this.lblTitelKolom4.Visible = false;
            // 
            // lblTitelKolom3
            // 
            this.lblTitelKolom3.AutoSize = true;
            this.lblTitelKolom3.Location = new System.Drawing.Point(399, 7);
            this.lblTitelKolom3.Name = "lblTitelKolom3";
            this.lblTitelKolom3.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom3.TabIndex = 26;
            this.lblTitelKolom3.Text = "TitelKolom3";
            this.lblTitelKolom3.Visible = false;
            // 
            // lblTitelKolom5
            // 
            this.lblTitelKolom5.AutoSize = true;
            this.lblTitelKolom5.Location = new System.Drawing.Point(569, 7);
            this.lblTitelKolom5.Name = "lblTitelKolom5";
            this.lblTitelKolom5.Size = new System.Drawing.Size(79, 14);
            this.lblTitelKolom5.TabIndex = 28;
            this.lblTitelKolom5.Text = "TitelKolom5";
            this.lblTitelKolom5.Visible = false;
            // 
            // FrmEliminerenEliminaties
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(691, 368);
            this.Controls.Add(this.lblTitelKolom5);
            this.Controls.Add(this.lblTitelKolom4);
            this.Controls.Add(this.lblTitelKolom3);
            this.Controls.Add(this.lblTitelKolom2);
            this.Controls.Add(this.lblTitelKolom1);
            this.Controls.Add(this.grdvwEliminaties);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmEliminerenEliminaties";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmRubricerenEliminaties";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvwEliminaties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ValidationProvider validationProvider;
        private Panel panel1;
        private Label lblOk;
        private PictureBox pctbOk;
        private ImageList treeViewImageList;
        private DataGridView grdvwEliminaties;
        private Label lblTitelKolom2;
        private Label lblTitelKolom1;
        private Label lblTitelKolom4;
        private Label lblTitelKolom3;
        private Label lblTitelKolom5;

    }
}
