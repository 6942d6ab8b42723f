/*
 * Collects the choices for a fiscal CSV export; it does not write any file itself, the caller
 * reads the chosen items through the public properties. The radio buttons switch between a single
 * customer relation and a consolidation: only the matching combo box is shown and carries a
 * required-field rule. Each selection change rebuilds the year list through
 * ToonBeschikbarePeriodes. The export path comes from a save dialog limited to .csv files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Excel = DocumentFormat.OpenXml.Spreadsheet;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using Word = DocumentFormat.OpenXml.Wordprocessing;

namespace TorroNia
{
    public partial class FrmAfasFiscaalCsvExport : Form
    {

        private BronbestandPadLijst bronbestandPadLijst;     
        private Klantrelatie _Klantrelatie;
        private Consolidatie _Consolidatie;

        /// <summary>
        /// Rule objects taken from the designer setup, kept so they can be re-attached after
        /// SetValidationRule(..., null) removes them when the mode switches.
        /// </summary>
        private ValidationRule valklantrelatie;
        private ValidationRule valconsolidatie;


        /// <summary>
        /// The runtime type name, used as the lookup key for translated error messages.
        /// </summary>
        public string NaamFormulier { get { return (GetType().Name).ToString(); } }

        public bool Enkelvoudig { get { return rdbEnkelvoudig.Checked; } }

        public Klantrelatie Klantrelatie
        {
            get
            {
                return _Klantrelatie;
            }
            set
            {
                // The field is set before the year list is rebuilt, because
                // ToonBeschikbarePeriodes reads this property.
                _Klantrelatie = value;
                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                {
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
              }
            }
public Consolidatie Consolidatie
        {
            get { return _Consolidatie; }

            set
            {
                _Consolidatie = value;
                ToonBeschikbarePeriodes();

            }
        }

        /// <summary>
        /// Throws NullReferenceException when no year is selected, so the required rule on
        /// cmbPeriode1 should be checked before this is read.
        /// </summary>
        public string GekozenJaar { get { return cmbPeriode1.SelectedItem.ToString(); } }
        
        public string FileToSave { get { return txtExportLocatie.Text; } }

        public ValidationProvider ValidationProvider { get { return validationProvider; } }

        /// <summary>
        /// Label-to-control pairs passed to PCSchermLayout.ZetTeksten when the form's texts are
        /// translated.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var labels = new Dictionary<Label, Control>
            {
                { lblKlantrelatie, cmbKlantrelaties },
                { lblConsolidatie, cmbConsolidaties },
                { lblPeriode1, cmbPeriode1 },
                { lblExportLocatie, txtExportLocatie },
            };

            return labels;
        }
    
        private void ToonBeschikbarePeriodes()
        {
            // leegmaken van bestaande periodes
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;

            // With no selection for the active mode, the year list stays empty.
            if (Klantrelatie == null && rdbEnkelvoudig.Checked == true)
                return;
            if (Consolidatie == null && rdbGeconsolideerd.Checked == true)
                return;

            List<string> beschikbareJaren;

            if (Klantrelatie != null && rdbEnkelvoudig.Checked == true)
            {
                var bronbestandpadlijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
                var budgetbestandpadlijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);

                // If the source files cannot be read, an error is shown and the list stays empty.
                if (!bronbestandpadlijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //groteperiodes voorhanden in bronbestanden en budgetbestanden -> vullen dropdown
                beschikbareJaren = bronbestandpadlijst.JarenMetBeschikbareBronbestanden.ToList();
                // Union removes duplicates, and the years are then sorted in descending string
                // order. For example, source {"2021","2022"} and budget {"2022","2023"} give
                // "2023", "2022", "2021".
                beschikbareJaren = beschikbareJaren.Union(budgetbestandpadlijst.JarenMetBeschikbareBronbestanden).OrderByDescending(p => p).ToList();
            }
            else if (Consolidatie != null && rdbGeconsolideerd.Checked == true)
            {
                var consolidatiepadlist = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);

                consolidatiepadlist.Inlezen(ConsolidatieBestand.BestandType.ACTUALS);

                // Consolidated years are added in the order the list returns them, without
                // sorting.
                beschikbareJaren = consolidatiepadlist.JarenMetBeschikbareBronbestanden.ToList();
            }
            else
            {
                return;
            }

            cmbPeriode1.Items.AddRange(beschikbareJaren.ToArray());
        }

        public FrmAfasFiscaalCsvExport()
        {
            InitializeComponent();

            // Enable double buffering
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // Set this up so that the form will render its background correctly
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // zet alle teksten op het scherm volgens de vertaling van de gekozen taal
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            valklantrelatie = validationProvider.GetValidationRule(cmbKlantrelaties);
            valconsolidatie = validationProvider.GetValidationRule(cmbConsolidaties);

            // The handler is detached while DataSource is bound, so events raised during binding
            // do not set Klantrelatie. It is attached again before SelectedIndex = -1, so that
            // change runs the handler and leaves Klantrelatie null.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.SelectedIndex = -1;

            cmbConsolidaties.SelectedIndexChanged -= cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbConsolidaties.DisplayMember = "ConsolidatieNaam";
            cmbConsolidaties.SelectedIndexChanged += cmbConsolidaties_SelectedIndexChanged;
            cmbConsolidaties.SelectedIndex = -1;


            // Raises rdbEnkelvoudig_CheckedChanged, which sets the single-relation layout and
            // removes the consolidation rule.
            rdbEnkelvoudig.Checked = true;
        }

        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
        {
            var savefileDialog = new SaveFileDialog();
            savefileDialog.Filter = "csv|*.csv";
            if (savefileDialog.ShowDialog() == DialogResult.OK)
            {
                txtExportLocatie.Text = savefileDialog.FileName;
            }
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The "as" cast gives null when nothing is selected, which empties the year list.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            ToonBeschikbarePeriodes();
        }

        private void cmbConsolidaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            Consolidatie = cmbConsolidaties.SelectedItem as Consolidatie;
            ToonBeschikbarePeriodes();
        }

        /// <summary>
        /// Subscribed to CheckedChanged, so it runs both when this button is checked and when it is
        /// unchecked. It does not test Checked.
        /// </summary>
        private void rdbEnkelvoudig_CheckedChanged(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = true;
            cmbKlantrelaties.Visible = true;
            lblConsolidatie.Visible = false;
            cmbConsolidaties.Visible = false;

            // Only the visible combo keeps a required rule, so the hidden one does not block
            // validation.
            validationProvider.SetValidationRule(cmbKlantrelaties, valklantrelatie);
            validationProvider.SetValidationRule(cmbConsolidaties, null);
            ToonBeschikbarePeriodes();
        }

        /// <summary>
        /// Subscribed to Click rather than CheckedChanged. It reverses the visibility and
        /// validation rules that rdbEnkelvoudig_CheckedChanged sets.
        /// </summary>
        private void rdbGeconsolideerd_Click(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = false;
            cmbKlantrelaties.Visible = false;
            lblConsolidatie.Visible = true;
            cmbConsolidaties.Visible = true;

            validationProvider.SetValidationRule(cmbKlantrelaties, null);
            validationProvider.SetValidationRule(cmbConsolidaties, valconsolidatie);
            ToonBeschikbarePeriodes();
        }
    }
}
