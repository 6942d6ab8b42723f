namespace MelveNia
{
    partial class FrmOpenenBestaandBronbestand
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
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOpenenBestaandBronbestand));
            this.lblBestanden = new System.Windows.Forms.Label();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.cmbBestanden = new System.Windows.Forms.ComboBox();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblInlezen = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.grpbInlezenBestaandBestand = new System.Windows.Forms.GroupBox();
            this.lblBestandVerplicht = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.pctbInlezen = new System.Windows.Forms.PictureBox();
            this.lblVerder = new System.Windows.Forms.Label();
            this.pctbVerder = new System.Windows.Forms.PictureBox();
            this.pctbStatusBestandIsIngelezen = new System.Windows.Forms.PictureBox();
            this.lblTekstBestandIsIngelezen = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpbInlezenBestaandBestand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbStatusBestandIsIngelezen)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBestanden
            // 
            this.lblBestanden.AutoSize = true;
            this.lblBestanden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBestanden.Location = new System.Drawing.Point(28, 74);
            this.lblBestanden.Name = "lblBestanden";
            this.lblBestanden.Size = new System.Drawing.Size(75, 14);
            this.lblBestanden.TabIndex = 57;
            this.lblBestanden.Text = "Bestanden";
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(243, 39);
            this.cmbKlantrelaties.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(450, 22);
            this.cmbKlantrelaties.TabIndex = 55;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule2);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // cmbBestanden
            // 
            this.cmbBestanden.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbBestanden.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBestanden.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBestanden.FormattingEnabled = true;
            this.cmbBestanden.Location = new System.Drawing.Point(243, 71);
            this.cmbBestanden.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.cmbBestanden.Name = "cmbBestanden";
            this.cmbBestanden.Size = new System.Drawing.Size(450, 22);
            this.cmbBestanden.TabIndex = 54;
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbBestanden, validationRule3);
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.Location = new System.Drawing.Point(28, 42);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(39, 14);
            this.lblKlantrelatie.TabIndex = 52;
            this.lblKlantrelatie.Text = "Klant";
            // 
            // lblInlezen
            // 
            this.lblInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInlezen.AutoSize = true;
            this.lblInlezen.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInlezen.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblInlezen.Location = new System.Drawing.Point(580, 26);
            this.lblInlezen.Name = "lblInlezen";
            this.lblInlezen.Size = new System.Drawing.Size(56, 14);
            this.lblInlezen.TabIndex = 60;
            this.lblInlezen.Text = "Inlezen";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.Location = new System.Drawing.Point(27, 120);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 61;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // grpbInlezenBestaandBestand
            // 
            this.grpbInlezenBestaandBestand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpbInlezenBestaandBestand.BackColor = System.Drawing.Color.White;
            this.grpbInlezenBestaandBestand.Controls.Add(this.lblBestandVerplicht);
            this.grpbInlezenBestaandBestand.Controls.Add(this.lblKlantrelatieVerplicht);
            this.grpbInlezenBestaandBestand.Controls.Add(this.cmbBestanden);
            this.grpbInlezenBestaandBestand.Controls.Add(this.lblVerplichtVeld);
            this.grpbInlezenBestaandBestand.Controls.Add(this.lblKlantrelatie);
            this.grpbInlezenBestaandBestand.Controls.Add(this.cmbKlantrelaties);
            this.grpbInlezenBestaandBestand.Controls.Add(this.lblBestanden);
            this.grpbInlezenBestaandBestand.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpbInlezenBestaandBestand.Location = new System.Drawing.Point(87, 100);
            this.grpbInlezenBestaandBestand.MaximumSize = new System.Drawing.Size(729, 193);
            this.grpbInlezenBestaandBestand.Name = "grpbInlezenBestaandBestand";
            this.grpbInlezenBestaandBestand.Size = new System.Drawing.Size(729, 159);
            this.grpbInlezenBestaandBestand.TabIndex = 62;
            this.grpbInlezenBestaandBestand.TabStop = false;
            this.grpbInlezenBestaandBestand.Text = "groupBox1";
            // 
            // lblBestandVerplicht
            // 
            this.lblBestandVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBestandVerplicht.AutoSize = true;
            this.lblBestandVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBestandVerplicht.Location = new System.Drawing.Point(696, 74);
            this.lblBestandVerplicht.Name = "lblBestandVerplicht";
            this.lblBestandVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblBestandVerplicht.TabIndex = 64;
            this.lblBestandVerplicht.Text = "*";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(696, 42);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 62;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // pctbInlezen
            // 
            this.pctbInlezen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbInlezen.Location = new System.Drawing.Point(540, 19);
            this.pctbInlezen.Name = "pctbInlezen";
            this.pctbInlezen.Size = new System.Drawing.Size(147, 30);
            this.pctbInlezen.TabIndex = 59;
            this.pctbInlezen.TabStop = false;
            this.pctbInlezen.Click += new System.EventHandler(this.Inlezen_Click);
            // 
            // lblVerder
            // 
            this.lblVerder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVerder.AutoSize = true;
            this.lblVerder.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerder.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblVerder.Location = new System.Drawing.Point(735, 26);
            this.lblVerder.Name = "lblVerder";
            this.lblVerder.Size = new System.Drawing.Size(52, 14);
            this.lblVerder.TabIndex = 64;
            this.lblVerder.Text = "Verder";
            // 
            // pctbVerder
            // 
            this.pctbVerder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbVerder.Location = new System.Drawing.Point(693, 19);
            this.pctbVerder.Name = "pctbVerder";
            this.pctbVerder.Size = new System.Drawing.Size(147, 30);
            this.pctbVerder.TabIndex = 63;
            this.pctbVerder.TabStop = false;
            this.pctbVerder.Click += new System.EventHandler(this.Verder_Click);
            // 
            // pctbStatusBestandIsIngelezen
            // 
            this.pctbStatusBestandIsIngelezen.Location = new System.Drawing.Point(118, 308);
            this.pctbStatusBestandIsIngelezen.Name = "pctbStatusBestandIsIngelezen";
            this.pctbStatusBestandIsIngelezen.Size = new System.Drawing.Size(59, 50);
            this.pctbStatusBestandIsIngelezen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pctbStatusBestandIsIngelezen.TabIndex = 65;
            this.pctbStatusBestandIsIngelezen.TabStop = false;
            // 
            // lblTekstBestandIsIngelezen
            // 
            this.lblTekstBestandIsIngelezen.AutoSize = true;
            this.lblTekstBestandIsIngelezen.Location = new System.Drawing.Point(197, 325);
            this.lblTekstBestandIsIngelezen.Name = "lblTekstBestandIsIngelezen";
            this.lblTekstBestandIsIngelezen.Size = new System.Drawing.Size(75, 14);
            this.lblTekstBestandIsIngelezen.TabIndex = 66;
            this.lblTekstBestandIsIngelezen.Text = "Bestanden";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblVerder);
            this.panel1.Controls.Add(this.pctbVerder);
            this.panel1.Controls.Add(this.lblInlezen);
            this.panel1.Controls.Add(this.pctbInlezen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 381);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(852, 61);
            this.panel1.TabIndex = 67;
            // 
            // FrmOpenenBestaandBronbestand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 442);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTekstBestandIsIngelezen);
            this.Controls.Add(this.pctbStatusBestandIsIngelezen);
            this.Controls.Add(this.grpbInlezenBestaandBestand);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmOpenenBestaandBronbestand";
            this.Text = "FrmOpenenBestaandBronbestand";
            this.grpbInlezenBestaandBestand.ResumeLayout(false);
            this.grpbInlezenBestaandBestand.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbInlezen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbVerder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pctbStatusBestandIsIngelezen)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBestanden;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.ComboBox cmbBestanden;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.Label lblInlezen;
        private System.Windows.Forms.PictureBox pctbInlezen;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.GroupBox grpbInlezenBestaandBestand;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblBestandVerplicht;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblVerder;
        private System.Windows.Forms.PictureBox pctbVerder;
        private System.Windows.Forms.PictureBox pctbStatusBestandIsIngelezen;
        private System.Windows.Forms.Label lblTekstBestandIsIngelezen;
        private System.Windows.Forms.Panel panel1;
    }
}
