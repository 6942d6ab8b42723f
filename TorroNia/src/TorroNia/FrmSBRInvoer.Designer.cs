using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TorroNia
{
    public class FrmSBRInvoer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal Noogen.Validation.ValidationProvider validationProvider;

        /// <summary>
        /// The naam formulier.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }


        /// <summary>
        /// Koppellabels aan controls
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> labelsEnControls = new Dictionary<Label, Control>();
            return labelsEnControls;
        }

        /// <summary>
        /// Initialiseerscherm
        /// </summary>
        protected void InitialiseerScherm()
        {
            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, this.KoppelLabelsAanControls());
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bform"></param>
        /// <param name="element"></param>
        public FrmSBRInvoer(Form bform, Element element)
        {
            this.BForm = bform;
            this.Element = element;
            this.InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ZetTeksten(this, validationProvider, this.KoppelLabelsAanControls());

            Dictionary<Label, PictureBox> dict = new Dictionary<Label, PictureBox>();
            dict.Add(this.lblOpslaan, this.pctbOpslaan);

            // Initialisatie hiervan koppelt tegelijk de label aan de picturebox. PictureBox gebruikt label.tag als naam welk plaatje er wordt getoond.
            MelveVik.PCSchermLayout.SchermInitialisatie(this, dict, false);
            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbOpslaan, MelveVik.Plaatjes.opslaan.ToString());

            this.InitialiseerScherm();
            this.CenterToScreen();
            this.panel = TorroNia.SBR_Routines.Genereren_Invoer_Panel(this.Element, this.pnlInvoer, this.validationProvider);
            this.Controls.Add(this.panel);
        }

        /// <summary>
        /// Click event van pctbOpslaan.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pctbOpslaan_Click(object sender, EventArgs e)
        {
            ValbeVel.Taalmodule.GetInstance().Foutmelding("SBR", "Verplicht");
            Taxonomie taxonomie = TorroNia.SBR_Routines.Taxonomie;
            if (MelveVik.PCSchermLayout.ValideerControls(this.validationProvider))
            {
                TorroNia.SBR_Routines.Bijwerken_Gegevens(this.panel);
                DialogResult = DialogResult.OK;
                if(taxonomie.Klantrelatie != null || taxonomie.Consolidatie != null)
                {
                    if(!string.IsNullOrEmpty(taxonomie.Rapportagejaar) && taxonomie.Berichtgegevens != null)
                    {
                        TorroNia.SBR_Routines.Opslaan_Settings(taxonomie.Enkelvoudig, taxonomie.Klantrelatie, taxonomie.Consolidatie, taxonomie.Settings);
                        TorroNia.SBR_Routines.Opslaan_Berichtgegevens(
                            taxonomie.Enkelvoudig, taxonomie.Klantrelatie, taxonomie.Consolidatie, taxonomie.Datamap, taxonomie.Rapportagejaar, taxonomie.Berichtgegevens);
                        TorroNia.SBR_Routines.Opslaan_Gegevens(taxonomie.Enkelvoudig, taxonomie.Klantrelatie, taxonomie.Consolidatie, taxonomie.Rapportagejaar, SBRType.Databridge, SBRType.Mapping);
                    }
                }
                this.Close();
            }
        }

        private void FrmSBRInvoer_Shown(object sender, EventArgs e)
        {
            foreach(var item in this.panel.Controls)
            {
                if(((Control)item).Name.StartsWith("dtp"))
                {
                    string nameCheckbox = "chk" + ((Control)item).Name.Substring(3).Replace("@instant@", "@instant_inv@");
                    if(this.panel.Controls.ContainsKey(nameCheckbox))
                    {
                        ((Control)item).Visible = (this.panel.Controls[nameCheckbox] as CheckBox).Checked;
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSBRInvoer));
            this.validationProvider = new global::Noogen.Validation.ValidationProvider(this.components);
            this.pnlInvoer = new System.Windows.Forms.Panel();
            this.lblGroep = new System.Windows.Forms.Label();
            this.chkBasis = new System.Windows.Forms.CheckBox();
            this.dtpBasis = new System.Windows.Forms.DateTimePicker();
            this.cmbBasis = new System.Windows.Forms.ComboBox();
            this.txtBasis2 = new System.Windows.Forms.TextBox();
            this.txtBasis1 = new System.Windows.Forms.TextBox();
            this.lblBasis = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOpslaan = new System.Windows.Forms.Label();
            this.pctbOpslaan = new System.Windows.Forms.PictureBox();
            this.pnlInvoer.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).BeginInit();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // pnlInvoer
            // 
            this.pnlInvoer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlInvoer.AutoScroll = true;
            this.pnlInvoer.BackColor = System.Drawing.Color.White;
            this.pnlInvoer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlInvoer.Controls.Add(this.lblGroep);
            this.pnlInvoer.Controls.Add(this.chkBasis);
            this.pnlInvoer.Controls.Add(this.dtpBasis);
            this.pnlInvoer.Controls.Add(this.cmbBasis);
            this.pnlInvoer.Controls.Add(this.txtBasis2);
            this.pnlInvoer.Controls.Add(this.txtBasis1);
            this.pnlInvoer.Controls.Add(this.lblBasis);
            this.pnlInvoer.Location = new System.Drawing.Point(12, 12);
            this.pnlInvoer.Name = "pnlInvoer";
            this.pnlInvoer.Size = new System.Drawing.Size(773, 417);
            this.pnlInvoer.TabIndex = 119;
            this.pnlInvoer.Visible = false;
            // 
            // lblGroep
            // 
            this.lblGroep.AutoSize = true;
            this.lblGroep.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroep.Location = new System.Drawing.Point(16, 44);
            this.lblGroep.Name = "lblGroep";
            this.lblGroep.Size = new System.Drawing.Size(60, 18);
            this.lblGroep.TabIndex = 13;
            this.lblGroep.Text = "label2";
            // 
            // chkBasis
            // 
            this.chkBasis.AutoSize = true;
            this.chkBasis.Location = new System.Drawing.Point(301, 132);
            this.chkBasis.Name = "chkBasis";
            this.chkBasis.Size = new System.Drawing.Size(15, 14);
            this.chkBasis.TabIndex = 12;
            this.chkBasis.UseVisualStyleBackColor = true;
            // 
            // dtpBasis
            // 
            this.dtpBasis.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBasis.Location = new System.Drawing.Point(301, 104);
            this.dtpBasis.Name = "dtpBasis";
            this.dtpBasis.Size = new System.Drawing.Size(101, 22);
            this.dtpBasis.TabIndex = 11;
            // 
            // cmbBasis
            // 
            this.cmbBasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBasis.FormattingEnabled = true;
            this.cmbBasis.Location = new System.Drawing.Point(301, 76);
            this.cmbBasis.Name = "cmbBasis";
            this.cmbBasis.Size = new System.Drawing.Size(453, 22);
            this.cmbBasis.TabIndex = 10;
            // 
            // txtBasis2
            // 
            this.txtBasis2.Location = new System.Drawing.Point(301, 48);
            this.txtBasis2.Name = "txtBasis2";
            this.txtBasis2.Size = new System.Drawing.Size(121, 22);
            this.txtBasis2.TabIndex = 9;
            // 
            // txtBasis1
            // 
            this.txtBasis1.Location = new System.Drawing.Point(301, 17);
            this.txtBasis1.Multiline = true;
            this.txtBasis1.Name = "txtBasis1";
            this.txtBasis1.Size = new System.Drawing.Size(453, 22);
            this.txtBasis1.TabIndex = 8;
            // 
            // lblBasis
            // 
            this.lblBasis.AutoSize = true;
            this.lblBasis.Location = new System.Drawing.Point(16, 20);
            this.lblBasis.Name = "lblBasis";
            this.lblBasis.Size = new System.Drawing.Size(54, 14);
            this.lblBasis.TabIndex = 7;
            this.lblBasis.Text = "lblBasis";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblOpslaan);
            this.panel1.Controls.Add(this.pctbOpslaan);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 434);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(797, 53);
            this.panel1.TabIndex = 120;
            // 
            // lblOpslaan
            // 
            this.lblOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOpslaan.AutoSize = true;
            this.lblOpslaan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpslaan.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOpslaan.Location = new System.Drawing.Point(682, 20);
            this.lblOpslaan.Name = "lblOpslaan";
            this.lblOpslaan.Size = new System.Drawing.Size(61, 14);
            this.lblOpslaan.TabIndex = 66;
            this.lblOpslaan.Text = "Opslaan";
            // 
            // pctbOpslaan
            // 
            this.pctbOpslaan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pctbOpslaan.Location = new System.Drawing.Point(638, 12);
            this.pctbOpslaan.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pctbOpslaan.Name = "pctbOpslaan";
            this.pctbOpslaan.Size = new System.Drawing.Size(147, 30);
            this.pctbOpslaan.TabIndex = 65;
            this.pctbOpslaan.TabStop = false;
            this.pctbOpslaan.Click += new System.EventHandler(this.pctbOpslaan_Click);
            // 
            // FrmSBRInvoer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(797, 487);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlInvoer);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmSBRInvoer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.FrmSBRInvoer_Shown);
            this.pnlInvoer.ResumeLayout(false);
            this.pnlInvoer.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbOpslaan)).EndInit();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.Form BForm;
        private Element Element;
        private System.Windows.Forms.Panel pnlInvoer;
        private System.Windows.Forms.Panel panel;

        private System.Windows.Forms.Label lblGroep;
        private System.Windows.Forms.CheckBox chkBasis;
        private System.Windows.Forms.DateTimePicker dtpBasis;
        private System.Windows.Forms.ComboBox cmbBasis;
        private System.Windows.Forms.TextBox txtBasis2;
        private System.Windows.Forms.TextBox txtBasis1;
        private System.Windows.Forms.Label lblBasis;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblOpslaan;
        private System.Windows.Forms.PictureBox pctbOpslaan;
    }
}
