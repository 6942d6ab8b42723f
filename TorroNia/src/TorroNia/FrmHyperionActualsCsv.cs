/*
 * Collects the options for the Hyperion actuals CSV export: a client relation, optionally every
 * relation that has an administration number, a period and a target file. The export class reads
 * the choices back through the public read-only properties. Choosing a relation, either in the
 * combo or by setting Klantrelatie from outside, rebuilds the period list from that relation's
 * source-file paths. The combos and the path box are required fields for the validation provider.
 */
using Noogen.Validation;
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelveVik;
using ZenriMex;
using static BelvaRix.ConfigMgr;

namespace TorroNia
{
    public partial class FrmHyperionActualsCsv : Form
    {

        #region Eigenschappen

        private BronbestandPadLijst bronbestandPadLijst;

        public string NaamFormulier { get { return GetType().Name; } }

        private Klantrelatie _Klantrelatie;
        /// <summary>
        /// Setting the relation refills the periods and selects the matching entry. That selection
        /// raises SelectedIndexChanged, which sets this property again. The recursion stops because
        /// the selected item is then this relation, so the index is left as it is.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;

                VullenComboboxen();

                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                    return;
                }

                if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        public bool AlleAdministraties { get { return chkAlleAdministraties.Checked; } }

        /// <summary>
        /// SelectedItem is null until a period is chosen, so callers must make sure one is selected
        /// first. The validation rule on cmbPeriode1 requires this.
        /// </summary>
        public string GekozenPeriode { get { return cmbPeriode1.SelectedItem.ToString(); } }

        public string FileToSave { get { return txtExportLocatie.Text; } }

        public ValidationProvider ValidationProvider { get { return validationProvider; } }
        #endregion


        #region Methodes

        /// <summary>
        /// Pairs each caption label with its input control for PCSchermLayout.ZetTeksten. Each
        /// label may appear only once, because Dictionary.Add throws on a duplicate key.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> items = new Dictionary<Label, Control>();
            items.Add(lblKlantrelatie, cmbKlantrelaties);
            items.Add(lblPeriode1, cmbPeriode1);
            items.Add(lblExportLocatie, txtExportLocatie);
            return items;
        }

        /// <summary>
        /// Dit methode roept de methodes aan ivm het juist vullen van de comboboxen
        /// </summary>
        private void VullenComboboxen()
        {
            // The list is cleared before the null check, so a cleared relation or a failed read
            // leaves no stale periods behind.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = String.Empty;

            if (Klantrelatie == null) return;

            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            cmbPeriode1.Items.Clear();
            // The periods shown are the keys of the available-period dictionary. The export later
            // looks up the chosen text as a key in the same kind of list.
            cmbPeriode1.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());


        }

        #endregion

        #region Events

        public FrmHyperionActualsCsv()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); // Exclude WM_Erase
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            //cmbKlantrelaties
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            // This runs after the handler is reattached, so the handler sees a null item and the
            // form starts with no relation and an empty period list.
            cmbKlantrelaties.SelectedIndex = -1;
        }

        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
        {
            // The path box is read-only, so this dialog is the only way to fill it. Cancelling
            // keeps the previous path.
            System.Windows.Forms.SaveFileDialog dialog = new System.Windows.Forms.SaveFileDialog();
            dialog.Filter = "csv|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtExportLocatie.Text = dialog.FileName;
            }
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast yields null when nothing is selected, which clears the relation and
            // the period list.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            VullenComboboxen();
        }

        private void chkAlleAdministraties_Click(object sender, EventArgs e)
        {

            // Click fires after Checked has toggled, so AlleAdministraties already holds the new
            // state. When unchecked, only relations with the current trade name qualify, and each
            // must have an administration number.
            List<Klantrelatie> klantrelaties = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen.Where(x => (AlleAdministraties || x.Handelsnaam == Klantrelatie.Handelsnaam) && !string.IsNullOrEmpty(x.Administratienummer)).ToList();

            //Geen klantrelatie gevonden met administratienummer
            if (klantrelaties.Count == 0)
            {
                chkAlleAdministraties.Checked = false;
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "GeenAdministratiesGevonden", "Geen administraties gevonden met administratienummer"), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // The first match is selected, and the relation combo's Enabled state is flipped.
                // It therefore alternates on each click that finds at least one relation.
                cmbKlantrelaties.SelectedItem = klantrelaties.First();
                cmbKlantrelaties.Enabled = !cmbKlantrelaties.Enabled;
            }
        }

        #endregion
    }
}
