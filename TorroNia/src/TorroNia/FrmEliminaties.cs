/*
 * A borderless Windows Forms panel in which the user picks a consolidation from the user's list
 * and then one period from the periods read for that consolidation. Choosing a consolidation in
 * the combo box sets the Consolidatie property, which reloads the period combo box through
 * ConsolidatiebestandPadLijst. Setting the property from code also moves the combo box to the
 * matching name. getPeriodes turns the chosen period into its path followed by the string that
 * SleutelVoorgaandePeriode returns for it.
 */
namespace TorroNia
{
    using ValbeVel;
    using MelveVik;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    public class FrmEliminaties : Form
    {
        /// <summary>
        /// Rebuilt for each consolidation by ToonBeschikbarePeriodes, and read by getPeriodes to
        /// map the selected period key to its path.
        /// </summary>
        private ConsolidatiebestandPadLijst consolidatiebestandPadLijst;
        private Consolidatie _Consolidatie;
        private IContainer components;
        private Label lblPeriode1;
        private Label lblPeriode1Verplicht;
        private ComboBox cmbPeriode1;
        private Label lblVerplichtVeld;
        internal Noogen.Validation.ValidationProvider validationProvider;
        private Label lblConsolidatie;
        private ComboBox cmbConsolidaties;
        private Label lblConsolidatieVerplicht;

        public string NaamFormulier => GetType().Name;

        public Consolidatie Consolidatie
        {
            get => _Consolidatie;
            set
            {
                _Consolidatie = value;
                // Periods are reloaded before the combo box is synced. If the sync changes the
                // index, SelectedIndexChanged runs this setter again with the combo box's own
                // item.
                ToonBeschikbarePeriodes();

                if (_Consolidatie == null)
                {
                    cmbConsolidaties.SelectedIndex = -1;
                    return;
                }

                // FindStringExact returns -1 when the name is not in the list, which leaves the
                // combo box empty while _Consolidatie stays set.
                cmbConsolidaties.SelectedIndex = cmbConsolidaties.FindStringExact(_Consolidatie.ConsolidatieNaam);
            }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                { lblConsolidatie, cmbConsolidaties },
                { lblPeriode1, cmbPeriode1 },
            };
        }

        private void ToonBeschikbarePeriodes()
        {
            // Clearing first means a null consolidation or a failed read leaves no periods from
            // the previous consolidation.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            if (Consolidatie == null)
                return;
            consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);

            if (!consolidatiebestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenConsolidatiebestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // The keys are the period names shown to the user, and the values are the paths that
            // getPeriodes returns.
            var arrBeschikbarePeriodes = consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();

            cmbPeriode1.Items.AddRange(arrBeschikbarePeriodes);
        }

        #region Kiezen Periodes

        public List<string> getPeriodes()
        {
            List<string> gekozenPeriodes = new List<string>();

            // With no period chosen the list is empty; otherwise it always holds exactly two
            // entries.
            if (!string.IsNullOrEmpty(cmbPeriode1.Text))
            {
                var pad = consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                gekozenPeriodes.Add(pad);
                string voorgaandePeriode =
                    LanlerixBestandPadLijst.SleutelVoorgaandePeriode(cmbPeriode1.Text, Consolidatie.AantalPeriodes);


                gekozenPeriodes.Add(voorgaandePeriode);
            }
            return gekozenPeriodes;
        }

        #endregion Kiezen Periodes

