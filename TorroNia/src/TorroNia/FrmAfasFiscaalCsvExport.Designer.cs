namespace TorroNia
{
    partial class FrmAfasFiscaalCsvExport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAfasFiscaalCsvExport));
            Noogen.Validation.ValidationRule valRuleExportLocatie = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule valRuleKlantrelatie = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule valRuleConsolidatie = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule valRulePeriode1 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.txtExportLocatie = new System.Windows.Forms.TextBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.cmbConsolidaties = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
            this.btnExportLocatieSelecteren = new System.Windows.Forms.Button();
            this.lblExportLocatie = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                            ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 70);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 2;
            valRulePeriode1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, valRulePeriode1);
            // 
            // txtExportLocatie
            // 
            this.txtExportLocatie.BackColor = System.Drawing.SystemColors.Window;
            this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                 ((byte)(0)));
            this.txtExportLocatie.Location = new System.Drawing.Point(224, 97);
            this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2);
            this.txtExportLocatie.Name = "txtExportLocatie";
            this.txtExportLocatie.ReadOnly = true;
            this.txtExportLocatie.Size = new System.Drawing.Size(374, 22);
            this.txtExportLocatie.TabIndex = 3;
            valRuleExportLocatie.ErrorMessage = "%ControlName%";
            valRuleExportLocatie.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtExportLocatie, valRuleExportLocatie);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                 ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 42);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 0;
            valRuleKlantrelatie.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, valRuleKlantrelatie);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // cmbConsolidaties
            // 
            this.cmbConsolidaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                 ((byte)(0)));
            this.cmbConsolidaties.FormattingEnabled = true;
            this.cmbConsolidaties.Location = new System.Drawing.Point(224, 42);
            this.cmbConsolidaties.MaxDropDownItems = 25;
            this.cmbConsolidaties.MaxLength = 100;
            this.cmbConsolidaties.Name = "cmbConsolidaties";
            this.cmbConsolidaties.Size = new System.Drawing.Size(437, 22);
            this.cmbConsolidaties.TabIndex = 1;
            valRuleConsolidatie.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbConsolidaties, valRuleConsolidatie);
            this.cmbConsolidaties.Visible = false;
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(17, 73);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(33, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Jaar";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (
                                                                                                                                                      (byte)
                                                                                                                                                          (0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(17, 139);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblHomeDirLanlerixVerplicht
            // 
            this.lblHomeDirLanlerixVerplicht.AutoSize = true;
            this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                              ((byte)(0)));
            this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(599, 97);
            this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
            this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblHomeDirLanlerixVerplicht.TabIndex = 128;
            this.lblHomeDirLanlerixVerplicht.Text = "*";
            // 
            // btnExportLocatieSelecteren
            // 
            this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                                                                           ((byte)(0)));
            this.btnExportLocatieSelecteren.Image =
                ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
            this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 95);
            this.btnExportLocatieSelecteren.Name = "btnExportLocatieSelecteren";
            this.btnExportLocatieSelecteren.Size = new System.Drawing.Size(42, 25);
            this.btnExportLocatieSelecteren.TabIndex = 4;
            this.btnExportLocatieSelecteren.Tag = "File";
            this.btnExportLocatieSelecteren.UseVisualStyleBackColor = true;
            this.btnExportLocatieSelecteren.Click += new System.EventHandler(this.btnExportLocatieSelecteren_Click);
            // 
            // lblExportLocatie
            // 
            this.lblExportLocatie.AutoSize = true;
            this.lblExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExportLocatie.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExportLocatie.Location = new System.Drawing.Point(17, 100);
            this.lblExportLocatie.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblExportLocatie.Name = "lblExportLocatie";
            this.lblExportLocatie.Size = new System.Drawing.Size(98, 14);
            this.lblExportLocatie.TabIndex = 126;
            this.lblExportLocatie.Text = "Export locatie:";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(17, 45);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 129;
            this.lblKlantrelatie.Text = "Klantrelatie";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 42);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 131;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(17, 45);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 132;
            this.lblConsolidatie.Text = "Consolidatie";
            this.lblConsolidatie.Visible = false;
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(224, 12);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 141;
            this.rdbGeconsolideerd.TabStop = true;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbGeconsolideerd.Click += new System.EventHandler(this.rdbGeconsolideerd_Click);
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(20, 12);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 140;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.rdbEnkelvoudig_CheckedChanged);
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 70);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 142;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // FrmAfasFiscaalCsvExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 161);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.lblHomeDirLanlerixVerplicht);
            this.Controls.Add(this.btnExportLocatieSelecteren);
            this.Controls.Add(this.lblExportLocatie);
            this.Controls.Add(this.txtExportLocatie);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblPeriode1);
            this.Controls.Add(this.cmbConsolidaties);
            this.Controls.Add(this.lblConsolidatie);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAfasFiscaalCsvExport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblVerplichtVeld;
        private System.Windows.Forms.Label lblHomeDirLanlerixVerplicht;
        private System.Windows.Forms.Button btnExportLocatieSelecteren;
        private System.Windows.Forms.Label lblExportLocatie;
        private System.Windows.Forms.TextBox txtExportLocatie;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.ComboBox cmbConsolidaties;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
    }
}
