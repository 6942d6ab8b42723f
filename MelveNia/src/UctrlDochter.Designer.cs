namespace MelveNia
{
    partial class UctrlDochter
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
            this.pnlKop = new CustomPanel();
            this.lblResultaatkoers = new System.Windows.Forms.Label();
            this.lblOmschrijving = new System.Windows.Forms.Label();
            this.lblBalanskoers = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.pnlVoet = new CustomPanel();
            this.lblToevoegen = new System.Windows.Forms.Label();
            this.pctbToevoegen = new System.Windows.Forms.PictureBox();
            this.pnlRij = new CustomPanel();
            this.pctbDown = new System.Windows.Forms.PictureBox();
            this.pctbUp = new System.Windows.Forms.PictureBox();
            this.chkOmschrijving = new System.Windows.Forms.CheckBox();
            this.txtPercentage = new System.Windows.Forms.TextBox();
            this.pctbVerwijderen = new System.Windows.Forms.PictureBox();
            this.txtResultaatkoers = new System.Windows.Forms.TextBox();
            this.lblNaam = new System.Windows.Forms.Label();
            this.txtBalanskoers = new System.Windows.Forms.TextBox();
            this.pnlKop.SuspendLayout();
            this.pnlVoet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).BeginInit();
            this.pnlRij.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbUp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlKop
            // 
            this.pnlKop.BackColor = System.Drawing.Color.White;
            this.pnlKop.BorderRadius = "";
            this.pnlKop.Controls.Add(this.lblResultaatkoers);
            this.pnlKop.Controls.Add(this.lblOmschrijving);
            this.pnlKop.Controls.Add(this.lblBalanskoers);
            this.pnlKop.Controls.Add(this.lblPercentage);
            this.pnlKop.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlKop.Location = new System.Drawing.Point(0, 0);
            this.pnlKop.Margin = new System.Windows.Forms.Padding(2);
            this.pnlKop.Name = "pnlKop";
            this.pnlKop.Size = new System.Drawing.Size(872, 40);
            this.pnlKop.TabIndex = 23;
            // 
            // lblResultaatkoers
            // 
            this.lblResultaatkoers.AutoSize = true;
            this.lblResultaatkoers.BackColor = System.Drawing.Color.White;
            this.lblResultaatkoers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResultaatkoers.ForeColor = System.Drawing.Color.Black;
            this.lblResultaatkoers.Location = new System.Drawing.Point(563, 13);
            this.lblResultaatkoers.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblResultaatkoers.Name = "lblResultaatkoers";
            this.lblResultaatkoers.Size = new System.Drawing.Size(106, 14);
            this.lblResultaatkoers.TabIndex = 3;
            this.lblResultaatkoers.Tag = "Vast";
            this.lblResultaatkoers.Text = "Resultaatkoers";
            // 
            // lblOmschrijving
            // 
            this.lblOmschrijving.AutoSize = true;
            this.lblOmschrijving.BackColor = System.Drawing.Color.White;
            this.lblOmschrijving.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOmschrijving.ForeColor = System.Drawing.Color.Black;
            this.lblOmschrijving.Location = new System.Drawing.Point(693, 13);
            this.lblOmschrijving.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblOmschrijving.Name = "lblOmschrijving";
            this.lblOmschrijving.Size = new System.Drawing.Size(95, 14);
            this.lblOmschrijving.TabIndex = 4;
            this.lblOmschrijving.Tag = "Vast";
            this.lblOmschrijving.Text = "Omschrijving";
            // 
            // lblBalanskoers
            // 
            this.lblBalanskoers.AutoSize = true;
            this.lblBalanskoers.BackColor = System.Drawing.Color.White;
            this.lblBalanskoers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBalanskoers.ForeColor = System.Drawing.Color.Black;
            this.lblBalanskoers.Location = new System.Drawing.Point(431, 13);
            this.lblBalanskoers.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBalanskoers.Name = "lblBalanskoers";
            this.lblBalanskoers.Size = new System.Drawing.Size(88, 14);
            this.lblBalanskoers.TabIndex = 2;
            this.lblBalanskoers.Tag = "Vast";
            this.lblBalanskoers.Text = "Balanskoers";
            // 
            // lblPercentage
            // 
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.BackColor = System.Drawing.Color.White;
            this.lblPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPercentage.ForeColor = System.Drawing.Color.Black;
            this.lblPercentage.Location = new System.Drawing.Point(299, 13);
            this.lblPercentage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(82, 14);
            this.lblPercentage.TabIndex = 1;
            this.lblPercentage.Tag = "Vast";
            this.lblPercentage.Text = "Percentage";
            // 
            // pnlVoet
            // 
            this.pnlVoet.BackColor = System.Drawing.Color.Gainsboro;
            this.pnlVoet.BorderRadius = "";
            this.pnlVoet.Controls.Add(this.lblToevoegen);
            this.pnlVoet.Controls.Add(this.pctbToevoegen);
            this.pnlVoet.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlVoet.Location = new System.Drawing.Point(0, 82);
            this.pnlVoet.Margin = new System.Windows.Forms.Padding(2);
            this.pnlVoet.Name = "pnlVoet";
            this.pnlVoet.Size = new System.Drawing.Size(872, 40);
            this.pnlVoet.TabIndex = 21;
            // 
            // lblToevoegen
            // 
            this.lblToevoegen.AutoSize = true;
            this.lblToevoegen.BackColor = System.Drawing.Color.Gainsboro;
            this.lblToevoegen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToevoegen.ForeColor = System.Drawing.Color.Black;
            this.lblToevoegen.Location = new System.Drawing.Point(39, 14);
            this.lblToevoegen.Name = "lblToevoegen";
            this.lblToevoegen.Size = new System.Drawing.Size(79, 14);
            this.lblToevoegen.TabIndex = 0;
            this.lblToevoegen.Text = "Toevoegen";
            // 
            // pctbToevoegen
            // 
            this.pctbToevoegen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbToevoegen.BackColor = System.Drawing.Color.Gainsboro;
            this.pctbToevoegen.Location = new System.Drawing.Point(5, 6);
            this.pctbToevoegen.Name = "pctbToevoegen";
            this.pctbToevoegen.Size = new System.Drawing.Size(147, 30);
            this.pctbToevoegen.TabIndex = 61;
            this.pctbToevoegen.TabStop = false;
            this.pctbToevoegen.Tag = "Overnemen";
            this.pctbToevoegen.Click += new System.EventHandler(this.pctbToevoegen_Click);
            // 
            // pnlRij
            // 
            this.pnlRij.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlRij.BorderRadius = "";
            this.pnlRij.Controls.Add(this.pctbDown);
            this.pnlRij.Controls.Add(this.pctbUp);
            this.pnlRij.Controls.Add(this.chkOmschrijving);
            this.pnlRij.Controls.Add(this.txtPercentage);
            this.pnlRij.Controls.Add(this.pctbVerwijderen);
            this.pnlRij.Controls.Add(this.txtResultaatkoers);
            this.pnlRij.Controls.Add(this.lblNaam);
            this.pnlRij.Controls.Add(this.txtBalanskoers);
            this.pnlRij.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRij.Location = new System.Drawing.Point(0, 41);
            this.pnlRij.Margin = new System.Windows.Forms.Padding(2);
            this.pnlRij.Name = "pnlRij";
            this.pnlRij.Size = new System.Drawing.Size(872, 40);
            this.pnlRij.TabIndex = 22;
            // 
            // pctbDown
            // 
            this.pctbDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctbDown.ErrorImage = null;
            this.pctbDown.InitialImage = null;
            this.pctbDown.Location = new System.Drawing.Point(836, 21);
            this.pctbDown.Margin = new System.Windows.Forms.Padding(2);
            this.pctbDown.Name = "pctbDown";
            this.pctbDown.Size = new System.Drawing.Size(15, 15);
            this.pctbDown.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbDown.TabIndex = 62;
            this.pctbDown.TabStop = false;
            this.pctbDown.Tag = "";
            this.pctbDown.Click += new System.EventHandler(this.pctbDown_Click);
            // 
            // pctbUp
            // 
            this.pctbUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctbUp.ErrorImage = null;
            this.pctbUp.InitialImage = null;
            this.pctbUp.Location = new System.Drawing.Point(836, 5);
            this.pctbUp.Margin = new System.Windows.Forms.Padding(2);
            this.pctbUp.Name = "pctbUp";
            this.pctbUp.Size = new System.Drawing.Size(15, 15);
            this.pctbUp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbUp.TabIndex = 62;
            this.pctbUp.TabStop = false;
            this.pctbUp.Tag = "";
            this.pctbUp.Click += new System.EventHandler(this.pctbUp_Click);
            // 
            // chkOmschrijving
            // 
            this.chkOmschrijving.AutoSize = true;
            this.chkOmschrijving.Location = new System.Drawing.Point(696, 13);
            this.chkOmschrijving.Name = "chkOmschrijving";
            this.chkOmschrijving.Size = new System.Drawing.Size(15, 14);
            this.chkOmschrijving.TabIndex = 3;
            this.chkOmschrijving.Tag = "Overnemen";
            this.chkOmschrijving.UseVisualStyleBackColor = true;
            // 
            // txtPercentage
            // 
            this.txtPercentage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPercentage.Location = new System.Drawing.Point(302, 9);
            this.txtPercentage.Margin = new System.Windows.Forms.Padding(2);
            this.txtPercentage.Name = "txtPercentage";
            this.txtPercentage.Size = new System.Drawing.Size(115, 22);
            this.txtPercentage.TabIndex = 0;
            this.txtPercentage.Tag = "Overnemen";
            this.txtPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pctbVerwijderen
            // 
            this.pctbVerwijderen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pctbVerwijderen.ErrorImage = null;
            this.pctbVerwijderen.InitialImage = null;
            this.pctbVerwijderen.Location = new System.Drawing.Point(793, 10);
            this.pctbVerwijderen.Margin = new System.Windows.Forms.Padding(2);
            this.pctbVerwijderen.Name = "pctbVerwijderen";
            this.pctbVerwijderen.Size = new System.Drawing.Size(22, 22);
            this.pctbVerwijderen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pctbVerwijderen.TabIndex = 29;
            this.pctbVerwijderen.TabStop = false;
            this.pctbVerwijderen.Tag = "";
            this.pctbVerwijderen.Click += new System.EventHandler(this.Verwijderen_Click);
            // 
            // txtResultaatkoers
            // 
            this.txtResultaatkoers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResultaatkoers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtResultaatkoers.Location = new System.Drawing.Point(566, 9);
            this.txtResultaatkoers.Margin = new System.Windows.Forms.Padding(2);
            this.txtResultaatkoers.Name = "txtResultaatkoers";
            this.txtResultaatkoers.Size = new System.Drawing.Size(115, 22);
            this.txtResultaatkoers.TabIndex = 2;
            this.txtResultaatkoers.Tag = "Overnemen";
            this.txtResultaatkoers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNaam
            // 
            this.lblNaam.AutoSize = true;
            this.lblNaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNaam.Location = new System.Drawing.Point(5, 13);
            this.lblNaam.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblNaam.MaximumSize = new System.Drawing.Size(291, 40);
            this.lblNaam.Name = "lblNaam";
            this.lblNaam.Size = new System.Drawing.Size(45, 14);
            this.lblNaam.TabIndex = 5;
            this.lblNaam.Tag = "Vast";
            this.lblNaam.Text = "Naam";
            // 
            // txtBalanskoers
            // 
            this.txtBalanskoers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBalanskoers.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBalanskoers.Location = new System.Drawing.Point(434, 9);
            this.txtBalanskoers.Margin = new System.Windows.Forms.Padding(2);
            this.txtBalanskoers.Name = "txtBalanskoers";
            this.txtBalanskoers.Size = new System.Drawing.Size(115, 22);
            this.txtBalanskoers.TabIndex = 1;
            this.txtBalanskoers.Tag = "Overnemen";
            this.txtBalanskoers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UctrlDochter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlKop);
            this.Controls.Add(this.pnlVoet);
            this.Controls.Add(this.pnlRij);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UctrlDochter";
            this.Size = new System.Drawing.Size(872, 122);
            this.pnlKop.ResumeLayout(false);
            this.pnlKop.PerformLayout();
            this.pnlVoet.ResumeLayout(false);
            this.pnlVoet.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbToevoegen)).EndInit();
            this.pnlRij.ResumeLayout(false);
            this.pnlRij.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbUp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerwijderen)).EndInit();
            this.ResumeLayout(false);
        }

        private CustomPanel pnlRij;
        private System.Windows.Forms.TextBox txtBalanskoers;
        private CustomPanel pnlKop;
        private System.Windows.Forms.Label lblOmschrijving;
        private System.Windows.Forms.Label lblBalanskoers;
        private System.Windows.Forms.Label lblPercentage;
        private System.Windows.Forms.Label lblNaam;
        private System.Windows.Forms.TextBox txtResultaatkoers;
        private System.Windows.Forms.Label lblResultaatkoers;
        private System.Windows.Forms.PictureBox pctbVerwijderen;
        private System.Windows.Forms.TextBox txtPercentage;
        private System.Windows.Forms.PictureBox pctbToevoegen;
        private System.Windows.Forms.Label lblToevoegen;
        private CustomPanel pnlVoet;
        private System.Windows.Forms.CheckBox chkOmschrijving;
        private System.Windows.Forms.PictureBox pctbDown;
        private System.Windows.Forms.PictureBox pctbUp;
    }
}
