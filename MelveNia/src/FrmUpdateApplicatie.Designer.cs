namespace MelveNia
{
    partial class FrmUpdateApplicatie
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.TextBox txtUitlegNieuweMsi;
        private System.Windows.Forms.Panel pnlKnoppen;
        private System.Windows.Forms.Label lblJa;
        private System.Windows.Forms.PictureBox pctbJa;
        private System.Windows.Forms.Label lblNee;
        private System.Windows.Forms.PictureBox pctbNee;
        private System.Windows.Forms.TextBox txtUitlegUpdates;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateApplicatie));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtUitlegNieuweMsi = new System.Windows.Forms.TextBox();
            this.pnlKnoppen = new System.Windows.Forms.Panel();
            this.lblJa = new System.Windows.Forms.Label();
            this.pctbJa = new System.Windows.Forms.PictureBox();
            this.lblNee = new System.Windows.Forms.Label();
            this.pctbNee = new System.Windows.Forms.PictureBox();
            this.txtUitlegUpdates = new System.Windows.Forms.TextBox();
            this.pnlKnoppen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbJa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNee)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtUitlegNieuweMsi
            // 
            this.txtUitlegNieuweMsi.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUitlegNieuweMsi.Location = new System.Drawing.Point(11, 10);
            this.txtUitlegNieuweMsi.Margin = new System.Windows.Forms.Padding(2);
            this.txtUitlegNieuweMsi.Multiline = true;
            this.txtUitlegNieuweMsi.Name = "txtUitlegNieuweMsi";
            this.txtUitlegNieuweMsi.ReadOnly = true;
            this.txtUitlegNieuweMsi.Size = new System.Drawing.Size(490, 118);
            this.txtUitlegNieuweMsi.TabIndex = 14;
            // 
            // pnlKnoppen
            // 
            this.pnlKnoppen.BackColor = System.Drawing.SystemColors.ControlLight;
            this.pnlKnoppen.Controls.Add(this.lblJa);
            this.pnlKnoppen.Controls.Add(this.pctbJa);
            this.pnlKnoppen.Controls.Add(this.lblNee);
            this.pnlKnoppen.Controls.Add(this.pctbNee);
            this.pnlKnoppen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlKnoppen.Location = new System.Drawing.Point(0, 130);
            this.pnlKnoppen.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.pnlKnoppen.Name = "pnlKnoppen";
            this.pnlKnoppen.Size = new System.Drawing.Size(506, 54);
            this.pnlKnoppen.TabIndex = 54;
            // 
            // lblJa
            // 
            this.lblJa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJa.AutoSize = true;
            this.lblJa.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJa.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblJa.Location = new System.Drawing.Point(248, 21);
            this.lblJa.Name = "lblJa";
            this.lblJa.Size = new System.Drawing.Size(22, 14);
            this.lblJa.TabIndex = 66;
            this.lblJa.Text = "Ja";
            // 
            // pctbJa
            // 
            this.pctbJa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbJa.Location = new System.Drawing.Point(194, 13);
            this.pctbJa.Name = "pctbJa";
            this.pctbJa.Size = new System.Drawing.Size(147, 30);
            this.pctbJa.TabIndex = 65;
            this.pctbJa.TabStop = false;
            this.pctbJa.Click += new System.EventHandler(this.Ja_Click);
            // 
            // lblNee
            // 
            this.lblNee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNee.AutoSize = true;
            this.lblNee.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Regular | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNee.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblNee.Location = new System.Drawing.Point(403, 21);
            this.lblNee.Name = "lblNee";
            this.lblNee.Size = new System.Drawing.Size(33, 14);
            this.lblNee.TabIndex = 64;
            this.lblNee.Text = "Nee";
            // 
            // pctbNee
            // 
            this.pctbNee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbNee.Location = new System.Drawing.Point(347, 13);
            this.pctbNee.Name = "pctbNee";
            this.pctbNee.Size = new System.Drawing.Size(147, 30);
            this.pctbNee.TabIndex = 63;
            this.pctbNee.TabStop = false;
            this.pctbNee.Click += new System.EventHandler(this.Nee_Click);
            // 
            // txtUitlegUpdates
            // 
            this.txtUitlegUpdates.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUitlegUpdates.Location = new System.Drawing.Point(11, 10);
            this.txtUitlegUpdates.Margin = new System.Windows.Forms.Padding(2);
            this.txtUitlegUpdates.Multiline = true;
            this.txtUitlegUpdates.Name = "txtUitlegUpdates";
            this.txtUitlegUpdates.ReadOnly = true;
            this.txtUitlegUpdates.Size = new System.Drawing.Size(490, 118);
            this.txtUitlegUpdates.TabIndex = 55;
            // 
            // FrmUpdateApplicatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(506, 184);
            this.Controls.Add(this.txtUitlegUpdates);
            this.Controls.Add(this.pnlKnoppen);
            this.Controls.Add(this.txtUitlegNieuweMsi);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(522, 223);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(522, 223);
            this.Name = "FrmUpdateApplicatie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmUpdateApplicatie";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmActivatie_FormClosing);
            this.pnlKnoppen.ResumeLayout(false);
            this.pnlKnoppen.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbJa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbNee)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
