/*
 * Lets the user pick a client relation, one of the years for which source files can be read for
 * it, and an XML file path, which callers then read through GekozenJaar and FileToSave. Choosing a
 * client in cmbKlantrelaties runs the handler, which sets Klantrelatie; the setter rebuilds the
 * year list from a new BronbestandPadLijst and keeps the combo in step. The constructor binds the
 * client list with the handler detached, then clears the selection.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ValbeVel;
using MelveVik;

namespace TorroNia {
    public partial class FrmFiscaalGemakXmlExport : System.Windows.Forms.Form {

        /// <summary>
        /// Replaced each time the year list is rebuilt for a client.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;
        private Klantrelatie _Klantrelatie = null;

        #region Properties

        public string NaamFormulier {
            get {
                return this.GetType().Name;
            }
        }

        public Klantrelatie Klantrelatie { 
            get {
                return _Klantrelatie; 
            }
            set {
                _Klantrelatie = value; 
                // ToonBeschikbarePeriodes reads Klantrelatie, so the field must be assigned before
                // this call.
                ToonBeschikbarePeriodes();

                // Setting SelectedIndex raises SelectedIndexChanged when the index changes, which
                // sets this property again; it stops once the selected item is this client.
                if (_Klantrelatie == null) {
                    cmbKlantrelaties.SelectedIndex = -1;
                } else if (cmbKlantrelaties.SelectedItem != _Klantrelatie) {
                    // If no item has exactly this display text, FindStringExact returns -1 and the
                    // combo is cleared.
                    cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
            } 
        }

        public string GekozenJaar {
            get {
                // SelectedItem is null until a year is chosen, so read this only after the
                // required rule on cmbPeriode1 passes.
                return cmbPeriode1.SelectedItem.ToString();
            }
        }

        public string FileToSave {
            get {
                // The text box is read-only, so only the save dialog fills it; it stays empty
                // until a file is chosen.
                return txtExportLocatie.Text;
            }
        }

        public Noogen.Validation.ValidationProvider ValidationProvider {
            get {
                return validationProvider;
            }
        }
        #endregion

        public FrmFiscaalGemakXmlExport() {
            InitializeComponent();

            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Binding a DataSource selects the first item, which would otherwise load years for a
            // client nobody chose.
            cmbKlantrelaties.SelectedIndexChanged -= cmbKlantrelaties_SelectedIndexChanged;
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;           
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";        
            cmbKlantrelaties.SelectedIndexChanged += cmbKlantrelaties_SelectedIndexChanged;
            // Starts with no client, so the year list stays empty.
            cmbKlantrelaties.SelectedIndex = -1;
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls() {
            return new Dictionary<Label, Control> {
                                                   {lblKlantrelatie, cmbKlantrelaties},
                                                   {lblPeriode1, cmbPeriode1},
                                                   {lblExportLocatie, txtExportLocatie}
                                                  };
        }

        #region Event handlers
        private void btnExportLocatieSelecteren_Click(object sender, EventArgs e) {
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "xml|*.xml";
            if (s.ShowDialog() == DialogResult.OK) {
                txtExportLocatie.Text = s.FileName;
            }
        }

        #endregion Event handlers

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            ToonBeschikbarePeriodes();
        }

        private void ToonBeschikbarePeriodes() {
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = String.Empty;

            if (Klantrelatie == null)
                return;

            // The list is keyed by Handelsnaam, not Handelsnaam_Rapportage, which the combo shows.
            bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            // On a read failure the years stay empty, so the required year cannot be met.
            if (!bronbestandPadLijst.Inlezen()) {
                MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            cmbPeriode1.Items.AddRange(bronbestandPadLijst.JarenMetBeschikbareBronbestanden);
        }
    }
}
