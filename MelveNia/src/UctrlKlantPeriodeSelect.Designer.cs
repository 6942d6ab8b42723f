namespace MelveNia
{
    partial class UctrlKlantPeriodeSelect
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPeriodeNieuw = new System.Windows.Forms.Label();
            this.cmbPerioden = new System.Windows.Forms.ComboBox();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblPeriodeNieuw
            // 
            this.lblPeriodeNieuw.AutoSize = true;
            this.lblPeriodeNieuw.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodeNieuw.Location = new System.Drawing.Point(0, 9);
            this.lblPeriodeNieuw.Name = "lblPeriodeNieuw";
            this.lblPeriodeNieuw.Size = new System.Drawing.Size(109, 14);
            this.lblPeriodeNieuw.TabIndex = 70;
            this.lblPeriodeNieuw.Text = "Kies de periode";
            // 
            // cmbPerioden
            // 
            this.cmbPerioden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerioden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPerioden.FormattingEnabled = true;
            this.cmbPerioden.Location = new System.Drawing.Point(158, 6);
            this.cmbPerioden.Name = "cmbPerioden";
            this.cmbPerioden.Size = new System.Drawing.Size(131, 22);
            this.cmbPerioden.TabIndex = 69;
            this.cmbPerioden.SelectedIndexChanged += new System.EventHandler(this.cmbPerioden_SelectedIndexChanged);
            this.cmbPerioden.SelectionChangeCommitted += new System.EventHandler(this.cmbPerioden_SelectionChangeCommitted);
            this.cmbPerioden.FontChanged += new System.EventHandler(this.cmbPerioden_FontChanged);
            // 
            // UctrlKlantPeriodeSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPeriodeNieuw);
            this.Controls.Add(this.cmbPerioden);
            this.Name = "UctrlKlantPeriodeSelect";
            this.Size = new System.Drawing.Size(526, 35);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPeriodeNieuw;
        private System.Windows.Forms.ComboBox cmbPerioden;
        private System.Windows.Forms.ToolTip toolTips;
    }
}
