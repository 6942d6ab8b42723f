using System;
namespace TorroNia
{
    partial class FrmVerenigingsRapport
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

        /// <summary>
        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmVerenigingsRapport));
        	Noogen.Validation.ValidationRule cmbPeriode3_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbPeriode2_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbPeriode1_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbJaarPeriode_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbRapportages_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbPeriode4_ValidationRule = new Noogen.Validation.ValidationRule();
        	Noogen.Validation.ValidationRule cmbPeriode5_ValidationRule = new Noogen.Validation.ValidationRule();
        	this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
        	this.cmbPeriode3 = new System.Windows.Forms.ComboBox();
        	this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
        	this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
        	this.cmbJaarPeriode = new System.Windows.Forms.ComboBox();
        	this.cmbRapportages = new System.Windows.Forms.ComboBox();
        	this.cmbPeriode4 = new System.Windows.Forms.ComboBox();
        	this.cmbPeriode5 = new System.Windows.Forms.ComboBox();
        	this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
        	this.btnOpenBestand = new System.Windows.Forms.Button();
        	this.lblPeriode3 = new System.Windows.Forms.Label();
        	this.lblTekst2 = new System.Windows.Forms.Label();
        	this.lblTekst1 = new System.Windows.Forms.Label();
        	this.lblPeriode2 = new System.Windows.Forms.Label();
        	this.lblPeriode1 = new System.Windows.Forms.Label();
        	this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
        	this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
        	this.lblPeriodeIsVerplicht = new System.Windows.Forms.Label();
        	this.lblPeriode = new System.Windows.Forms.Label();
        	this.lblRapportagesVerplicht = new System.Windows.Forms.Label();
        	this.lblRapportage = new System.Windows.Forms.Label();
        	this.lblVerplichtVeld = new System.Windows.Forms.Label();
        	this.pnlMaandoverzicht = new System.Windows.Forms.Panel();
        	this.pnlMaandverschil = new System.Windows.Forms.Panel();
        	this.lblPeriode5 = new System.Windows.Forms.Label();
        	this.lblPeriode4 = new System.Windows.Forms.Label();
        	this.pnlMaandoverzicht.SuspendLayout();
        	this.pnlMaandverschil.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// validationProvider
        	// 
        	this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
        	// 
        	// cmbPeriode3
        	// 
        	this.cmbPeriode3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbPeriode3.FormattingEnabled = true;
        	this.cmbPeriode3.Location = new System.Drawing.Point(219, 63);
        	this.cmbPeriode3.Name = "cmbPeriode3";
        	this.cmbPeriode3.Size = new System.Drawing.Size(437, 22);
        	this.cmbPeriode3.TabIndex = 113;
        	this.validationProvider.SetValidationRule(this.cmbPeriode3, cmbPeriode3_ValidationRule);
        	// 
        	// cmbPeriode2
        	// 
        	this.cmbPeriode2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbPeriode2.FormattingEnabled = true;
        	this.cmbPeriode2.Location = new System.Drawing.Point(219, 35);
        	this.cmbPeriode2.Name = "cmbPeriode2";
        	this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
        	this.cmbPeriode2.TabIndex = 106;
        	cmbPeriode2_ValidationRule.IsRequired = true;
        	this.validationProvider.SetValidationRule(this.cmbPeriode2, cmbPeriode2_ValidationRule);
        	// 
        	// cmbPeriode1
        	// 
        	this.cmbPeriode1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbPeriode1.FormattingEnabled = true;
        	this.cmbPeriode1.Location = new System.Drawing.Point(219, 7);
        	this.cmbPeriode1.Name = "cmbPeriode1";
        	this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
        	this.cmbPeriode1.TabIndex = 105;
        	cmbPeriode1_ValidationRule.IsRequired = true;
        	this.validationProvider.SetValidationRule(this.cmbPeriode1, cmbPeriode1_ValidationRule);
        	// 
        	// cmbJaarPeriode
        	// 
        	this.cmbJaarPeriode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbJaarPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbJaarPeriode.FormattingEnabled = true;
        	this.cmbJaarPeriode.Location = new System.Drawing.Point(219, 7);
        	this.cmbJaarPeriode.Name = "cmbJaarPeriode";
        	this.cmbJaarPeriode.Size = new System.Drawing.Size(437, 22);
        	this.cmbJaarPeriode.TabIndex = 102;
        	cmbJaarPeriode_ValidationRule.IsRequired = true;
        	this.validationProvider.SetValidationRule(this.cmbJaarPeriode, cmbJaarPeriode_ValidationRule);
        	// 
        	// cmbRapportages
        	// 
        	this.cmbRapportages.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbRapportages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        	this.cmbRapportages.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbRapportages.FormattingEnabled = true;
        	this.cmbRapportages.Location = new System.Drawing.Point(224, 61);
        	this.cmbRapportages.Name = "cmbRapportages";
        	this.cmbRapportages.Size = new System.Drawing.Size(354, 22);
        	this.cmbRapportages.TabIndex = 98;
        	cmbRapportages_ValidationRule.IsRequired = true;
        	this.validationProvider.SetValidationRule(this.cmbRapportages, cmbRapportages_ValidationRule);
        	this.cmbRapportages.SelectedIndexChanged += new System.EventHandler(this.cmbRapportages_SelectedIndexChanged);
        	// 
        	// cmbPeriode4
        	// 
        	this.cmbPeriode4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbPeriode4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbPeriode4.FormattingEnabled = true;
        	this.cmbPeriode4.Location = new System.Drawing.Point(219, 91);
        	this.cmbPeriode4.Name = "cmbPeriode4";
        	this.cmbPeriode4.Size = new System.Drawing.Size(437, 22);
        	this.cmbPeriode4.TabIndex = 120;
        	this.validationProvider.SetValidationRule(this.cmbPeriode4, cmbPeriode4_ValidationRule);
        	// 
        	// cmbPeriode5
        	// 
        	this.cmbPeriode5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.cmbPeriode5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.cmbPeriode5.FormattingEnabled = true;
        	this.cmbPeriode5.Location = new System.Drawing.Point(219, 119);
        	this.cmbPeriode5.Name = "cmbPeriode5";
        	this.cmbPeriode5.Size = new System.Drawing.Size(437, 22);
        	this.cmbPeriode5.TabIndex = 121;
        	this.validationProvider.SetValidationRule(this.cmbPeriode5, cmbPeriode5_ValidationRule);
        	// 
        	// btnOpenBestand
        	// 
        	this.btnOpenBestand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.btnOpenBestand.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenBestand.Image")));
        	this.btnOpenBestand.Location = new System.Drawing.Point(602, 59);
        	this.btnOpenBestand.Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
        	this.btnOpenBestand.Name = "btnOpenBestand";
        	this.btnOpenBestand.Size = new System.Drawing.Size(56, 27);
        	this.btnOpenBestand.TabIndex = 118;
        	this.btnOpenBestand.Tag = "File";
        	this.btnOpenBestand.UseVisualStyleBackColor = true;
        	this.btnOpenBestand.Click += new System.EventHandler(this.btnOpenBestand_Click);
        	// 
        	// lblPeriode3
        	// 
        	this.lblPeriode3.AutoSize = true;
        	this.lblPeriode3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode3.Location = new System.Drawing.Point(11, 66);
        	this.lblPeriode3.Name = "lblPeriode3";
        	this.lblPeriode3.Size = new System.Drawing.Size(63, 14);
        	this.lblPeriode3.TabIndex = 114;
        	this.lblPeriode3.Text = "Periode3";
        	// 
        	// lblTekst2
        	// 
        	this.lblTekst2.AutoSize = true;
        	this.lblTekst2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblTekst2.Location = new System.Drawing.Point(16, 99);
        	this.lblTekst2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        	this.lblTekst2.Name = "lblTekst2";
        	this.lblTekst2.Size = new System.Drawing.Size(322, 14);
        	this.lblTekst2.TabIndex = 112;
        	this.lblTekst2.Text = "Selecteer hier de gewenste rapportageperiode(n)";
        	// 
        	// lblTekst1
        	// 
        	this.lblTekst1.AutoSize = true;
        	this.lblTekst1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblTekst1.Location = new System.Drawing.Point(16, 36);
        	this.lblTekst1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        	this.lblTekst1.Name = "lblTekst1";
        	this.lblTekst1.Size = new System.Drawing.Size(247, 14);
        	this.lblTekst1.TabIndex = 111;
        	this.lblTekst1.Text = "Selecteer het gewenste rapportmodel";
        	// 
        	// lblPeriode2
        	// 
        	this.lblPeriode2.AutoSize = true;
        	this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode2.Location = new System.Drawing.Point(11, 38);
        	this.lblPeriode2.Name = "lblPeriode2";
        	this.lblPeriode2.Size = new System.Drawing.Size(63, 14);
        	this.lblPeriode2.TabIndex = 110;
        	this.lblPeriode2.Text = "Periode2";
        	// 
        	// lblPeriode1
        	// 
        	this.lblPeriode1.AutoSize = true;
        	this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode1.Location = new System.Drawing.Point(11, 10);
        	this.lblPeriode1.Name = "lblPeriode1";
        	this.lblPeriode1.Size = new System.Drawing.Size(63, 14);
        	this.lblPeriode1.TabIndex = 109;
        	this.lblPeriode1.Text = "Periode1";
        	// 
        	// lblPeriode2Verplicht
        	// 
        	this.lblPeriode2Verplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.lblPeriode2Verplicht.AutoSize = true;
        	this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
        	this.lblPeriode2Verplicht.Location = new System.Drawing.Point(657, 35);
        	this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
        	this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
        	this.lblPeriode2Verplicht.TabIndex = 108;
        	this.lblPeriode2Verplicht.Text = "*";
        	// 
        	// lblPeriode1Verplicht
        	// 
        	this.lblPeriode1Verplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.lblPeriode1Verplicht.AutoSize = true;
        	this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
        	this.lblPeriode1Verplicht.Location = new System.Drawing.Point(657, 7);
        	this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
        	this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
        	this.lblPeriode1Verplicht.TabIndex = 107;
        	this.lblPeriode1Verplicht.Text = "*";
        	// 
        	// lblPeriodeIsVerplicht
        	// 
        	this.lblPeriodeIsVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.lblPeriodeIsVerplicht.AutoSize = true;
        	this.lblPeriodeIsVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriodeIsVerplicht.ForeColor = System.Drawing.Color.Black;
        	this.lblPeriodeIsVerplicht.Location = new System.Drawing.Point(657, 7);
        	this.lblPeriodeIsVerplicht.Name = "lblPeriodeIsVerplicht";
        	this.lblPeriodeIsVerplicht.Size = new System.Drawing.Size(15, 14);
        	this.lblPeriodeIsVerplicht.TabIndex = 104;
        	this.lblPeriodeIsVerplicht.Text = "*";
        	// 
        	// lblPeriode
        	// 
        	this.lblPeriode.AutoSize = true;
        	this.lblPeriode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode.ForeColor = System.Drawing.Color.Black;
        	this.lblPeriode.Location = new System.Drawing.Point(11, 10);
        	this.lblPeriode.Name = "lblPeriode";
        	this.lblPeriode.Size = new System.Drawing.Size(33, 14);
        	this.lblPeriode.TabIndex = 103;
        	this.lblPeriode.Text = "Jaar";
        	// 
        	// lblRapportagesVerplicht
        	// 
        	this.lblRapportagesVerplicht.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.lblRapportagesVerplicht.AutoSize = true;
        	this.lblRapportagesVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblRapportagesVerplicht.ForeColor = System.Drawing.Color.Black;
        	this.lblRapportagesVerplicht.Location = new System.Drawing.Point(579, 61);
        	this.lblRapportagesVerplicht.Name = "lblRapportagesVerplicht";
        	this.lblRapportagesVerplicht.Size = new System.Drawing.Size(15, 14);
        	this.lblRapportagesVerplicht.TabIndex = 101;
        	this.lblRapportagesVerplicht.Text = "*";
        	// 
        	// lblRapportage
        	// 
        	this.lblRapportage.AutoSize = true;
        	this.lblRapportage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblRapportage.ForeColor = System.Drawing.Color.Black;
        	this.lblRapportage.Location = new System.Drawing.Point(16, 65);
        	this.lblRapportage.Name = "lblRapportage";
        	this.lblRapportage.Size = new System.Drawing.Size(81, 14);
        	this.lblRapportage.TabIndex = 100;
        	this.lblRapportage.Text = "Rapportage";
        	// 
        	// lblVerplichtVeld
        	// 
        	this.lblVerplichtVeld.AutoSize = true;
        	this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
        	this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 287);
        	this.lblVerplichtVeld.Name = "lblVerplichtVeld";
        	this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
        	this.lblVerplichtVeld.TabIndex = 99;
        	this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
        	// 
        	// pnlMaandoverzicht
        	// 
        	this.pnlMaandoverzicht.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.pnlMaandoverzicht.Controls.Add(this.lblPeriodeIsVerplicht);
        	this.pnlMaandoverzicht.Controls.Add(this.cmbJaarPeriode);
        	this.pnlMaandoverzicht.Controls.Add(this.lblPeriode);
        	this.pnlMaandoverzicht.Location = new System.Drawing.Point(5, 116);
        	this.pnlMaandoverzicht.Name = "pnlMaandoverzicht";
        	this.pnlMaandoverzicht.Size = new System.Drawing.Size(697, 150);
        	this.pnlMaandoverzicht.TabIndex = 119;
        	// 
        	// pnlMaandverschil
        	// 
        	this.pnlMaandverschil.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
        	this.pnlMaandverschil.Controls.Add(this.cmbPeriode5);
        	this.pnlMaandverschil.Controls.Add(this.cmbPeriode4);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode5);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode4);
        	this.pnlMaandverschil.Controls.Add(this.cmbPeriode1);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode3);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode1);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode1Verplicht);
        	this.pnlMaandverschil.Controls.Add(this.cmbPeriode3);
        	this.pnlMaandverschil.Controls.Add(this.cmbPeriode2);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode2Verplicht);
        	this.pnlMaandverschil.Controls.Add(this.lblPeriode2);
        	this.pnlMaandverschil.Location = new System.Drawing.Point(5, 116);
        	this.pnlMaandverschil.Name = "pnlMaandverschil";
        	this.pnlMaandverschil.Size = new System.Drawing.Size(697, 150);
        	this.pnlMaandverschil.TabIndex = 120;
        	// 
        	// lblPeriode5
        	// 
        	this.lblPeriode5.AutoSize = true;
        	this.lblPeriode5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode5.Location = new System.Drawing.Point(11, 122);
        	this.lblPeriode5.Name = "lblPeriode5";
        	this.lblPeriode5.Size = new System.Drawing.Size(63, 14);
        	this.lblPeriode5.TabIndex = 119;
        	this.lblPeriode5.Text = "Periode5";
        	// 
        	// lblPeriode4
        	// 
        	this.lblPeriode4.AutoSize = true;
        	this.lblPeriode4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblPeriode4.Location = new System.Drawing.Point(11, 94);
        	this.lblPeriode4.Name = "lblPeriode4";
        	this.lblPeriode4.Size = new System.Drawing.Size(63, 14);
        	this.lblPeriode4.TabIndex = 118;
        	this.lblPeriode4.Text = "Periode4";
        	// 
        	// FrmVerenigingsRapport
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.SystemColors.ControlLight;
        	this.ClientSize = new System.Drawing.Size(719, 321);
        	this.Controls.Add(this.btnOpenBestand);
        	this.Controls.Add(this.lblTekst2);
        	this.Controls.Add(this.lblTekst1);
        	this.Controls.Add(this.lblRapportagesVerplicht);
        	this.Controls.Add(this.cmbRapportages);
        	this.Controls.Add(this.lblRapportage);
        	this.Controls.Add(this.lblVerplichtVeld);
        	this.Controls.Add(this.pnlMaandverschil);
        	this.Controls.Add(this.pnlMaandoverzicht);
        	this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        	this.Name = "FrmVerenigingsRapport";
        	this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        	this.Text = "frmOpenenRapportage";
        	this.pnlMaandoverzicht.ResumeLayout(false);
        	this.pnlMaandoverzicht.PerformLayout();
        	this.pnlMaandverschil.ResumeLayout(false);
        	this.pnlMaandverschil.PerformLayout();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Button btnOpenBestand;
        private System.Windows.Forms.Label lblPeriode3;
        private System.Windows.Forms.ComboBox cmbPeriode3;
        private System.Windows.Forms.Label lblTekst2;
        private System.Windows.Forms.Label lblTekst1;
        private System.Windows.Forms.Label lblPeriode2;
        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.Label lblPeriode2Verplicht;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.ComboBox cmbPeriode2;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriodeIsVerplicht;
        private System.Windows.Forms.Label lblPeriode;
        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblRapportagesVerplicht;
        private System.Windows.Forms.ComboBox cmbRapportages;
        private System.Windows.Forms.Label lblRapportage;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Panel pnlMaandoverzicht;
        private System.Windows.Forms.Panel pnlMaandverschil;
        private System.Windows.Forms.ComboBox cmbPeriode5;
        private System.Windows.Forms.ComboBox cmbPeriode4;
        private System.Windows.Forms.Label lblPeriode5;
        private System.Windows.Forms.Label lblPeriode4;
    }
}
