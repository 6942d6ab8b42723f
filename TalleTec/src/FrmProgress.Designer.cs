namespace TalleTec
{
    partial class FrmProgress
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
            this.lblBericht = new System.Windows.Forms.Label();
            this.lblItemTekst = new System.Windows.Forms.Label();
            this.spnItemVoortgang = new TalleTec.UctrlSpinner();
            this.spnVoortgang = new TalleTec.UctrlSpinner();
            this.SuspendLayout();
            // 
            // lblBericht
            // 
            this.lblBericht.Location = new System.Drawing.Point(13, 12);
            this.lblBericht.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBericht.Name = "lblBericht";
            this.lblBericht.Size = new System.Drawing.Size(239, 51);
            this.lblBericht.TabIndex = 1;
            this.lblBericht.Text = "Bericht";
            this.lblBericht.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblItemTekst
            // 
            this.lblItemTekst.Location = new System.Drawing.Point(260, 12);
            this.lblItemTekst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItemTekst.MaximumSize = new System.Drawing.Size(239, 51);
            this.lblItemTekst.Name = "lblItemTekst";
            this.lblItemTekst.Size = new System.Drawing.Size(239, 51);
            this.lblItemTekst.TabIndex = 68;
            this.lblItemTekst.Text = "Bericht";
            this.lblItemTekst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // spnItemVoortgang
            // 
            this.spnItemVoortgang.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spnItemVoortgang.KleurActief = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.spnItemVoortgang.KleurBezet = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.spnItemVoortgang.KleurVrij = System.Drawing.Color.Gainsboro;
            this.spnItemVoortgang.Location = new System.Drawing.Point(307, 66);
            this.spnItemVoortgang.Name = "spnItemVoortgang";
            this.spnItemVoortgang.Percentage = 0;
            this.spnItemVoortgang.Size = new System.Drawing.Size(150, 150);
            this.spnItemVoortgang.TabIndex = 70;
            this.spnItemVoortgang.Text = "uctrlSpinner2";
            // 
            // spnVoortgang
            // 
            this.spnVoortgang.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.spnVoortgang.KleurActief = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(255)))));
            this.spnVoortgang.KleurBezet = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(168)))), ((int)(((byte)(225)))));
            this.spnVoortgang.KleurVrij = System.Drawing.Color.Gainsboro;
            this.spnVoortgang.Location = new System.Drawing.Point(60, 66);
            this.spnVoortgang.Name = "spnVoortgang";
            this.spnVoortgang.Percentage = 0;
            this.spnVoortgang.Size = new System.Drawing.Size(150, 150);
            this.spnVoortgang.TabIndex = 69;
            this.spnVoortgang.Text = "uctrlSpinner1";
            // 
            // FrmProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(514, 244);
            this.Controls.Add(this.spnItemVoortgang);
            this.Controls.Add(this.spnVoortgang);
            this.Controls.Add(this.lblItemTekst);
            this.Controls.Add(this.lblBericht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "FrmProgress";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FrmProgress";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblBericht;
        private System.Windows.Forms.Label lblItemTekst;
        private TalleTec.UctrlSpinner spnVoortgang;
        private TalleTec.UctrlSpinner spnItemVoortgang;
    }
}
