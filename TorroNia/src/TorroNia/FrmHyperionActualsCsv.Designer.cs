namespace TorroNia
{
    partial class FrmHyperionActualsCsv
    {
        /// <summary>
        /// Variable nodig voor de designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opschonen van alle gebruikte resources.
        /// </summary>
        /// <param name="disposing">True als beheerde resources moeten worden verwijderd; anders False.</param>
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
        /// Designer ondersteuning - wijzig niet de inhoud van deze methode met de code-editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmHyperionActualsCsv));
            Noogen.Validation.ValidationRule validationRule3 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule5 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.txtExportLocatie = new System.Windows.Forms.TextBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblHomeDirLanlerixVerplicht = new System.Windows.Forms.Label();
            this.btnExportLocatieSelecteren = new System.Windows.Forms.Button();
            this.lblExportLocatie = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.chkAlleAdministraties = new System.Windows.Forms.CheckBox();
            this.lblAdministraties = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // txtExportLocatie
            // 
            this.txtExportLocatie.BackColor = System.Drawing.SystemColors.Window;
            this.txtExportLocatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExportLocatie.Location = new System.Drawing.Point(224, 90);
            this.txtExportLocatie.Margin = new System.Windows.Forms.Padding(2);
            this.txtExportLocatie.Name = "txtExportLocatie";
            this.txtExportLocatie.ReadOnly = true;
            this.txtExportLocatie.Size = new System.Drawing.Size(374, 22);
            this.txtExportLocatie.TabIndex = 3;
            validationRule3.ErrorMessage = "%ControlName%";
            validationRule3.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtExportLocatie, validationRule3);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 6);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 0;
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule4);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 62);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 2;
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule5);
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 62);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 107;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 118);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblHomeDirLanlerixVerplicht
            // 
            this.lblHomeDirLanlerixVerplicht.AutoSize = true;
            this.lblHomeDirLanlerixVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHomeDirLanlerixVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblHomeDirLanlerixVerplicht.Location = new System.Drawing.Point(598, 90);
            this.lblHomeDirLanlerixVerplicht.Name = "lblHomeDirLanlerixVerplicht";
            this.lblHomeDirLanlerixVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblHomeDirLanlerixVerplicht.TabIndex = 128;
            this.lblHomeDirLanlerixVerplicht.Text = "*";
            // 
            // btnExportLocatieSelecteren
            // 
            this.btnExportLocatieSelecteren.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExportLocatieSelecteren.Image = ((System.Drawing.Image)(resources.GetObject("btnExportLocatieSelecteren.Image")));
            this.btnExportLocatieSelecteren.Location = new System.Drawing.Point(619, 88);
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
            this.lblExportLocatie.Location = new System.Drawing.Point(16, 93);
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
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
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
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 131;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 65);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(55, 14);
            this.lblPeriode1.TabIndex = 133;
            this.lblPeriode1.Text = "Periode";
            // 
            // chkAlleAdministraties
            // 
            this.chkAlleAdministraties.AutoSize = true;
            this.chkAlleAdministraties.Location = new System.Drawing.Point(224, 36);
            this.chkAlleAdministraties.Name = "chkAlleAdministraties";
            this.chkAlleAdministraties.Size = new System.Drawing.Size(15, 14);
            this.chkAlleAdministraties.TabIndex = 1;
            this.chkAlleAdministraties.UseVisualStyleBackColor = true;
            this.chkAlleAdministraties.Click += new System.EventHandler(this.chkAlleAdministraties_Click);
            // 
            // lblAdministraties
            // 
            this.lblAdministraties.AutoSize = true;
            this.lblAdministraties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdministraties.ForeColor = System.Drawing.Color.Black;
            this.lblAdministraties.Location = new System.Drawing.Point(16, 37);
            this.lblAdministraties.Name = "lblAdministraties";
            this.lblAdministraties.Size = new System.Drawing.Size(167, 14);
            this.lblAdministraties.TabIndex = 134;
            this.lblAdministraties.Text = "Met administratienummer";
            // 
            // FrmHyperionActualsCsv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 139);
            this.Controls.Add(this.lblAdministraties);
            this.Controls.Add(this.chkAlleAdministraties);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.lblHomeDirLanlerixVerplicht);
            this.Controls.Add(this.btnExportLocatieSelecteren);
            this.Controls.Add(this.lblExportLocatie);
            this.Controls.Add(this.txtExportLocatie);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmHyperionActualsCsv";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.ComboBox cmbJaarPeriode;
        private System.Windows.Forms.Label lblVerplichtVeld;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblHomeDirLanlerixVerplicht;
        private System.Windows.Forms.Button btnExportLocatieSelecteren;
        private System.Windows.Forms.Label lblExportLocatie;
        private System.Windows.Forms.TextBox txtExportLocatie;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.CheckBox chkAlleAdministraties;
        private System.Windows.Forms.Label lblAdministraties;
    }
}
