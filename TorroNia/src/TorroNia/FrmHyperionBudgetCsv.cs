/*
 * Collects the settings for a budget CSV export: a customer relation, a budget scenario, a period
 * range, a target file and an "all administrations" flag. Choices cascade: picking a relation
 * reloads the scenarios and selects the default one, and selecting a scenario reads that
 * relation's budget files to fill both period lists with the available periods. The public getters
 * expose the current choices, and the required-field rules on the ValidationProvider cover the
 * relation, scenario, both periods and the export path.
 */
using Noogen.Validation;
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelveVik;

namespace TorroNia
{
    /// <summary>
    /// Rapportage hyperion budget export
    /// </summary>
    public partial class FrmHyperionBudgetCsv : Form
    {
        #region "Private variabelen"
        private BudgetbestandPadLijst budgetbestandPadLijst;
        private Klantrelatie _Klantrelatie;
        #endregion

        #region "Publieke properties"
        /// <summary>
        /// Naam van dit formulier
        /// </summary>
        public string NaamFormulier
        {
            get
            {
                return GetType().Name;
            }
        }

        /// <summary>
        /// De klantrelatie waarvoor het budget geëxporteerd moet worden
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get
            {
                return _Klantrelatie;
            }
            set
            {
                // The scenario list is rebuilt before the relation combo is synchronised. The
                // inequality check stops a relation that is already selected from being selected
                // again through FindStringExact.
                _Klantrelatie = value;
                VullenComboboxScenario();

                if (_Klantrelatie == null)
                    cmbKlantrelaties.SelectedIndex = -1;
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        public bool AlleAdministraties
        {
            get
            {
                return chkAlleAdministraties.Checked;
            }
        }

        public ScenarioItem GekozenScenario
        {
            get
            {
                return cmbBudgetScenario.SelectedItem as ScenarioItem;
            }
        }

        public string GekozenPeriode1
        {
            get
            {
                // Throws when nothing is selected, because SelectedItem is then null; the required
                // rule on cmbPeriode1 is what guards against this.
                return cmbPeriode1.SelectedItem.ToString();
            }
        }

        public string GekozenPeriode2
        {
            get
            {
                return cmbPeriode2.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Pad waarin het best het CSV-bestand opgeslagen moet worden
        /// </summary>
        public string FileToSave
        {
            get
            {
                return txtExportLocatie.Text;
            }
        }

        /// <summary>
        /// De validationprovider voor dit formulier
        /// </summary>
        public ValidationProvider ValidationProvider
        {
            get
            {
                return validationProvider;
            }
        }
        #endregion

        #region "Private methoden"
        /// <summary>
        /// Alle labels koppelen aan hun control voor wanneer de tekst te lang wordt
        /// </summary>
        /// <returns></returns>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                {lblKlantrelatie, cmbKlantrelaties},
                {lblBudgetScenario, cmbBudgetScenario},
                {lblPeriode1, cmbPeriode1},
                {lblPeriode2, cmbPeriode2},
                {lblExportLocatie, txtExportLocatie},
            };
        }

        private void VullenComboboxScenario()
        {
            // Any earlier scenarios are cleared first, so a relation without scenarios leaves the
            // combo empty and the period lists are not refilled.
            cmbBudgetScenario.Items.Clear();

            if (Klantrelatie != null)
            {
                List<ScenarioItem> gekozenScenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);

                if (gekozenScenarios.Count == 0)
                    return;

                cmbBudgetScenario.ValueMember = "Code";
                cmbBudgetScenario.DisplayMember = "Omschrijving";
                cmbBudgetScenario.Items.AddRange(gekozenScenarios.ToArray());
                // The first scenario marked Standaard is selected. Through
                // cmbBudgetScenario_SelectedIndexChanged this loads the periods. If no scenario is
                // marked, the selection is null and the periods stay unloaded until the user picks
                // one.
                ScenarioItem defaultScenario = gekozenScenarios.Where(x => x.Standaard).FirstOrDefault();
                cmbBudgetScenario.SelectedItem = defaultScenario;
            }
        }

        /// <summary>
        /// Inlezen van periodes uit database
        /// </summary>
        private void VullenComboboxPeriodes()
        {
            // Both period lists are emptied before any early return, so they never show periods
            // from a previous relation or scenario.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

            if (Klantrelatie == null)
                return;

            ScenarioItem gekozenScenario = cmbBudgetScenario.SelectedItem as ScenarioItem;
            if (gekozenScenario == null)
                return;

            // The list is built from Handelsnaam, not from Handelsnaam_Rapportage, which the combo
            // displays.
            budgetbestandPadLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);

            if (!budgetbestandPadLijst.Inlezen(gekozenScenario))
            {
                // When reading fails, both period lists stay empty, so the required rules block
                // the export.
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both lists get the same period keys in the same order; nothing here checks that the
            // start period comes before the end period.
            cmbPeriode1.Items.AddRange(budgetbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
            cmbPeriode2.Items.AddRange(budgetbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
        }
        #endregion

        #region "Construors"
        /// <summary>
        /// Constructor
        /// </summary>
        public FrmHyperionBudgetCsv()
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Labels are passed with their controls so ZetTeksten can handle label texts that are
            // too long.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // The handler is detached while the data source is bound, so binding does not load
            // scenarios and periods for whichever relation the binding selects first.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            // Clears the selection after binding, so the form opens without a chosen relation.
            cmbKlantrelaties.SelectedIndex = -1;
        }
        #endregion
        
        #region "Eventhandlers"
        /// <summary>
        /// Locatie opslaan van het CSV-bestand
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
        {
            SaveFileDialog openFileDialog = new SaveFileDialog();
            openFileDialog.Filter = "csv|*.csv";

            // txtExportLocatie is read-only, so this dialog is the only way the path gets filled;
            // cancelling keeps the previous path.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtExportLocatie.Text = openFileDialog.FileName;
            }
        }
        #endregion

        /// <summary>
        /// De geselecteerde klantrelatie gewijzigd
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The property setter already reloads the scenarios, and the next line reloads them
            // once more.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            VullenComboboxScenario();
        }

        private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            VullenComboboxPeriodes();
        }

        private void chkAlleAdministraties_Click(object sender, EventArgs e)
        {
            // The Checked state has already toggled when Click runs. When checked, every relation
            // with an Administratienummer qualifies; when unchecked, only relations sharing the
            // current Handelsnaam do. Example: relations A without a number and B with one,
            // checked, selects B.
            List<Klantrelatie> klantrelaties = DataUtilities
                .KlantrelatiesGebruikerZonderKostenplaatsen
                .Where(x => ((AlleAdministraties == true || x.Handelsnaam == Klantrelatie.Handelsnaam) &&
                            !string.IsNullOrEmpty(x.Administratienummer)))
                .ToList();

            if (klantrelaties.Count == 0)
            {
                // With no match, the box is unchecked again and the relation combo's enabled state
                // is left as it was.
                chkAlleAdministraties.Checked = false;
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "GeenAdministratiesGevonden", "Geen administraties gevonden met administratienummer"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            cmbKlantrelaties.SelectedItem = klantrelaties.First();
            // Toggling rather than assigning relies on each successful click alternating: checking
            // disables the relation combo and unchecking enables it again.
            cmbKlantrelaties.Enabled = !cmbKlantrelaties.Enabled;
        }
    }
}
