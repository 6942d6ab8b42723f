namespace TorroNia
{
    partial class FrmBrugstaat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrugstaat));
            Noogen.Validation.ValidationRule validationRule1 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblInclusiefJournaalposten = new System.Windows.Forms.Label();
            this.chkInclusiefJournaalposten = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 37);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 1;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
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
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule2);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 40);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(63, 14);
            this.lblPeriode1.TabIndex = 109;
            this.lblPeriode1.Text = "Periode1";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 37);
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
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 98);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 9);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 110;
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
            this.lblKlantrelatieVerplicht.TabIndex = 112;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblInclusiefJournaalposten
            // 
            this.lblInclusiefJournaalposten.AutoSize = true;
            this.lblInclusiefJournaalposten.Location = new System.Drawing.Point(16, 71);
            this.lblInclusiefJournaalposten.Name = "lblInclusiefJournaalposten";
            this.lblInclusiefJournaalposten.Size = new System.Drawing.Size(159, 14);
            this.lblInclusiefJournaalposten.TabIndex = 113;
            this.lblInclusiefJournaalposten.Text = "Inclusief journaalposten";
            // 
            // chkInclusiefJournaalposten
            // 
            this.chkInclusiefJournaalposten.AutoSize = true;
            this.chkInclusiefJournaalposten.Location = new System.Drawing.Point(224, 72);
            this.chkInclusiefJournaalposten.Name = "chkInclusiefJournaalposten";
            this.chkInclusiefJournaalposten.Size = new System.Drawing.Size(15, 14);
            this.chkInclusiefJournaalposten.TabIndex = 2;
            this.chkInclusiefJournaalposten.UseVisualStyleBackColor = true;
            // 
            // FrmBrugstaat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 120);
            this.Controls.Add(this.chkInclusiefJournaalposten);
            this.Controls.Add(this.lblInclusiefJournaalposten);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBrugstaat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPeriode1;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblVerplichtVeld;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblInclusiefJournaalposten;
        private System.Windows.Forms.CheckBox chkInclusiefJournaalposten;
    }
}
