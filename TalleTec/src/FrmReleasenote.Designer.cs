namespace TalleTec
{
    partial class FrmReleasenote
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmReleasenote));
            this.lblOK = new System.Windows.Forms.Label();
            this.pctbOK = new System.Windows.Forms.PictureBox();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtReleasenote = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOK)).BeginInit();
            this.SuspendLayout();
            // 
            // lblOK
            // 
            this.lblOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOK.AutoSize = true;
            this.lblOK.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOK.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOK.Location = new System.Drawing.Point(712, 488);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(27, 14);
            this.lblOK.TabIndex = 68;
            this.lblOK.Text = "OK";
            // 
            // pctbOK
            // 
            this.pctbOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOK.Location = new System.Drawing.Point(670, 480);
            this.pctbOK.Name = "pctbOK";
            this.pctbOK.Size = new System.Drawing.Size(109, 30);
            this.pctbOK.TabIndex = 67;
            this.pctbOK.TabStop = false;
            this.pctbOK.Click += new System.EventHandler(this.pctbOK_Click);
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtReleasenote
            // 
            this.txtReleasenote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReleasenote.Location = new System.Drawing.Point(13, 13);
            this.txtReleasenote.Name = "txtReleasenote";
            this.txtReleasenote.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.txtReleasenote.Size = new System.Drawing.Size(765, 461);
            this.txtReleasenote.TabIndex = 69;
            this.txtReleasenote.Text = "";
            this.txtReleasenote.WordWrap = false;
            // 
            // FrmReleasenote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 520);
            this.Controls.Add(this.txtReleasenote);
            this.Controls.Add(this.lblOK);
            this.Controls.Add(this.pctbOK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmReleasenote";
            this.Text = "Mededelingen";
            ((System.ComponentModel.ISupportInitialize)(this.pctbOK)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblOK;
        private System.Windows.Forms.PictureBox pctbOK;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.RichTextBox txtReleasenote;
    }
}
