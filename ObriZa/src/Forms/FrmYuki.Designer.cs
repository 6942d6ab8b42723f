using System.Drawing;

namespace ObriZa.Forms {
    partial class FrmYuki {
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
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.lblAccessKeyVerplicht = new System.Windows.Forms.Label();
            this.lblAcessKey = new System.Windows.Forms.Label();
            this.txtAccessKey = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(482, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // lblAccessKeyVerplicht
            // 
            this.lblAccessKeyVerplicht.AutoSize = true;
            this.lblAccessKeyVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccessKeyVerplicht.Location = new System.Drawing.Point(431, 6);
            this.lblAccessKeyVerplicht.Name = "lblAccessKeyVerplicht";
            this.lblAccessKeyVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblAccessKeyVerplicht.TabIndex = 175;
            this.lblAccessKeyVerplicht.Text = "*";
            // 
            // lblAcessKey
            // 
            this.lblAcessKey.AutoSize = true;
            this.lblAcessKey.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAcessKey.Location = new System.Drawing.Point(12, 9);
            this.lblAcessKey.Name = "lblAcessKey";
            this.lblAcessKey.Size = new System.Drawing.Size(75, 14);
            this.lblAcessKey.TabIndex = 174;
            this.lblAcessKey.Text = "Access key";
            // 
            // txtAccessKey
            // 
            this.txtAccessKey.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccessKey.Location = new System.Drawing.Point(228, 6);
            this.txtAccessKey.Name = "txtAccessKey";
            this.txtAccessKey.PasswordChar = '*';
            this.txtAccessKey.Size = new System.Drawing.Size(200, 22);
            this.txtAccessKey.TabIndex = 173;
            // 
            // FrmYuki
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 61);
            this.Controls.Add(this.lblAccessKeyVerplicht);
            this.Controls.Add(this.lblAcessKey);
            this.Controls.Add(this.txtAccessKey);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmYuki";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmMelviriaSMPWIN";
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.Label lblAccessKeyVerplicht;
        private System.Windows.Forms.Label lblAcessKey;
        private System.Windows.Forms.TextBox txtAccessKey;
    }
}
