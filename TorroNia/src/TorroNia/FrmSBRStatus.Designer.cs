namespace TorroNia
{
  partial class FrmSBRStatus
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSBRStatus));
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.lblOK = new System.Windows.Forms.Label();
      this.pctbOK = new System.Windows.Forms.PictureBox();
      this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
      this.lblTitelKolom1 = new System.Windows.Forms.Label();
      this.lblTitelKolom2 = new System.Windows.Forms.Label();
      this.lblTitelKolom3 = new System.Windows.Forms.Label();
      this.txtFoutmelding = new System.Windows.Forms.RichTextBox();
      this.grdvwBerichtStatussen = new System.Windows.Forms.DataGridView();
      this.scStatussen = new System.Windows.Forms.SplitContainer();
      ((System.ComponentModel.ISupportInitialize)(this.pctbOK)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdvwBerichtStatussen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.scStatussen)).BeginInit();
      this.scStatussen.Panel1.SuspendLayout();
      this.scStatussen.Panel2.SuspendLayout();
      this.scStatussen.SuspendLayout();
      this.SuspendLayout();
      // 
      // lblOK
      // 
      this.lblOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.lblOK.AutoSize = true;
      this.lblOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblOK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
      this.lblOK.Location = new System.Drawing.Point(456, 406);
      this.lblOK.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
      this.lblOK.Name = "lblOK";
      this.lblOK.Size = new System.Drawing.Size(27, 14);
      this.lblOK.TabIndex = 68;
      this.lblOK.Text = "OK";
      // 
      // pctbOK
      // 
      this.pctbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.pctbOK.Location = new System.Drawing.Point(400, 397);
      this.pctbOK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.pctbOK.Name = "pctbOK";
      this.pctbOK.Size = new System.Drawing.Size(146, 33);
      this.pctbOK.TabIndex = 67;
      this.pctbOK.TabStop = false;
      this.pctbOK.Click += new System.EventHandler(this.pctbOK_Click);
      // 
      // validationProvider
      // 
      this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
      // 
      // lblTitelKolom1
      // 
      this.lblTitelKolom1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTitelKolom1.AutoSize = true;
      this.lblTitelKolom1.Location = new System.Drawing.Point(19, 406);
      this.lblTitelKolom1.Name = "lblTitelKolom1";
      this.lblTitelKolom1.Size = new System.Drawing.Size(45, 14);
      this.lblTitelKolom1.TabIndex = 80;
      this.lblTitelKolom1.Text = "label1";
      this.lblTitelKolom1.Visible = false;
      // 
      // lblTitelKolom2
      // 
      this.lblTitelKolom2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTitelKolom2.AutoSize = true;
      this.lblTitelKolom2.Location = new System.Drawing.Point(70, 406);
      this.lblTitelKolom2.Name = "lblTitelKolom2";
      this.lblTitelKolom2.Size = new System.Drawing.Size(45, 14);
      this.lblTitelKolom2.TabIndex = 81;
      this.lblTitelKolom2.Text = "label2";
      this.lblTitelKolom2.Visible = false;
      // 
      // lblTitelKolom3
      // 
      this.lblTitelKolom3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblTitelKolom3.AutoSize = true;
      this.lblTitelKolom3.Location = new System.Drawing.Point(121, 406);
      this.lblTitelKolom3.Name = "lblTitelKolom3";
      this.lblTitelKolom3.Size = new System.Drawing.Size(45, 14);
      this.lblTitelKolom3.TabIndex = 82;
      this.lblTitelKolom3.Text = "label3";
      this.lblTitelKolom3.Visible = false;
      // 
      // txtFoutmelding
      // 
      this.txtFoutmelding.BackColor = System.Drawing.Color.White;
      this.txtFoutmelding.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtFoutmelding.Location = new System.Drawing.Point(0, 0);
      this.txtFoutmelding.Name = "txtFoutmelding";
      this.txtFoutmelding.ReadOnly = true;
      this.txtFoutmelding.Size = new System.Drawing.Size(535, 179);
      this.txtFoutmelding.TabIndex = 0;
      this.txtFoutmelding.Text = "";
      // 
      // grdvwBerichtStatussen
      // 
      this.grdvwBerichtStatussen.AllowUserToAddRows = false;
      this.grdvwBerichtStatussen.AllowUserToDeleteRows = false;
      dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(246)))));
      this.grdvwBerichtStatussen.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.grdvwBerichtStatussen.BackgroundColor = System.Drawing.Color.White;
      this.grdvwBerichtStatussen.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
      this.grdvwBerichtStatussen.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      this.grdvwBerichtStatussen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grdvwBerichtStatussen.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grdvwBerichtStatussen.EnableHeadersVisualStyles = false;
      this.grdvwBerichtStatussen.Location = new System.Drawing.Point(0, 0);
      this.grdvwBerichtStatussen.Name = "grdvwBerichtStatussen";
      this.grdvwBerichtStatussen.ReadOnly = true;
      this.grdvwBerichtStatussen.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
      this.grdvwBerichtStatussen.RowHeadersVisible = false;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
      dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.grdvwBerichtStatussen.RowsDefaultCellStyle = dataGridViewCellStyle2;
      this.grdvwBerichtStatussen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grdvwBerichtStatussen.Size = new System.Drawing.Size(535, 194);
      this.grdvwBerichtStatussen.TabIndex = 0;
      this.grdvwBerichtStatussen.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdvwBerichtStatussen_CellEnter);
      // 
      // scStatussen
      // 
      this.scStatussen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.scStatussen.Location = new System.Drawing.Point(13, 12);
      this.scStatussen.Name = "scStatussen";
      this.scStatussen.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // scStatussen.Panel1
      // 
      this.scStatussen.Panel1.Controls.Add(this.grdvwBerichtStatussen);
      // 
      // scStatussen.Panel2
      // 
      this.scStatussen.Panel2.Controls.Add(this.txtFoutmelding);
      this.scStatussen.Size = new System.Drawing.Size(535, 377);
      this.scStatussen.SplitterDistance = 194;
      this.scStatussen.TabIndex = 83;
      // 
      // FrmSBRStatus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.ClientSize = new System.Drawing.Size(560, 440);
      this.Controls.Add(this.scStatussen);
      this.Controls.Add(this.lblTitelKolom3);
      this.Controls.Add(this.lblTitelKolom2);
      this.Controls.Add(this.lblTitelKolom1);
      this.Controls.Add(this.lblOK);
      this.Controls.Add(this.pctbOK);
      this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.Name = "FrmSBRStatus";
      this.Text = "Status";
      this.Shown += new System.EventHandler(this.FrmSBRStatus_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.pctbOK)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdvwBerichtStatussen)).EndInit();
      this.scStatussen.Panel1.ResumeLayout(false);
      this.scStatussen.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.scStatussen)).EndInit();
      this.scStatussen.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblOK;
    private System.Windows.Forms.PictureBox pctbOK;
    private Noogen.Validation.ValidationProvider validationProvider;
    private System.Windows.Forms.Label lblTitelKolom1;
    private System.Windows.Forms.Label lblTitelKolom2;
    private System.Windows.Forms.Label lblTitelKolom3;
    private System.Windows.Forms.RichTextBox txtFoutmelding;
    private System.Windows.Forms.DataGridView grdvwBerichtStatussen;
    private System.Windows.Forms.SplitContainer scStatussen;
  }
}
