/*
 * Borderless form that lets the user pick a Klantrelatie, one of its available periods, and
 * whether journaalposten are included. Choosing an entry in the Klantrelatie dropdown goes through
 * the Klantrelatie setter, which reloads the period dropdown from a fresh BronbestandPadLijst.
 * Callers then read the selection through getPeriodes and InclusiefJournaalposten.
 */
using ValbeVel;
using MelveVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public partial class FrmBrugstaat : Form
    {
        /// <summary>
        /// Replaced on every non-null Klantrelatie change; getPeriodes looks up the chosen period
        /// text in it.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;

        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        private Klantrelatie _Klantrelatie;
        public Klantrelatie Klantrelatie
        {
            // The field is set before ToonBeschikbarePeriodes runs because that method reads this
            // property. Selecting the matching entry raises SelectedIndexChanged, which sets this
            // property again with the same object. The reference check then finds the two equal,
            // and the loop stops.
            get => _Klantrelatie; set
            {
                _Klantrelatie = value;

                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    this.cmbKlantrelaties.SelectedIndex = -1;
                    return;
                }

                if (this.cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    this.cmbKlantrelaties.SelectedIndex = this.cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        public bool InclusiefJournaalposten
        {
            get => this.chkInclusiefJournaalposten.Checked;
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
{
                { this.lblKlantrelatie, this.cmbKlantrelaties },
                { this.lblPeriode1, this.cmbPeriode1 }
};
        }

        /// <summary>
        /// Always clears the period dropdown first, so a null Klantrelatie or a failed Inlezen
        /// leaves it empty; a failure also shows a localized error keyed by the form name.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            cmbPeriode1.Items.Clear();
            this.cmbPeriode1.Text = string.Empty;

            if (this.Klantrelatie == null)
            {
                return;
            }

            bronbestandPadLijst = new BronbestandPadLijst(this.Klantrelatie.Handelsnaam);

            if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(this.NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            var beschikbarePeriodes = bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray();
            cmbPeriode1.Items.AddRange(beschikbarePeriodes);
        }

        public List<string> getPeriodes()
        {
            var periodes = new List<string>();

            // With no period chosen the list stays empty; otherwise it holds the entry for the
            // chosen key, followed by the key returned by SleutelVoorgaandePeriode.
            if (!string.IsNullOrEmpty(this.cmbPeriode1.Text))
            {
                periodes.Add(this.bronbestandPadLijst.LijstMetBeschikbarePeriodes[this.cmbPeriode1.Text]);

                var periodeVervalWaarschuwing = BronbestandPadLijst.SleutelVoorgaandePeriode(this.cmbPeriode1.Text, Klantrelatie.AantalPeriodes.Key);

                periodes.Add(periodeVervalWaarschuwing);
            }

            return periodes;
        }

        public FrmBrugstaat()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            VullenFormulier();
        }

        public void VullenFormulier()
        {
            // The handler is detached while binding because setting the data source can change the
            // selection and raise the event. The reset to -1 afterwards starts the form with no
            // Klantrelatie selected.
            this.cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            this.cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruiker;
            this.cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

            this.cmbKlantrelaties.SelectedIndex = -1;
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Klantrelatie = this.cmbKlantrelaties.SelectedItem as Klantrelatie;
        }
    }
}