        public FrmEliminaties()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            VullenFormulier();
        }

        public void VullenFormulier()
        {
            // The handler is detached while DataSource is bound. It is reattached before the -1
            // reset, so that reset passes a null consolidation through the setter.
            cmbConsolidaties.SelectedIndexChanged -= cmbConsolidaties_SelectedIndexChanged;

            cmbConsolidaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbConsolidaties.DisplayMember = "ConsolidatieNaam";

            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;

            cmbConsolidaties.SelectedIndex = -1;
        }

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The 'as' cast yields null when nothing is selected, which clears the periods.
            this.Consolidatie = cmbConsolidaties.SelectedItem as Consolidatie;
        }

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEliminaties));
            Noogen.Validation.ValidationRule validationRule2 = new Noogen.Validation.ValidationRule();
            Noogen.Validation.ValidationRule validationRule4 = new Noogen.Validation.ValidationRule();
            validationProvider = new Noogen.Validation.ValidationProvider(components);
            cmbPeriode1 = new System.Windows.Forms.ComboBox();
            cmbConsolidaties = new System.Windows.Forms.ComboBox();
            lblPeriode1 = new System.Windows.Forms.Label();
            lblPeriode1Verplicht = new System.Windows.Forms.Label();
            lblVerplichtVeld = new System.Windows.Forms.Label();
            lblConsolidatie = new System.Windows.Forms.Label();
            lblConsolidatieVerplicht = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // validationProvider
            // 
            validationProvider.Icon = (System.Drawing.Icon)resources.GetObject("validationProvider.Icon");
            // 
            // cmbPeriode1
            // 
            cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbPeriode1.FormattingEnabled = true;
            cmbPeriode1.Location = new System.Drawing.Point(224, 34);
            cmbPeriode1.Name = "cmbPeriode1";
            cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            cmbPeriode1.TabIndex = 105;
            validationRule2.IsRequired = true;
            validationProvider.SetValidationRule(cmbPeriode1, validationRule2);
            // 
            // cmbConsolidaties
            // 
            cmbConsolidaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbConsolidaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            cmbConsolidaties.FormattingEnabled = true;
            cmbConsolidaties.Location = new System.Drawing.Point(224, 6);
            cmbConsolidaties.MaxDropDownItems = 25;
            cmbConsolidaties.MaxLength = 100;
            cmbConsolidaties.Name = "cmbConsolidaties";
            cmbConsolidaties.Size = new System.Drawing.Size(437, 22);
            cmbConsolidaties.TabIndex = 111;
            validationRule4.IsRequired = true;
            validationProvider.SetValidationRule(cmbConsolidaties, validationRule4);
            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;
            // 
            // lblPeriode1
            // 
            lblPeriode1.AutoSize = true;
            lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriode1.Location = new System.Drawing.Point(16, 37);
            lblPeriode1.Name = "lblPeriode1";
            lblPeriode1.Size = new System.Drawing.Size(63, 14);
            lblPeriode1.TabIndex = 109;
            lblPeriode1.Text = "Periode1";
            // 
            // lblPeriode1Verplicht
            // 
            lblPeriode1Verplicht.AutoSize = true;
            lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 34);
            lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            lblPeriode1Verplicht.TabIndex = 107;
            lblPeriode1Verplicht.Text = "*";
            // 
            // lblVerplichtVeld
            // 
            lblVerplichtVeld.AutoSize = true;
            lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            lblVerplichtVeld.Location = new System.Drawing.Point(16, 81);
            lblVerplichtVeld.Name = "lblVerplichtVeld";
            lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            lblVerplichtVeld.TabIndex = 99;
            lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblConsolidatie
            // 
            lblConsolidatie.AutoSize = true;
            lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            lblConsolidatie.Location = new System.Drawing.Point(16, 9);
            lblConsolidatie.Name = "lblConsolidatie";
            lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            lblConsolidatie.TabIndex = 110;
            lblConsolidatie.Text = "Consolidatie";
            // 
            // lblConsolidatieVerplicht
            // 
            lblConsolidatieVerplicht.AutoSize = true;
            lblConsolidatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblConsolidatieVerplicht.ForeColor = System.Drawing.Color.Black;
            lblConsolidatieVerplicht.Location = new System.Drawing.Point(662, 6);
            lblConsolidatieVerplicht.Name = "lblConsolidatieVerplicht";
            lblConsolidatieVerplicht.Size = new System.Drawing.Size(15, 14);
            lblConsolidatieVerplicht.TabIndex = 112;
            lblConsolidatieVerplicht.Text = "*";
            // 
            // FrmEliminaties
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.ControlLight;
            ClientSize = new System.Drawing.Size(719, 116);
            Controls.Add(lblConsolidatie);
            Controls.Add(cmbConsolidaties);
            Controls.Add(lblConsolidatieVerplicht);
            Controls.Add(cmbPeriode1);
            Controls.Add(lblPeriode1);
            Controls.Add(lblVerplichtVeld);
            Controls.Add(lblPeriode1Verplicht);
            Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FrmEliminaties";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "frmOpenenRapportage";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
