namespace ObriZa.Forms
{
    partial class FrmAfasOnlineNew_Kostenplaatsen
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
            this.lblVerbijzonderingKP = new System.Windows.Forms.Label();
            this.cmbVerbijzonderingKP = new System.Windows.Forms.ComboBox();
            this.pctbRefreshConnection = new System.Windows.Forms.PictureBox();
            this.txtGebruikerstokenVerplicht = new System.Windows.Forms.Label();
            this.txtDeelnemernummer = new System.Windows.Forms.TextBox();
            this.lblDeelnemernummer = new System.Windows.Forms.Label();
            this.txtDeelnemernummerVerplicht = new System.Windows.Forms.Label();
            this.txtGebruikerstoken = new System.Windows.Forms.TextBox();
            this.lblGebruikerstoken = new System.Windows.Forms.Label();
            this.lblVerbijzonderingVerplichtKP = new System.Windows.Forms.Label();
            this.lblVerbijzonderingVerplichtKD = new System.Windows.Forms.Label();
            this.lblVerbijzonderingKD = new System.Windows.Forms.Label();
            this.cmbVerbijzonderingKD = new System.Windows.Forms.ComboBox();
            this.chkInclusiefHistorie = new System.Windows.Forms.CheckBox();
            this.lblInclusiefHistorie = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVerbijzonderingKP
            // 
            this.lblVerbijzonderingKP.AutoSize = true;
            this.lblVerbijzonderingKP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerbijzonderingKP.Location = new System.Drawing.Point(12, 65);
            this.lblVerbijzonderingKP.Name = "lblVerbijzonderingKP";
            this.lblVerbijzonderingKP.Size = new System.Drawing.Size(202, 14);
            this.lblVerbijzonderingKP.TabIndex = 171;
            this.lblVerbijzonderingKP.Text = "Verbijzondering (Kostenplaats)";
            // 
            // cmbVerbijzonderingKP
            // 
            this.cmbVerbijzonderingKP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVerbijzonderingKP.FormattingEnabled = true;
            this.cmbVerbijzonderingKP.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbVerbijzonderingKP.Location = new System.Drawing.Point(228, 62);
            this.cmbVerbijzonderingKP.Name = "cmbVerbijzonderingKP";
            this.cmbVerbijzonderingKP.Size = new System.Drawing.Size(37, 22);
            this.cmbVerbijzonderingKP.TabIndex = 2;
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
            // txtGebruikerstokenVerplicht
            // 
            this.txtGebruikerstokenVerplicht.AutoSize = true;
            this.txtGebruikerstokenVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikerstokenVerplicht.Location = new System.Drawing.Point(605, 34);
            this.txtGebruikerstokenVerplicht.Name = "txtGebruikerstokenVerplicht";
            this.txtGebruikerstokenVerplicht.Size = new System.Drawing.Size(15, 14);
            this.txtGebruikerstokenVerplicht.TabIndex = 178;
            this.txtGebruikerstokenVerplicht.Text = "*";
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
            this.lblDeelnemernummer.TabIndex = 177;
            this.lblDeelnemernummer.Text = "Deelnemernummer";
            // 
            // txtDeelnemernummerVerplicht
            // 
            this.txtDeelnemernummerVerplicht.AutoSize = true;
            this.txtDeelnemernummerVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeelnemernummerVerplicht.Location = new System.Drawing.Point(392, 6);
            this.txtDeelnemernummerVerplicht.Name = "txtDeelnemernummerVerplicht";
            this.txtDeelnemernummerVerplicht.Size = new System.Drawing.Size(15, 14);
            this.txtDeelnemernummerVerplicht.TabIndex = 176;
            this.txtDeelnemernummerVerplicht.Text = "*";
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
            // lblGebruikerstoken
            // 
            this.lblGebruikerstoken.AutoSize = true;
            this.lblGebruikerstoken.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikerstoken.Location = new System.Drawing.Point(12, 37);
            this.lblGebruikerstoken.Name = "lblGebruikerstoken";
            this.lblGebruikerstoken.Size = new System.Drawing.Size(111, 14);
            this.lblGebruikerstoken.TabIndex = 175;
            this.lblGebruikerstoken.Text = "Gebruikerstoken";
            // 
            // lblVerbijzonderingVerplichtKP
            // 
            this.lblVerbijzonderingVerplichtKP.AutoSize = true;
            this.lblVerbijzonderingVerplichtKP.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerbijzonderingVerplichtKP.Location = new System.Drawing.Point(268, 62);
            this.lblVerbijzonderingVerplichtKP.Name = "lblVerbijzonderingVerplichtKP";
            this.lblVerbijzonderingVerplichtKP.Size = new System.Drawing.Size(15, 14);
            this.lblVerbijzonderingVerplichtKP.TabIndex = 179;
            this.lblVerbijzonderingVerplichtKP.Text = "*";
            // 
            // lblVerbijzonderingVerplichtKD
            // 
            this.lblVerbijzonderingVerplichtKD.AutoSize = true;
            this.lblVerbijzonderingVerplichtKD.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerbijzonderingVerplichtKD.Location = new System.Drawing.Point(268, 90);
            this.lblVerbijzonderingVerplichtKD.Name = "lblVerbijzonderingVerplichtKD";
            this.lblVerbijzonderingVerplichtKD.Size = new System.Drawing.Size(15, 14);
            this.lblVerbijzonderingVerplichtKD.TabIndex = 182;
            this.lblVerbijzonderingVerplichtKD.Text = "*";
            // 
            // lblVerbijzonderingKD
            // 
            this.lblVerbijzonderingKD.AutoSize = true;
            this.lblVerbijzonderingKD.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerbijzonderingKD.Location = new System.Drawing.Point(12, 93);
            this.lblVerbijzonderingKD.Name = "lblVerbijzonderingKD";
            this.lblVerbijzonderingKD.Size = new System.Drawing.Size(205, 14);
            this.lblVerbijzonderingKD.TabIndex = 181;
            this.lblVerbijzonderingKD.Text = "Verbijzondering (Kostendrager)";
            // 
            // cmbVerbijzonderingKD
            // 
            this.cmbVerbijzonderingKD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVerbijzonderingKD.FormattingEnabled = true;
            this.cmbVerbijzonderingKD.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbVerbijzonderingKD.Location = new System.Drawing.Point(228, 90);
            this.cmbVerbijzonderingKD.Name = "cmbVerbijzonderingKD";
            this.cmbVerbijzonderingKD.Size = new System.Drawing.Size(37, 22);
            this.cmbVerbijzonderingKD.TabIndex = 3;
            // 
            // chkInclusiefHistorie
            // 
            this.chkInclusiefHistorie.AutoSize = true;
            this.chkInclusiefHistorie.Location = new System.Drawing.Point(228, 122);
            this.chkInclusiefHistorie.Name = "chkInclusiefHistorie";
            this.chkInclusiefHistorie.Size = new System.Drawing.Size(15, 14);
            this.chkInclusiefHistorie.TabIndex = 4;
            this.chkInclusiefHistorie.UseVisualStyleBackColor = true;
            // 
            // lblInclusiefHistorie
            // 
            this.lblInclusiefHistorie.AutoSize = true;
            this.lblInclusiefHistorie.Location = new System.Drawing.Point(12, 121);
            this.lblInclusiefHistorie.Name = "lblInclusiefHistorie";
            this.lblInclusiefHistorie.Size = new System.Drawing.Size(110, 14);
            this.lblInclusiefHistorie.TabIndex = 184;
            this.lblInclusiefHistorie.Text = "Inclusief historie";
            // 
            // FrmAfasOnlineNew_Kostenplaatsen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(700, 141);
            this.Controls.Add(this.lblInclusiefHistorie);
            this.Controls.Add(this.chkInclusiefHistorie);
            this.Controls.Add(this.lblVerbijzonderingVerplichtKD);
            this.Controls.Add(this.lblVerbijzonderingKD);
            this.Controls.Add(this.cmbVerbijzonderingKD);
            this.Controls.Add(this.lblVerbijzonderingVerplichtKP);
            this.Controls.Add(this.txtGebruikerstokenVerplicht);
            this.Controls.Add(this.txtDeelnemernummer);
            this.Controls.Add(this.lblDeelnemernummer);
            this.Controls.Add(this.txtDeelnemernummerVerplicht);
            this.Controls.Add(this.txtGebruikerstoken);
            this.Controls.Add(this.lblGebruikerstoken);
            this.Controls.Add(this.lblVerbijzonderingKP);
            this.Controls.Add(this.cmbVerbijzonderingKP);
            this.Controls.Add(this.pctbRefreshConnection);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAfasOnlineNew_Kostenplaatsen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pctbRefreshConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbVerbijzonderingKP;
        private System.Windows.Forms.Label lblVerbijzonderingKP;
        private System.Windows.Forms.Label txtGebruikerstokenVerplicht;
        private System.Windows.Forms.TextBox txtDeelnemernummer;
        private System.Windows.Forms.Label lblDeelnemernummer;
        private System.Windows.Forms.Label txtDeelnemernummerVerplicht;
        private System.Windows.Forms.TextBox txtGebruikerstoken;
        private System.Windows.Forms.Label lblGebruikerstoken;
        private System.Windows.Forms.Label lblVerbijzonderingVerplichtKP;
        private System.Windows.Forms.Label lblVerbijzonderingVerplichtKD;
        private System.Windows.Forms.Label lblVerbijzonderingKD;
        private System.Windows.Forms.ComboBox cmbVerbijzonderingKD;
        private System.Windows.Forms.CheckBox chkInclusiefHistorie;
        private System.Windows.Forms.Label lblInclusiefHistorie;
    }
}
