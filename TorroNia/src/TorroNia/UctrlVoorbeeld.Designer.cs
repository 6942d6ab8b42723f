namespace TorroNia {
    partial class UctrlVoorbeeld {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pctbVoorbeeld = new System.Windows.Forms.PictureBox();
            this.lblVoorbeeld = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVoorbeeld)).BeginInit();
            this.SuspendLayout();
            // 
            // pctbVoorbeeld
            // 
            this.pctbVoorbeeld.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pctbVoorbeeld.Location = new System.Drawing.Point(17, 13);
            this.pctbVoorbeeld.Name = "pctbVoorbeeld";
            this.pctbVoorbeeld.Size = new System.Drawing.Size(227, 177);
            this.pctbVoorbeeld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbVoorbeeld.TabIndex = 4;
            this.pctbVoorbeeld.TabStop = false;
            this.pctbVoorbeeld.Click += new System.EventHandler(this.Voorbeeld_Click);
            // 
            // lblVoorbeeld
            // 
            this.lblVoorbeeld.Location = new System.Drawing.Point(0, 199);
            this.lblVoorbeeld.Name = "lblVoorbeeld";
            this.lblVoorbeeld.Size = new System.Drawing.Size(263, 22);
            this.lblVoorbeeld.TabIndex = 3;
            this.lblVoorbeeld.Text = "Voorbeeld";
            this.lblVoorbeeld.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblVoorbeeld.Click += new System.EventHandler(this.Voorbeeld_Click);
            // 
            // UctrlVoorbeeld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pctbVoorbeeld);
            this.Controls.Add(this.lblVoorbeeld);
            this.Name = "UctrlVoorbeeld";
            this.Size = new System.Drawing.Size(263, 225);
            this.Load += new System.EventHandler(this.UctrlVoorbeeld_Load);
            this.Click += new System.EventHandler(this.Voorbeeld_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pctbVoorbeeld)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pctbVoorbeeld;
        private System.Windows.Forms.Label lblVoorbeeld;
    }
}
