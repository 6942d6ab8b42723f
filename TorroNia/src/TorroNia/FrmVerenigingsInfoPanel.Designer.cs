namespace TorroNia
{
    partial class FrmVerenigingsInfoPanel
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

        private void InitializeComponent()
        {
            this.lblRegel5 = new System.Windows.Forms.Label();
            this.lblRegel4 = new System.Windows.Forms.Label();
            this.lblPCPlaats = new System.Windows.Forms.Label();
            this.lblAdres = new System.Windows.Forms.Label();
            this.lblNaamVereniging = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRegel5
            // 
            this.lblRegel5.AutoSize = true;
            this.lblRegel5.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRegel5.Location = new System.Drawing.Point(16, 71);
            this.lblRegel5.Name = "lblRegel5";
            this.lblRegel5.Size = new System.Drawing.Size(45, 14);
            this.lblRegel5.TabIndex = 10;
            this.lblRegel5.Text = "label1";
            // 
            // lblRegel4
            // 
            this.lblRegel4.AutoSize = true;
            this.lblRegel4.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblRegel4.Location = new System.Drawing.Point(16, 57);
            this.lblRegel4.Name = "lblRegel4";
            this.lblRegel4.Size = new System.Drawing.Size(45, 14);
            this.lblRegel4.TabIndex = 9;
            this.lblRegel4.Text = "label1";
            // 
            // lblPCPlaats
            // 
            this.lblPCPlaats.AutoSize = true;
            this.lblPCPlaats.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPCPlaats.Location = new System.Drawing.Point(16, 43);
            this.lblPCPlaats.Name = "lblPCPlaats";
            this.lblPCPlaats.Size = new System.Drawing.Size(45, 14);
            this.lblPCPlaats.TabIndex = 8;
            this.lblPCPlaats.Text = "label1";
            // 
            // lblAdres
            // 
            this.lblAdres.AutoSize = true;
            this.lblAdres.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblAdres.Location = new System.Drawing.Point(16, 28);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Size = new System.Drawing.Size(45, 14);
            this.lblAdres.TabIndex = 7;
            this.lblAdres.Text = "label1";
            // 
            // lblNaamVereniging
            // 
            this.lblNaamVereniging.AutoSize = true;
            this.lblNaamVereniging.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Bold);
            this.lblNaamVereniging.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblNaamVereniging.Location = new System.Drawing.Point(16, 7);
            this.lblNaamVereniging.Name = "lblNaamVereniging";
            this.lblNaamVereniging.Size = new System.Drawing.Size(66, 24);
            this.lblNaamVereniging.TabIndex = 6;
            this.lblNaamVereniging.Text = "label1";
            // 
            // FrmVerenigingsInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(701, 89);
            this.Controls.Add(this.lblRegel5);
            this.Controls.Add(this.lblRegel4);
            this.Controls.Add(this.lblPCPlaats);
            this.Controls.Add(this.lblAdres);
            this.Controls.Add(this.lblNaamVereniging);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmVerenigingsInfoPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmVerenigingsInfoPanel";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblRegel5;
        private System.Windows.Forms.Label lblRegel4;
        private System.Windows.Forms.Label lblPCPlaats;
        private System.Windows.Forms.Label lblAdres;
        private System.Windows.Forms.Label lblNaamVereniging;
    }
}
