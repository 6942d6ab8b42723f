namespace TorroNia {
    partial class FrmVoorbeelden {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVoorbeelden));
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.lblANN = new System.Windows.Forms.Label();
            this.pctbANN = new System.Windows.Forms.PictureBox();
            this.pnlVoorbeelden = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pctbANN)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // lblANN
            // 
            this.lblANN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblANN.AutoSize = true;
            this.lblANN.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblANN.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblANN.Location = new System.Drawing.Point(687, 486);
            this.lblANN.Name = "lblANN";
            this.lblANN.Size = new System.Drawing.Size(74, 14);
            this.lblANN.TabIndex = 71;
            this.lblANN.Text = "Annuleren";
            // 
            // pctbANN
            // 
            this.pctbANN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbANN.Location = new System.Drawing.Point(669, 478);
            this.pctbANN.Name = "pctbANN";
            this.pctbANN.Size = new System.Drawing.Size(109, 30);
            this.pctbANN.TabIndex = 70;
            this.pctbANN.TabStop = false;
            this.pctbANN.Click += new System.EventHandler(this.pctbANN_Click);
            // 
            // pnlVoorbeelden
            // 
            this.pnlVoorbeelden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVoorbeelden.AutoScroll = true;
            this.pnlVoorbeelden.BackColor = System.Drawing.Color.White;
            this.pnlVoorbeelden.Location = new System.Drawing.Point(13, 13);
            this.pnlVoorbeelden.Name = "pnlVoorbeelden";
            this.pnlVoorbeelden.Size = new System.Drawing.Size(765, 452);
            this.pnlVoorbeelden.TabIndex = 72;
            // 
            // FrmVoorbeelden
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.ClientSize = new System.Drawing.Size(790, 520);
            this.Controls.Add(this.pnlVoorbeelden);
            this.Controls.Add(this.lblANN);
            this.Controls.Add(this.pctbANN);
            this.Name = "FrmVoorbeelden";
            this.Text = "Tekst";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmVoorbeelden_FormClosing);
            this.Shown += new System.EventHandler(this.FrmVoorbeelden_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pctbANN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblANN;
        private System.Windows.Forms.PictureBox pctbANN;
        private System.Windows.Forms.FlowLayoutPanel pnlVoorbeelden;
    }
}
