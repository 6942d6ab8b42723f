/*
 * Collects the inputs for a CSV export: a client relation, one of that client's available periods,
 * an export type and a save path. Choosing a client in the list, or assigning the Klantrelatie
 * property, reloads the period list from the client's source-file list. The setter and the
 * selection handler call each other until the combo box shows the assigned client. Callers read
 * the choices through GekozenPeriode, ExportType and FileToSave, and can check the required fields
 * through the exposed ValidationProvider.
 */
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public partial class FrmUnit4FiscaalExport : Form
    {
        public string NaamFormulier
        {
            // The runtime type name is the form key passed to Taalmodule for every translated text
            // and error message on this form.
            get { return GetType().Name; }
        }

        private ValbeVel.BronbestandPadLijst bronbestandPadLijst;

        private Klantrelatie _Klantrelatie;

        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;

                // Periods are reloaded before the combo box is synced, so they follow the assigned
                // client even when that client is not in the list.
                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                {
                    // Matching is by display text. A client not in the list gives -1 and clears
                    // the selection. Selecting a different row re-enters this setter through the
                    // handler, which stops once the selected item is this client.
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
            }
        }

        public String GekozenPeriode
        {
            // A period must be selected first; with none, SelectedItem is null and this call
            // throws.
            get { return cmbPeriode1.SelectedItem.ToString(); }
        }

        public String ExportType
        {
            // Returns the displayed, translated text (for example the text looked up for
            // COMMERCIEEL), not a fixed code, so comparisons must use the same Taalmodule texts.
            get { return cmbExportType.Text; }
        }

        public String FileToSave
        {
            get { return txtExportLocatie.Text; }
        }

        public ValidationProvider ValidationProvider
        {
            get { return this.validationProvider; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Label-to-input pairs handed to PCSchermLayout.ZetTeksten; the export type label and
            // combo box are not among them.
            return new Dictionary<Label, Control>()
            {
                { this.lblKlantrelatie, this.cmbKlantrelaties },
                { this.lblPeriode1, this.cmbPeriode1 },
                 { this.lblExportLocatie, this.txtExportLocatie }
            };
        }

        private void ToonBeschikbarePeriodes()
        {
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;

            if (Klantrelatie == null)
                return;

            // The source list is keyed by Handelsnaam, not by the Handelsnaam_Rapportage text
            // shown in the combo box.
            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            // If reading fails, the period list stays empty after the error message.
            if (!bronbestandPadLijst.Inlezen())
            {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            this.cmbPeriode1.Items.Clear();
            this.cmbPeriode1.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
        }

        public FrmUnit4FiscaalExport()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, this.validationProvider, KoppelLabelsAanControls());

            // The handler is detached while the data source binds, so the selection changes caused
            // by binding don't run it; it is reattached before SelectedIndex = -1, so that reset
            // sets Klantrelatie to null and clears the periods.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.SelectedIndex = -1;

            cmbExportType.Items.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, "COMMERCIEEL", ""));
            cmbExportType.Items.Add(Taalmodule.GetInstance().ControlTekst(NaamFormulier, "FISCAAL", ""));
            // Defaults to the first entry, the commercial export.
            cmbExportType.SelectedIndex = 0;
        }

        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "csv|*.csv";
            // Cancel keeps the previous path; the text box is read-only, so this dialog is the
            // only way to set it.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                txtExportLocatie.Text = saveFileDialog.FileName;
            }
        }

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, which clears the period list.
            Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            ToonBeschikbarePeriodes();
        }
    }
}
