namespace ObriZa.Forms
{
    partial class FrmAfasOnlineNew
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
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.lblGebruikerstoken = new System.Windows.Forms.Label();
            this.txtGebruikerstoken = new System.Windows.Forms.TextBox();
            this.txtDeelnemernummerVerplicht = new System.Windows.Forms.Label();
            this.txtDeelnemernummer = new System.Windows.Forms.TextBox();
            this.lblDeelnemernummer = new System.Windows.Forms.Label();
            this.txtGebruikerstokenVerplicht = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbRefreshConnection
            // 
            this.pctbRefreshConnection.Location = new System.Drawing.Point(629, 6);
            this.pctbRefreshConnection.Name = "pctbRefreshConnection";
            this.pctbRefreshConnection.Size = new System.Drawing.Size(59, 50);
            this.pctbRefreshConnection.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbRefreshConnection.TabIndex = 165;
            this.pctbRefreshConnection.TabStop = false;
            this.pctbRefreshConnection.Click += new System.EventHandler(this.pctbRefreshConnection_Click);
            // 
            // lblGebruikerstoken
            // 
            this.lblGebruikerstoken.AutoSize = true;
            this.lblGebruikerstoken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikerstoken.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikerstoken.Name = "lblGebruikerstoken";
            this.lblGebruikerstoken.Size = new System.Drawing.Size(111, 14);
            this.lblGebruikerstoken.TabIndex = 166;
            this.lblGebruikerstoken.Text = "Gebruikerstoken";
            // 
            // txtGebruikerstoken
            // 
            this.txtGebruikerstoken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikerstoken.Location = new System.Drawing.Point(228, 34);
            this.txtGebruikerstoken.Name = "txtGebruikerstoken";
            this.txtGebruikerstoken.PasswordChar = '*';
            this.txtGebruikerstoken.Size = new System.Drawing.Size(374, 22);
            this.txtGebruikerstoken.TabIndex = 1;
            // 
            // txtDeelnemernummerVerplicht
            // 
            this.txtDeelnemernummerVerplicht.AutoSize = true;
            this.txtDeelnemernummerVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeelnemernummerVerplicht.Location = new System.Drawing.Point(392, 6);
            this.txtDeelnemernummerVerplicht.Name = "txtDeelnemernummerVerplicht";
            this.txtDeelnemernummerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.txtDeelnemernummerVerplicht.TabIndex = 169;
            this.txtDeelnemernummerVerplicht.Text = "*";
            // 
            // txtDeelnemernummer
            // 
            this.txtDeelnemernummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeelnemernummer.Location = new System.Drawing.Point(228, 6);
            this.txtDeelnemernummer.Name = "txtDeelnemernummer";
            this.txtDeelnemernummer.Size = new System.Drawing.Size(161, 22);
            this.txtDeelnemernummer.TabIndex = 0;
            // 
            // lblDeelnemernummer
            // 
            this.lblDeelnemernummer.AutoSize = true;
            this.lblDeelnemernummer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeelnemernummer.Location = new System.Drawing.Point(12, 9);
            this.lblDeelnemernummer.Name = "lblDeelnemernummer";
            this.lblDeelnemernummer.Size = new System.Drawing.Size(126, 14);
            this.lblDeelnemernummer.TabIndex = 171;
            this.lblDeelnemernummer.Text = "Deelnemernummer";
            // 
            // txtGebruikerstokenVerplicht
            // 
            this.txtGebruikerstokenVerplicht.AutoSize = true;
            this.txtGebruikerstokenVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikerstokenVerplicht.Location = new System.Drawing.Point(605, 34);
            this.txtGebruikerstokenVerplicht.Name = "txtGebruikerstokenVerplicht";
            this.txtGebruikerstokenVerplicht.Size = new System.Drawing.Size(15, 14);
            this.txtGebruikerstokenVerplicht.TabIndex = 172;
            this.txtGebruikerstokenVerplicht.Text = "*";
            // 
            // FrmAfasOnlineNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 63);
            this.Controls.Add(this.txtGebruikerstokenVerplicht);
            this.Controls.Add(this.txtDeelnemernummer);
            this.Controls.Add(this.lblDeelnemernummer);
            this.Controls.Add(this.txtDeelnemernummerVerplicht);
            this.Controls.Add(this.txtGebruikerstoken);
            this.Controls.Add(this.lblGebruikerstoken);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAfasOnlineNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }

        #endregion

    }
}
