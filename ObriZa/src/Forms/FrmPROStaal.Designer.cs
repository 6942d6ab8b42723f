namespace ObriZa.Forms
{
    partial class FrmPROStaal
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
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
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.cbPROStaalDSN = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblPROStaalDSN = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(495, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 180;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // cbPROStaalDSN
            // 
            this.cbPROStaalDSN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPROStaalDSN.FormattingEnabled = true;
            this.cbPROStaalDSN.Location = new System.Drawing.Point(228, 6);
            this.cbPROStaalDSN.Name = "cbPROStaalDSN";
            this.cbPROStaalDSN.Size = new System.Drawing.Size(240, 22);
            this.cbPROStaalDSN.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(471, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 14);
            this.label2.TabIndex = 168;
            this.label2.Text = "*";
            // 
            // lblPROStaalDSN
            // 
            this.lblPROStaalDSN.AutoSize = true;
            this.lblPROStaalDSN.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblPROStaalDSN.Location = new System.Drawing.Point(12, 9);
            this.lblPROStaalDSN.Name = "lblPROStaalDSN";
            this.lblPROStaalDSN.Size = new System.Drawing.Size(120, 14);
            this.lblPROStaalDSN.TabIndex = 0;
            this.lblPROStaalDSN.Text = "PRO/Staal (ODBC)";
            // 
            // FrmPROStaal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(566, 65);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Controls.Add(this.cbPROStaalDSN);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblPROStaalDSN);
            this.Font = new System.Drawing.Font("Verdana", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmPROStaal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.Label lblPROStaalDSN;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbPROStaalDSN;
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
    }
}
