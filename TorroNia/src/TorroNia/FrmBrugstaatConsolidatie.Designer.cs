using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public class FrmBrugstaatConsolidatie : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private ValbeVel.ConsolidatiebestandPadLijst ConsolidatiebestandPadLijst;
        private ValbeVel.Consolidatie _Consolidatie;
        private Label lblPeriode1;
        private Label lblPeriode1Verplicht;
        private ComboBox cmbPeriode1;
        private Label lblVerplichtVeld;
        private Label lblConsolidatie;
        private ComboBox cmbConsolidaties;
        private Label lblConsolidatieVerplicht;

        /// <summary>
        /// The naam formulier.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }


        /// <summary>
        /// The consolidatie.
        /// </summary>
        public ValbeVel.Consolidatie Consolidatie
        {
            get { return _Consolidatie; }
            set
            {
                _Consolidatie = value; this.ToonBeschikbarePeriodes();
                if (_Consolidatie == null)
                {
                    this.cmbConsolidaties.SelectedIndex = -1;
                }
                else
                {
                    this.cmbConsolidaties.SelectedIndex = this.cmbConsolidaties.FindStringExact(_Consolidatie.ConsolidatieNaam);
                }
            }
        }


        /// <summary>
        /// Koppellabels aan controls
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
             {
                { this.lblConsolidatie, this.cmbConsolidaties },
                { this.lblPeriode1, this.cmbPeriode1 }
            };
        }


        /// <summary>
        /// Toont de beschikbare periodes van de geselecteerde consolidatie.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            //haal periodes op uit informatiebron en toon als selecteerbare periode.

            cmbPeriode1.Items.Clear();

            if (Consolidatie == null)
                return;

            this.ConsolidatiebestandPadLijst = new ValbeVel.ConsolidatiebestandPadLijst(this.Consolidatie.ConsolidatieNaam);
            this.ConsolidatiebestandPadLijst.Inlezen(ValbeVel.ConsolidatieBestand.BestandType.ACTUALS);

            this.cmbPeriode1.Items.AddRange(this.ConsolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());

            // Geen periodes gevonden: selectie leegmaken
            if (this.cmbPeriode1.Items.Count == 0)
            {
                this.cmbPeriode1.SelectedIndex = -1;
                this.cmbPeriode1.Items.Add("");
                this.cmbPeriode1.Items.RemoveAt(0);
            }
        }


        /// <summary>
        /// De geselecteerde periode en de voorgaande periode in dit formulier.
        /// </summary>
        public List<String> getPeriodes()
        {
            List<string> perioden = new List<string>();
            // Er is een consolidatie geselecteerd, kijk nu maar of het voorgaande jaar in de geselecteerde consolidatie aanwezig is.
            if (!String.IsNullOrEmpty(cmbPeriode1.Text))
            {
                perioden.Add(this.ConsolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode1.Text]);
                string huidigeperiode = ValbeVel.LanlerixBestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode1.Text, this.Consolidatie.AantalPeriodes);
                perioden.Add(huidigeperiode);
            }
            return perioden;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public FrmBrugstaatConsolidatie()
        {
            this.InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ZetTeksten(this, this.validationProvider, this.KoppelLabelsAanControls());

            // Fill the consolidaties combobox with the available consolidaties
            this.cmbConsolidaties.SelectedIndexChanged -= new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            this.cmbConsolidaties.DataSource = ValbeVel.DataUtilities.ConsolidatiesGebruiker;
            this.cmbConsolidaties.DisplayMember = "ConsolidatieNaam";
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
            this.cmbConsolidaties.SelectedIndex = -1;
        }

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Consolidatie = cmbConsolidaties.SelectedItem as ValbeVel.Consolidatie;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrugstaatConsolidatie));
            global::Noogen.Validation.ValidationRule validationRule1 = new global::Noogen.Validation.ValidationRule();
            global::Noogen.Validation.ValidationRule validationRule2 = new global::Noogen.Validation.ValidationRule();
            this.validationProvider = new global::Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbConsolidaties = new System.Windows.Forms.ComboBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblConsolidatieVerplicht = new System.Windows.Forms.Label();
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
            this.cmbPeriode1.TabIndex = 105;
            validationRule1.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule1);
            // 
            // cmbConsolidaties
            // 
            this.cmbConsolidaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbConsolidaties.FormattingEnabled = true;
            this.cmbConsolidaties.Location = new System.Drawing.Point(224, 6);
            this.cmbConsolidaties.MaxDropDownItems = 25;
            this.cmbConsolidaties.MaxLength = 100;
            this.cmbConsolidaties.Name = "cmbConsolidaties";
            this.cmbConsolidaties.Size = new System.Drawing.Size(437, 22);
            this.cmbConsolidaties.TabIndex = 111;
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbConsolidaties, validationRule2);
            this.cmbConsolidaties.SelectedIndexChanged += new System.EventHandler(this.cmbConsolidaties_SelectedIndexChanged);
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
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 81);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 99;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 9);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 110;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblConsolidatieVerplicht
            // 
            this.lblConsolidatieVerplicht.AutoSize = true;
            this.lblConsolidatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatieVerplicht.Location = new System.Drawing.Point(662, 6);
            this.lblConsolidatieVerplicht.Name = "lblConsolidatieVerplicht";
            this.lblConsolidatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblConsolidatieVerplicht.TabIndex = 112;
            this.lblConsolidatieVerplicht.Text = "*";
            // 
            // FrmBrugstaatConsolidatie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 116);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.cmbConsolidaties);
            this.Controls.Add(this.lblConsolidatieVerplicht);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmBrugstaatConsolidatie";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmOpenenRapportage";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
