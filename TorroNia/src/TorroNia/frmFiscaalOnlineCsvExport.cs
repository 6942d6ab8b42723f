/*
 * Form where the user picks either one client relation or a consolidation, then a year and a csv
 * target path. The two radio buttons switch which combo box and label are shown. They also move
 * the required validation rule between the two combos, using rules captured once in the
 * constructor. Each change of client relation, consolidation or mode calls
 * ToonBeschikbarePeriodes, which empties the year combo and refills it from the path lists for the
 * current choice. Callers read Enkelvoudig, GekozenJaar and FileToSave once validation has passed.
 */
using Noogen.Validation;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using MelveVik;

namespace TorroNia
{
    public partial class FrmFiscaalOnlineCsvExport : Form
    {
        #region Member variables
        private ValbeVel.BronbestandPadLijst bronbestandPadLijst;

        private ValbeVel.Klantrelatie _Klantrelatie;
        private ValbeVel.Consolidatie _Consolidatie;

        /// <summary>
        /// Rules taken from the provider in the constructor, kept so the radio handlers can
        /// reattach them after setting them to null.
        /// </summary>
        private ValidationRule valklantrelatie;
        private ValidationRule valconsolidatie;
        #endregion

        #region Getters/setters
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        /// <summary>
        /// True after construction, because the constructor checks rdbEnkelvoudig.
        /// </summary>
        public bool Enkelvoudig
        {
            get { return rdbEnkelvoudig.Checked; }
        }

        public ValbeVel.Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;
                ToonBeschikbarePeriodes();
                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                    return;
                }
                // FindStringExact gives -1 when the name is not listed, which clears the
                // selection. A changed index raises cmbKlantrelaties_SelectedIndexChanged, which
                // passes the item back through this setter; that second pass finds the item
                // already selected and leaves the index as it is.
                if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        public ValbeVel.Consolidatie Consolidatie
        {
            get { return _Consolidatie; }
            // Unlike Klantrelatie, this does not move the selection of cmbConsolidaties; only the
            // year list follows the new value.
            set
            {
                _Consolidatie = value;
                ToonBeschikbarePeriodes();
            }
        }

        public String GekozenJaar
        {
            // Requires a selected year; with none, SelectedItem is null and this throws.
            get { return cmbPeriode1.SelectedItem.ToString(); }
        }

        public String FileToSave
        {
            get { return txtExportLocatie.Text; }
        }

        public ValidationProvider ValidationProvider
        {
            get { return validationProvider; }
        }
        #endregion

        #region Dependency
        /// <summary>
        /// Pairs each label with its input for PCSchermLayout.ZetTeksten in the constructor.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
               {lblKlantrelatie, cmbKlantrelaties},
               {lblConsolidatie, cmbConsolidaties},
               {lblPeriode1, cmbPeriode1},
               {lblExportLocatie, txtExportLocatie}
            };
        }
        #endregion
        #region Private methods
        private void ToonBeschikbarePeriodes()
        {
            // Clearing first means every early return below leaves the year combo empty, so a year
            // from the previous choice can't stay selectable.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            // In each mode nothing is listed until that mode's item has been chosen.
            if (Klantrelatie == null && rdbEnkelvoudig.Checked) return;
            if (Consolidatie == null && rdbGeconsolideerd.Checked) return;
            List<String> jaren;

            if (Klantrelatie != null && rdbEnkelvoudig.Checked)
            {
                var bronbestandenPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
                var budgetbestandenPadLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);// Ook budgetbestanden toevoegen maar apart.
                // Only the source list's Inlezen result is checked; on failure a message from
                // Taalmodule is shown and the list stays empty.
                if (!bronbestandenPadLijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }
                jaren = bronbestandenPadLijst.JarenMetBeschikbareBronbestanden.ToList();
                // Union drops duplicates and the list is sorted as strings, newest first: sources
                // "2021","2022" and budgets "2022","2023" give "2023","2022","2021".
                jaren = jaren.Union(budgetbestandenPadLijst.JarenMetBeschikbareBronbestanden).OrderByDescending(p => p).ToList();
            }
            else
            {
                if (Consolidatie != null && rdbGeconsolideerd.Checked)
                {
                    var consolidatiePadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
                    // Only ACTUALS files are read, and these years are listed in the order the
                    // list returns them.
                    consolidatiePadLijst.Inlezen(ConsolidatieBestand.BestandType.ACTUALS);
                    jaren = consolidatiePadLijst.JarenMetBeschikbareBronbestanden.ToList();
                }
                else return;
            }
            cmbPeriode1.Items.AddRange(jaren.ToArray());
        }
        #endregion

        #region Constructors
        public FrmFiscaalOnlineCsvExport()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Label texts and validation messages are set through the label-to-control pairs.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // These rules must be captured before the radio handlers first set a rule to null.
            valklantrelatie = validationProvider.GetValidationRule(cmbKlantrelaties);
            valconsolidatie = validationProvider.GetValidationRule(cmbConsolidaties);
            // The resulting CheckedChanged shows the client relation controls and removes the
            // consolidation rule.
            rdbEnkelvoudig.Checked = true;

            // The handler is detached while the DataSource is bound, because binding can select
            // the first item and would then set Klantrelatie and load years. Resetting the index
            // to -1 afterwards, with the handler attached, leaves both the selection and
            // Klantrelatie empty.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.SelectedIndex = -1;

            // Same binding order as for the client relations, so no consolidation is preselected.
            cmbConsolidaties.SelectedIndexChanged -= cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbConsolidaties.DisplayMember = "ConsolidatieNaam";
            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.SelectedIndex = -1;

        }
        #endregion

        #region Events
        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            // Cancelling keeps the previous path; the text box is read-only, so the path comes
            // from this dialog.
            dlg.Filter = "csv|*.csv";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtExportLocatie.Text = dlg.FileName;
            }
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, which clears the year list.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            ToonBeschikbarePeriodes();
        }

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Consolidatie = cmbConsolidaties.SelectedItem as Consolidatie;
            ToonBeschikbarePeriodes();
        }

        /// <summary>
        /// Runs on both checking and unchecking. When Geconsolideerd is clicked, this runs first as
        /// the sibling is unchecked, and rdbGeconsolideerd_Click then restores the consolidation
        /// layout and rules.
        /// </summary>
        private void rdbEnkelvoudig_CheckedChanged(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = true;
            cmbKlantrelaties.Visible = true;

            lblConsolidatie.Visible = false;
            cmbConsolidaties.Visible = false;

            validationProvider.SetValidationRule(cmbKlantrelaties, valklantrelatie);
            validationProvider.SetValidationRule(cmbConsolidaties, null);

            ToonBeschikbarePeriodes();
        }

        private void rdbGeconsolideerd_Click(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = false;
            cmbKlantrelaties.Visible = false;

            lblConsolidatie.Visible = true;
            cmbConsolidaties.Visible = true;

            // Setting the client relation rule to null stops the hidden combo from failing
            // validation.
            validationProvider.SetValidationRule(cmbKlantrelaties, null);
            validationProvider.SetValidationRule(cmbConsolidaties, valconsolidatie);

            ToonBeschikbarePeriodes();
        }

        #endregion
    }
}
