/*
 * Lets the user pick one client (single mode) or one consolidation, a reporting year, a data map,
 * a period and a taxonomy, and then run the report steps on that choice: recalculate, generate,
 * show, deposit, check status, export and register. The pick lists are filled in order: choosing
 * the client or consolidation loads its stored settings and available source files, and each later
 * combo narrows or preselects the ones after it. After nearly every change OpbouwenHoofdPanel
 * rebuilds the input panel from the current choice, writing the shared SBR_Routines.Taxonomie
 * state that the button handlers then read. The field bronbestandPadLijst, holding the available
 * years and periods, is set by ToonBeschikbarePeriodes and read by most later steps, so that
 * method must run first after the client or consolidation changes.
 */
using System;
using System.Windows.Forms;
using ValbeVel;
using Noogen.Validation;
using MelveVik;
using BelvaRix;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Linq;
using System.Reflection;

namespace TorroNia
{
    public partial class FrmSBRExport : Form
    {
        #region Constanten en private fields

        /// <summary>
        /// Extra first entry of the data map list; when it is selected, the taxonomy filters below
        /// let every work taxonomy through instead of only those of one data map.
        /// </summary>
        private const string DataMapAlleTaxonomies = "[Alles]";

        /// <summary>
        /// Backing field of the Klantrelatie property; only meaningful while the single-mode radio
        /// button is checked.
        /// </summary>
        private Klantrelatie _Klantrelatie;
        /// <summary>
        /// Backing field of the Consolidatie property; only meaningful while the consolidated radio
        /// button is checked.
        /// </summary>
        private Consolidatie _Consolidatie;
        /// <summary>
        /// Source file list of the current client or consolidation, replaced by
        /// ToonBeschikbarePeriodes. Its LijstMetBeschikbarePeriodes maps the period text shown in
        /// cmbGegevensperiode (key) to the stored period value, and its indexer turns that shown
        /// text into a file path.
        /// </summary>
        private LanlerixBestandPadLijst bronbestandPadLijst;
        /// <summary>
        /// Required rule of cmbKlantrelatie, kept here so it can be put back after switching to
        /// consolidated mode has removed it.
        /// </summary>
        private ValidationRule valklantrelatie;
        /// <summary>
        /// Required rule of cmbConsolidatie, kept for the same reason when switching back to single
        /// mode.
        /// </summary>
        private ValidationRule valconsolidatie;

        #endregion

        #region Properties

        /// <summary>
        /// Form key used when asking Taalmodule for texts of this form, as for the e-mail tooltip.
        /// </summary>
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public bool Enkelvoudig
        {
            get { return rdbEnkelvoudig.Checked; }
        }

        /// <summary>
        /// Setting a value also selects the matching entry in cmbKlantrelatie; a null value leaves
        /// the combo as it is.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;
                if (_Klantrelatie != null)
                {
                    // FindStringExact gives -1 when no entry has this text, which clears the
                    // selection; assigning SelectedIndex also raises
                    // cmbKlantrelatie_SelectedIndexChanged.
                    cmbKlantrelatie.SelectedIndex = cmbKlantrelatie.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
            }
        }

        /// <summary>
        /// Setting a value also selects the entry with the same ConsolidatieNaam in
        /// cmbConsolidatie, or clears the selection when none matches; null leaves the combo
        /// untouched.
        /// </summary>
        public Consolidatie Consolidatie
        {
            get { return _Consolidatie; }
            set
            {
                _Consolidatie = value;
                if (_Consolidatie != null)
                {
                    cmbConsolidatie.SelectedIndex = cmbConsolidatie.FindStringExact(_Consolidatie.ConsolidatieNaam);
                }
            }
        }

        /// <summary>
        /// Plain combo text, so it is empty until a year is chosen or restored from settings.
        /// </summary>
        public string Rapportagejaar
        {
            get { return cmbRapportagejaar.Text; }
        }

        /// <summary>
        /// Builds a new object on every read: account data comes from ConfigMgr, while the
        /// intermediary flag and e-mail come from the current state of the check box and text box.
        /// </summary>
        public SBRInloggegevens SBRInloggegevens
        {
            get
            {
                return new SBRInloggegevens
                {
                    SBREMail = ConfigMgr.SBREMail,
                    SBRWachtwoord = ConfigMgr.SBRWachtwoord,
                    SBRIntermediair = chkIntermediair.Checked,
                    EMail = txtEMail.Text,
                    SBRKVKNummer = ConfigMgr.SBRKVKNummer
                };
            }
        }

        #endregion

        #region Overige methoden

        /// <summary>
        /// Koppelt labels aan invoercontrols
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Passed to PCSchermLayout.ZetTeksten in the constructor together with
            // validationProvider.
            return new Dictionary<Label, Control>
            {
                { lblKlantrelatie, cmbKlantrelatie },
                { lblConsolidatie, cmbConsolidatie },
                { lblRapportagejaar, cmbRapportagejaar },
                { lblDataMap, cmbDataMap },
                { lblGegevensperiode, cmbGegevensperiode },
                { lblTaxonomie, cmbTaxonomie }
            };
        }

        /// <summary>
        /// Toon de beschikbaar periodes voor de geselecteerde klantrelatie of consolidatie
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // Both lists and their texts are cleared first, so that a missing client or
            // consolidation, or a failed read, leaves them empty instead of showing values of the
            // previous choice.
            cmbRapportagejaar.Items.Clear();
            cmbRapportagejaar.Text = string.Empty;
            cmbGegevensperiode.Items.Clear();
            cmbGegevensperiode.Text = string.Empty;

            // The radio button decides which kind of list is built: source files of one client's
            // Handelsnaam or consolidation files of the consolidation's name.
            if(rdbEnkelvoudig.Checked)
            {
                if (Klantrelatie == null)
                {
                    return;
                }

                bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
            }
            else
            {
                if (Consolidatie == null)
                {
                    return;
                }

                bronbestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
            }

            // When reading fails the lists stay empty, while bronbestandPadLijst already refers to
            // the new, unread list.
            if(! bronbestandPadLijst.Inlezen())
            {
                return;
            }

            cmbRapportagejaar.Items.Clear();
            cmbRapportagejaar.Items.AddRange(bronbestandPadLijst.JarenMetBeschikbareBronbestanden);
            
            cmbGegevensperiode.Items.Clear();
            // Only the keys go into the combo; handlers map the chosen key back to its value
            // through LijstMetBeschikbarePeriodes.
            cmbGegevensperiode.Items.AddRange(bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToArray());
        }

        #endregion

        #region Constructoren

        /// <summary>
        /// Constructor, stelt de layout, de teksten en de keuzelijsten van het scherm in
        /// </summary>
        public FrmSBRExport()
        {
            // Must run first, because every following line uses controls it creates.
            InitializeComponent();

            // Geef het form de mogelijkheid om zelf zijn achtergrond te beschrijven, zodat deze met transparantie gebruikt kan worden
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            
            //Zet alle teksten van het formulier
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            
            // Only clients whose Sbr flag is set are offered; SelectedIndex -1 afterwards starts
            // with no client selected.
            cmbKlantrelatie.DataSource = DataUtilities.KlantrelatiesGebruiker.Where(x => x.Sbr).ToList();
            cmbKlantrelatie.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelatie.SelectedIndex = -1;

            // Consolidations flagged Verwijderd are left out.
            cmbConsolidatie.DataSource = DataUtilities.Consolidatielijst.Where(x => !x.Verwijderd).ToList();
            cmbConsolidatie.DisplayMember = "ConsolidatieNaam";
            cmbConsolidatie.SelectedIndex = -1;

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbBasis, Plaatjes.Berekeningen.ToString(), true);

            // Captured after ZetTeksten so the rules attached in the designer can later be
            // detached and reattached by the radio button handlers.
            valklantrelatie = validationProvider.GetValidationRule(cmbKlantrelatie);
            valconsolidatie = validationProvider.GetValidationRule(cmbConsolidatie);

            // The "[Alles]" entry comes first, then each data map of the work taxonomies once,
            // sorted; for data maps B, A, B the list reads "[Alles]", A, B.
            cmbDataMap.Items.Clear();
            cmbDataMap.Items.Add(DataMapAlleTaxonomies);
            cmbDataMap.Items.AddRange(SBR_Routines.Opvragen_WerkTaxonomies().Select(x => x.DataMap).Distinct().OrderBy(x => x).ToArray());
            cmbDataMap.Text = DataMapAlleTaxonomies;

            // Binding Code as ValueMember lets the handlers select a taxonomy through
            // SelectedValue with a stored code.
            cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies();
            cmbTaxonomie.DisplayMember = "Naam";
            cmbTaxonomie.ValueMember = "Code";
            cmbTaxonomie.SelectedIndex = -1;

            // The consolidated mode can only be chosen when ConfigMgr.ConsolidatieModule is on.
            rdbGeconsolideerd.Visible = ConfigMgr.ConsolidatieModule;

            ToolTip TTEMail = new ToolTip();
            TTEMail.SetToolTip(txtEMail, Taalmodule.GetInstance().ControlTekst(NaamFormulier, "ToolTipEMail", ""));
        }

        #endregion

        #region Beschikbaarheid van het scherm

        /// <summary>
        /// Vult de lijst met klantrelaties opnieuw
        /// </summary>
        public void VullenFormulier()
        {
            // The commit handler is detached while the list is rebound and attached again before
            // SelectedIndex is cleared; the designer-wired SelectedIndexChanged handler still runs
            // and clears the dependent lists in single mode.
            cmbKlantrelatie.SelectionChangeCommitted -= cmbKlantrelatie_SelectionChangeCommitted;
            cmbKlantrelatie.DataSource = DataUtilities.KlantrelatiesGebruiker.Where(x => x.Sbr).ToList();
            cmbKlantrelatie.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelatie.SelectionChangeCommitted += cmbKlantrelatie_SelectionChangeCommitted;
            cmbKlantrelatie.SelectedIndex = -1;
        }
        #endregion

        #region Event methoden van het scherm 

        /// <summary>
        /// Shows the client combo, hides the consolidation combo and moves the required rule along,
        /// so validation only checks the visible combo.
        /// </summary>
        private void rdbEnkelvoudig_CheckedChanged(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = true;
            cmbKlantrelatie.Visible = true;
            lblConsolidatie.Visible = false;
            cmbConsolidatie.Visible = false;
            validationProvider.SetValidationRule(cmbKlantrelatie, valklantrelatie);
            validationProvider.SetValidationRule(cmbConsolidatie, null);
            Refresh();

            // CheckedChanged is also raised when a radio button loses its check, so settings are
            // only reloaded by the handler whose button became checked.
            if (rdbEnkelvoudig.Checked)
            {
                OpvragenEnVullenSettings();
            }
        }

        /// <summary>
        /// Mirror of rdbEnkelvoudig_CheckedChanged: the consolidation combo becomes visible and
        /// required, the client combo hidden and optional.
        /// </summary>
        private void rdbGeconsolideerd_CheckedChanged(object sender, EventArgs e)
        {
            lblKlantrelatie.Visible = false;
            cmbKlantrelatie.Visible = false;
            lblConsolidatie.Visible = true;
            cmbConsolidatie.Visible = true;
            validationProvider.SetValidationRule(cmbKlantrelatie, null);
            validationProvider.SetValidationRule(cmbConsolidatie, valconsolidatie);
            Refresh();

            if (rdbGeconsolideerd.Checked)
            {
                OpvragenEnVullenSettings();
            }
        }

        /// <summary>
        /// Raised only by a user choice; the property setter stores the client and reselects it,
        /// then its settings, lists and panel are reloaded.
        /// </summary>
        private void cmbKlantrelatie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Klantrelatie = cmbKlantrelatie.SelectedItem as Klantrelatie;

            OpvragenEnVullenSettings();
        }

        /// <summary>
        /// Same flow as the client handler, for the consolidated mode.
        /// </summary>
        private void cmbConsolidatie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Consolidatie = cmbConsolidatie.SelectedItem as Consolidatie;

            OpvragenEnVullenSettings();
        }

        /// <summary>
        /// The other selections are cleared first, then restored from the stored message data of
        /// the chosen year when any is found.
        /// </summary>
        private void cmbRapportagejaar_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbGegevensperiode.SelectedIndex = -1;
            cmbDataMap.SelectedIndex = -1;
            cmbTaxonomie.SelectedIndex = -1;

            WerkTaxonomie wt;
            KeyValuePair<string, string> gegevensperiode;

            // Without a client or consolidation for the current mode there is nothing to look up;
            // the panel is then not rebuilt either.
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            // Data maps are tried in descending order and the loop stops at the first one whose
            // stored message data names a work taxonomy of that same data map. With data maps A
            // and B both holding data, B is chosen.
            foreach (var dm in SBR_Routines.Opvragen_WerkTaxonomies().Select(x => x.DataMap).Distinct().OrderByDescending(x => x))
            {
                Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, dm, cmbRapportagejaar.Text);

                if (berichtgegevens != null)
                {
                    wt = SBR_Routines.Opvragen_WerkTaxonomies().FirstOrDefault(x => x.Code == berichtgegevens.WerkTaxonomieCode);
                    if (wt != null && wt.DataMap == dm)
                    {
                        cmbDataMap.Text = dm;
                        // The taxonomy list is narrowed to the found data map before the stored
                        // code is selected, so the code must be in that narrowed list.
                        cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => x.DataMap == cmbDataMap.Text).ToList();

                        gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Value == berichtgegevens.Gegevensperiode);
                        // FirstOrDefault gives a default pair when no period has the stored value;
                        // only a real match sets the shown period text.
                        if (! gegevensperiode.Equals(default(KeyValuePair<string, string>)))
                        {
                            cmbGegevensperiode.Text = gegevensperiode.Key;
                        }
                        cmbTaxonomie.SelectedValue = wt.Code;

                        break;
                    }
                }
            }

            //Als de taxonomie nog niet is gevonden pak dan [Alles]
            if (cmbTaxonomie.SelectedIndex == -1)
            {
                cmbDataMap.Text = DataMapAlleTaxonomies;
                cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies();
                cmbTaxonomie.SelectedIndex = -1;
            }

            // Rebuilt even when nothing was restored; it stops early while the period or taxonomy
            // is still empty.
            OpbouwenHoofdPanel();
        }

        private void cmbDataMap_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // With "[Alles]" the first half of the condition is true for every element, so the
            // full list is bound; otherwise only taxonomies of the chosen data map.
            cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => cmbDataMap.Text == DataMapAlleTaxonomies || x.DataMap == cmbDataMap.Text).ToList();
            cmbTaxonomie.SelectedIndex = -1;

            WerkTaxonomie wt;
            // Stored message data is looked up with the data map text, so choosing "[Alles]" asks
            // for data under that entry itself.
            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);
            if (berichtgegevens != null)
            {
                wt = SBR_Routines.Opvragen_WerkTaxonomies().FirstOrDefault(x => x.Code == berichtgegevens.WerkTaxonomieCode);

                // The stored period is restored even if the stored taxonomy is not found.
                var gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Value == berichtgegevens.Gegevensperiode);
                if (! gegevensperiode.Equals(default(KeyValuePair<string, string>)))
                {
                    cmbGegevensperiode.Text = gegevensperiode.Key;
                }
                // The code is only selected when the taxonomy still exists; if it is not in the
                // filtered list the selection stays cleared.
                if (wt != null)
                {
                    cmbTaxonomie.SelectedValue = wt.Code;
                }
            }

            OpbouwenHoofdPanel();
        }

        private void cmbGegevensperiode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            OpbouwenHoofdPanel();
        }

        private void cmbTaxonomie_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The chosen item is read before the list is rebound, because the rebind below can
            // change SelectedItem.
            WerkTaxonomie selWerktaxonomie = cmbTaxonomie.SelectedItem as WerkTaxonomie;

            if (selWerktaxonomie != null)
            {
                // Choosing a taxonomy also switches the data map to the one it belongs to, so the
                // data map and taxonomy combos never disagree.
                cmbDataMap.Text = selWerktaxonomie.DataMap;
                cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => cmbDataMap.Text == DataMapAlleTaxonomies || x.DataMap == cmbDataMap.Text).ToList();

                // Reselects the chosen taxonomy by code in the newly bound list.
                cmbTaxonomie.SelectedValue = selWerktaxonomie.Code;

                Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);
                if (berichtgegevens != null)
                {
                    // A stored period for this data map and year is restored only when it is among
                    // the available periods.
                    var gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Value == berichtgegevens.Gegevensperiode);
                    if (! gegevensperiode.Equals(default(KeyValuePair<string, string>)))
                    {
                        cmbGegevensperiode.Text = gegevensperiode.Key;
                    }
                }
            }

            OpbouwenHoofdPanel();
        }

        /// <summary>
        /// Click, unlike CheckedChanged, is not raised when Checked is set in code (as while
        /// loading settings), so only a user click saves; by then Checked already holds the new
        /// state.
        /// </summary>
        private void chkIntermediair_Click(object sender, EventArgs e)
        {
            OpslaanSettings();
        }

        private void chkIntermediair_CheckedChanged(object sender, EventArgs e)
        {
            // The e-mail box and the registration button are only shown while the intermediary box
            // is checked.
            txtEMail.Visible = chkIntermediair.Checked;
            butRegistratie.Visible = chkIntermediair.Checked;
        }

        private void txtEMail_Leave(object sender, EventArgs e)
        {
            // Saves when focus leaves the box; OpslaanSettings ignores the call until every
            // required selection is made.
            OpslaanSettings();
        }

        private void butImporteren_Click(object sender, EventArgs e)
        {
            // Importing needs the full selection, although only the chosen file is passed on.
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            OpenFileDialog ofd = new OpenFileDialog
            {
                Title = "Selecteer te importeren rapport",
                Filter = "xlsm bestanden (*.xlsm)|*.xlsm"
            };

            // Cancelling the dialog does nothing; an import failure is logged and shown with the
            // exception message as the second format argument.
            DialogResult dr = ofd.ShowDialog();
            if (dr == DialogResult.OK)
            {
                try
                {
                    SBR_Routines.Importeren(ofd.FileName);
                }
                catch (Exception ex)
                {
                    Logger.Write(ex);

                    MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", "ImporterenMislukt"), Environment.NewLine, ex.Message), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void butSBRPortaal_Click(object sender, EventArgs e)
        {
            // Opens the portal page in the default browser.
            Process.Start("https://www.xbrlone.com/production/client/Login.aspx");
        }

        private void butHerberekenen_Click(object sender, EventArgs e)
        {
            // Same guards as the other actions; recalculation runs on the taxonomy loaded by the
            // last panel rebuild.
            if((rdbEnkelvoudig.Checked && Klantrelatie == null) || (! rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            HerberekenWaardes();

            // Stores the recalculated values after HerberekenWaardes has updated them in memory.
            SBR_Routines.Opslaan_Gegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRType.Databridge, SBRType.Mapping);
        }

        private void HerberekenWaardes()
        {
            // Shared state of SBR_Routines, filled by OpbouwenHoofdPanel; it is null until a panel
            // has been built, which ends this method.
            Taxonomie taxonomie = SBR_Routines.Taxonomie;

            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            if (taxonomie == null)
            {
                return;
            }

            // Only elements with at least one calculation are visited. A missing value entry is
            // created first, keyed by the element identifier, so each calculated element ends with
            // exactly one entry whose AccountValue holds the new result.
            foreach (Element element in taxonomie.PlatteLijst.Where(x => x.Berekeningen.Count() != 0))
            {
                var elementidentifier = SBR_Routines.Bepaal_ElementIdentifier(element);
                Gegeven gegeven = taxonomie.Gegevens.Where(x => x.ElementIdentifier == elementidentifier).FirstOrDefault();
                if (gegeven == null)
                {
                    gegeven = new Gegeven
                    {
                        AccountCode = element.Id,
                        ElementIdentifier = elementidentifier
                    };
                    taxonomie.Gegevens.Add(gegeven);
                }
                // The current value is passed in and the returned value replaces it.
                gegeven.AccountValue = SBR_Routines.Bereken_Waarde_Element(element, gegeven.AccountValue);
            }
        }

        private void butGenereren_Click(object sender, EventArgs e)
        {
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (! rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            //Controle op complexe zaken
            String controle = SBR_Routines.ComplexeControles();
            if (! string.IsNullOrEmpty(controle))
            {
                MessageBox.Show(controle, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Comparative figures belong to the year before: a year text of N gives N-1. The path
            // is built with the data map of the chosen taxonomy, not with the data map combo text.
            string vergelijkendeCijferPeriode = (int.Parse(cmbRapportagejaar.Text) - 1).ToString();
            string vergelijkendeCijferBestandsnaam = SBR_Routines.VolledigPadSBRBestand(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, SBRType.Databridge, vergelijkendeCijferPeriode, (cmbTaxonomie.SelectedItem as WerkTaxonomie).DataMap, true);

            // A missing comparative file only warns; answering Yes continues without it.
            if (! File.Exists(vergelijkendeCijferBestandsnaam))
            {
                DialogResult dr = MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "VergelijkendeCijfersNietAanwezig"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if(dr == DialogResult.No)
                {
                    return;
                }
            }

            // Data map text and year form the lookup key of the stored message data; an absent
            // record starts as a new one.
            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);

            if (berichtgegevens == null)
            {
                berichtgegevens = new Berichtgegevens();
            }

            // A non-empty Kenmerk makes the user confirm before going on, because the reset below
            // clears it.
            if (! String.IsNullOrEmpty(berichtgegevens.Kenmerk))
            {
                DialogResult dr = MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "DocumentAlEensGedeponeerd"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if(dr == DialogResult.No)
                {
                    return;
                }
            }

            // The shown period text is turned back into its stored value; without a match the
            // value becomes null.
            berichtgegevens.Gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Key == cmbGegevensperiode.Text).Value;
            berichtgegevens.WerkTaxonomieCode = (cmbTaxonomie.SelectedItem as WerkTaxonomie).Code;
            berichtgegevens.WerkTaxonomieURL = (cmbTaxonomie.SelectedItem as WerkTaxonomie).TaxonomieURL;
            // Kenmerk, delivery date, status code and status history are cleared and saved before
            // generating, so the new document starts without the state of an earlier one.
            berichtgegevens.Kenmerk = "";
            berichtgegevens.Aanleverdatum = null;
            berichtgegevens.StatusCode = "";
            berichtgegevens.BerichtStatussen = new List<BerichtStatus>();
            SBR_Routines.Opslaan_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text, berichtgegevens);

            Cursor.Current = Cursors.WaitCursor;
            // Result slot 0 holds a message key, empty on success, and slot 1 detail text; the
            // formatted message receives a line break as argument 0 and the detail as argument 1.
            string[] result = SBR_Routines.GenererenBericht(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRInloggegevens);
            Cursor.Current = Cursors.Default;

            // The status label is refreshed before the result is checked, so it is also updated
            // after a failure.
            TonenStatusBericht();

            if (!string.IsNullOrEmpty(result[0]))
            {
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", result[0]), Environment.NewLine, result[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "GenererenDocumentGelukt"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void butTonen_Click(object sender, EventArgs e)
        {
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // Renders the message and then opens the rendered file from its local path with the
            // default program; nothing opens when the file is not there.
            string[] result = SBR_Routines.RenderenBericht(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRInloggegevens);
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(result[0]))
            {
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", result[0]), Environment.NewLine, result[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string berichtOpPC = SBR_Routines.VolledigPadSBRBestand(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, SBRType.BerichtTonen, cmbRapportagejaar.Text, cmbDataMap.Text, true);
            if (File.Exists(berichtOpPC))
            {
                Process.Start(berichtOpPC);
            }
        }

        private void butDeponeren_Click(object sender, EventArgs e)
        {
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            // Same Kenmerk check as in butGenereren_Click, followed by a second confirmation for
            // the deposit itself.
            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);
            if (berichtgegevens == null)
            {
                berichtgegevens = new Berichtgegevens();
            }

            if (!String.IsNullOrEmpty(berichtgegevens.Kenmerk))
            {
                DialogResult dr = MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "DocumentAlEensGedeponeerd"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (dr == DialogResult.No)
                {
                    return;
                }
            }

            DialogResult result = MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "WeetUZekerDatUWiltDeponeren"), "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            // The stored deposit state is cleared and saved before the deposit call, so a failing
            // call leaves the record without a Kenmerk or status.
            berichtgegevens.Kenmerk = "";
            berichtgegevens.Aanleverdatum = null;
            berichtgegevens.StatusCode = "";
            berichtgegevens.BerichtStatussen = new List<BerichtStatus>();
            SBR_Routines.Opslaan_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text, berichtgegevens);

            Cursor.Current = Cursors.WaitCursor;
            string[] depResult = SBR_Routines.DeponerenBericht(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRInloggegevens);
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(depResult[0]))
            {
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", depResult[0]), Environment.NewLine, depResult[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // After a successful deposit the status is asked for at once, and either failure stops
            // before the success message.
            depResult = SBR_Routines.StatusBericht(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRInloggegevens);
            Cursor.Current = Cursors.Default;

            if (!string.IsNullOrEmpty(depResult[0]))
            {
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", depResult[0]), Environment.NewLine, depResult[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            TonenStatusBericht();

            MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "DeponerenDocumentGelukt"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void butStatus_Click(object sender, EventArgs e)
        {
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            if (string.IsNullOrEmpty(cmbRapportagejaar.Text) ||
                string.IsNullOrEmpty(cmbGegevensperiode.Text) ||
                string.IsNullOrEmpty(cmbTaxonomie.Text))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // The status request comes first; the label is refreshed and the status window opened
            // only when the request reports no error and stored data exists.
            string[] result = SBR_Routines.StatusBericht(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbRapportagejaar.Text, SBRInloggegevens);
            Cursor.Current = Cursors.Default;

            TonenStatusBericht();

            if (!string.IsNullOrEmpty(result[0]))
            {
                MessageBox.Show(string.Format(Taalmodule.GetInstance().Foutmelding("SBR", result[0]), Environment.NewLine, result[1]), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);
            if(berichtgegevens == null)
            {
                return;
            }

            FrmSBRStatus frmBerichtStatus = new FrmSBRStatus();
            frmBerichtStatus.Berichtgegevens = berichtgegevens;
            frmBerichtStatus.ShowDialog();
        }

        private void butRegistratie_Click(object sender, EventArgs e)
        {
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            // The client whose data fills a new registration: the chosen client in single mode, or
            // in consolidated mode the first key of Dochters when there is at least one.
            Klantrelatie klantrelatieVoorHetVullenVanDeRegistratie = Klantrelatie;

            if (! rdbEnkelvoudig.Checked && Consolidatie.Dochters.Count != 0)
            {
                klantrelatieVoorHetVullenVanDeRegistratie = Consolidatie.Dochters.Keys.First();
            }

            Registratie Registratie = SBR_Routines.Opvragen_Registratie(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie);
            // Without a stored registration and without a client to copy from, only the e-mail is
            // filled in.
            if(Registratie == null && klantrelatieVoorHetVullenVanDeRegistratie == null)
            {
                Registratie = new Registratie
                {
                    EMail = txtEMail.Text
                };
            }
            // A stored registration is used as is; otherwise company name, address, postcode,
            // place and KVK number are copied from the chosen client.
            if(Registratie == null)
            {
                Registratie = new Registratie
                {
                    Bedrijfsnaam = klantrelatieVoorHetVullenVanDeRegistratie.Handelsnaam_Rapportage,
                    Adres = klantrelatieVoorHetVullenVanDeRegistratie.Adres,
                    Postcode = klantrelatieVoorHetVullenVanDeRegistratie.Postcode,
                    Plaats = klantrelatieVoorHetVullenVanDeRegistratie.Woonplaats,
                    KVKNummer = klantrelatieVoorHetVullenVanDeRegistratie.Kvknummer,
                    EMail = txtEMail.Text
                };
            }

            // Type and account data are always overwritten from ConfigMgr, also on a stored
            // registration.
            Registratie.Type = RegistratieType.Intermediair;
            Registratie.Gebruikersnaam = ConfigMgr.SBREMail;
            Registratie.Wachtwoord = ConfigMgr.SBRWachtwoord;

            FrmSBRRegistreren frmSBRRegistreren = new FrmSBRRegistreren();
            frmSBRRegistreren.Registratie = Registratie;
            frmSBRRegistreren.ShowDialog();
            // The e-mail of the registration is copied back and the registration saved however the
            // dialog was closed.
            txtEMail.Text = Registratie.EMail;

            SBR_Routines.Opslaan_Registratie(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, Registratie);
        }

        private void butStatussen_Click(object sender, EventArgs e)
        {
            FrmSBRStatussen frmStatussen = new FrmSBRStatussen();
            frmStatussen.ShowDialog();
            // The panel is rebuilt afterwards so the status label and data reflect changes made in
            // the statuses window.
            OpbouwenHoofdPanel();
        }

        private void OpvragenEnVullenSettings()
        {
            // Must run first: it refreshes the year and period lists and bronbestandPadLijst,
            // which the settings lookup below maps against.
            ToonBeschikbarePeriodes();

            VerwijderHoofdpanel();

            cmbRapportagejaar.SelectedIndex = -1;
            cmbDataMap.SelectedIndex = -1;
            cmbGegevensperiode.SelectedIndex = -1;
            cmbTaxonomie.SelectedIndex = -1;
            // Checked is set in code here, which raises CheckedChanged (hiding the e-mail box) but
            // not Click, so nothing is saved.
            chkIntermediair.Checked = false;
            txtEMail.Text = "";
            txtStatusCode.Text = "";

            SBRSettings settings = SBR_Routines.Opvragen_Settings(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie);
            if (settings != null)
            {
                // Taxonomies are filtered by the stored data map before its code is selected, with
                // "[Alles]" keeping the full list.
                cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().Where(x => settings.DataMap == DataMapAlleTaxonomies || x.DataMap == settings.DataMap).ToList();
                KeyValuePair<string, string> gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Value == settings.Gegevensperiode);

                cmbRapportagejaar.Text = settings.Rapportagejaar;
                cmbDataMap.Text = settings.DataMap;
                // The stored value is set first, then replaced by its shown key when the available
                // periods contain it.
                cmbGegevensperiode.Text = settings.Gegevensperiode;
                if (! gegevensperiode.Equals(default(KeyValuePair<string, string>)))
                {
                    cmbGegevensperiode.Text = gegevensperiode.Key;
                }
                cmbTaxonomie.SelectedValue = settings.WerkTaxonomieCode;
                chkIntermediair.Checked = settings.Intermediair;
                txtEMail.Text = settings.EMail;
                Refresh();
            }
            else
            {
                // Without stored settings the form starts on "[Alles]" with the full taxonomy list
                // and no taxonomy selected.
                cmbDataMap.Text = DataMapAlleTaxonomies;
                cmbTaxonomie.DataSource = SBR_Routines.Opvragen_WerkTaxonomies().ToList();
                cmbTaxonomie.SelectedIndex = -1;
            }

            // The panel is built only when the restored year, period and taxonomy all form a
            // complete selection.
            OpbouwenHoofdPanel();
            Refresh();
        }

        private void OpbouwenHoofdPanel()
        {
            // The old panel is removed first, so each guard that ends the method early leaves no
            // panel for a previous selection.
            VerwijderHoofdpanel();

            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null))
            {
                return;
            }

            // With no item selected, the boxed 0 is not a string and "as" gives null, which ends
            // the build.
            string rapportagejaar = (cmbRapportagejaar.SelectedItem ?? 0) as string;
            if (string.IsNullOrEmpty(rapportagejaar))
            {
                return;
            }

            string gegevensperiode = (cmbGegevensperiode.SelectedItem ?? 0) as string;
            if (string.IsNullOrEmpty(gegevensperiode))
            {
                return;
            }

            WerkTaxonomie werkTaxonomie = cmbTaxonomie.SelectedItem as WerkTaxonomie;
            if (werkTaxonomie == null)
            {
                return;
            }

            // Loads the chosen work taxonomy into SBR_Routines.Taxonomie; a Foutmelding on the
            // result is shown and stops the build.
            SBR_Routines.Opvragen_Taxonomie(werkTaxonomie, false, true);
            Taxonomie taxonomie = SBR_Routines.Taxonomie;
            if (!string.IsNullOrEmpty(taxonomie.Foutmelding))
            {
                MessageBox.Show(taxonomie.Foutmelding, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            taxonomie.WerkTaxonomie = werkTaxonomie;

            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);
            if (berichtgegevens == null)
            {
                berichtgegevens = new Berichtgegevens();
            }

            KeyValuePair<string, string> periode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Key == cmbGegevensperiode.Text);
            string periodeWaarde = periode.Value;
            // True when the chosen period differs from the one stored in the message data, and
            // only then are the values recalculated further on.
            bool anderePeriode = periodeWaarde != berichtgegevens.Gegevensperiode;
            berichtgegevens.Gegevensperiode = periodeWaarde;
            berichtgegevens.WerkTaxonomieCode = werkTaxonomie.Code;
            berichtgegevens.WerkTaxonomieURL = werkTaxonomie.TaxonomieURL;
            // Loads stored values for the year, read by the recalculation and the panel below.
            SBR_Routines.Opvragen_Gegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, rapportagejaar);

            // Inlezen Balans en resultaatrekening
            ValbeVel.IDataBestand balans = null;
            if (rdbEnkelvoudig.Checked)
            {
                // The indexer takes the shown period text and yields the file read as the balance;
                // single mode reads a source file, consolidated mode a consolidation file.
                balans = new Bronbestand(bronbestandPadLijst[gegevensperiode]);
            }
            else
            {
                balans = new ConsolidatieBestand(bronbestandPadLijst[gegevensperiode]);
            }
            balans.Inlezen();
            taxonomie.Bronbestand = balans;

            Bronbestand dcBronbestand = null;


            if (!rdbEnkelvoudig.Checked)
            {
                // In consolidated mode the first client in Klantrelatielijst that is not deleted,
                // has no Moederbedrijf_ID or Consolidatie_ID and has at least one source file
                // gives the file for DCBronbestand.
                foreach (Klantrelatie dochter in DataUtilities.Klantrelatielijst.Where(x => !x.Verwijderd && string.IsNullOrEmpty(x.Moederbedrijf_ID) && string.IsNullOrEmpty(x.Consolidatie_ID)))
                {
                    BronbestandPadLijst bppl = new BronbestandPadLijst(dochter);
                    bppl.Inlezen();
                    if(bppl.Count != 0)
                    {
                        dcBronbestand = new Bronbestand(bppl.First().Value);
                        dcBronbestand.Inlezen();
                        break;
                    }
                }
            }
            // Assigned in both modes, so a file from an earlier consolidated build does not stay
            // behind in single mode.
            SBR_Routines.Taxonomie.DCBronbestand = dcBronbestand;

            if (anderePeriode)
            {
                HerberekenWaardes();
            }

            TonenStatusBericht();

            // The selection is stored on the shared taxonomy before the panel is generated from
            // it.
            taxonomie.Enkelvoudig = rdbEnkelvoudig.Checked;
            taxonomie.Klantrelatie = Klantrelatie;
            taxonomie.Consolidatie = Consolidatie;
            taxonomie.Datamap = cmbDataMap.Text;
            taxonomie.Rapportagejaar = cmbRapportagejaar.Text;
            taxonomie.Berichtgegevens = berichtgegevens;
            taxonomie.Settings = VullenSettings();

            // Als er voor dit rapportagejaar al eerder een document is gegenereerd de settings opslaan.
            if (File.Exists(SBR_Routines.VolledigPadSBRBestand(taxonomie.Enkelvoudig, taxonomie.Klantrelatie, taxonomie.Consolidatie, SBRType.Databridge, taxonomie.Rapportagejaar, taxonomie.Datamap, false)))
            {
                OpslaanSettings();
                SBR_Routines.Opslaan_Berichtgegevens(taxonomie.Enkelvoudig, taxonomie.Klantrelatie, taxonomie.Consolidatie, taxonomie.Datamap, taxonomie.Rapportagejaar, taxonomie.Berichtgegevens);
            }

            // Each call adds another control; VerwijderHoofdpanel, called at the start of every
            // rebuild, removes only a control keyed pnlInvoer.
            Controls.Add(SBR_Routines.Genereren_Hoofd_Panel(pnlHoofd));
        }

        private void OpslaanSettings()
        {
            // Settings are only saved for a complete selection, so focus changes and clicks during
            // partial input store nothing.
            if ((rdbEnkelvoudig.Checked && Klantrelatie == null) || (!rdbEnkelvoudig.Checked && Consolidatie == null) ||
                (string.IsNullOrEmpty(cmbRapportagejaar.Text)) ||
                (string.IsNullOrEmpty(cmbDataMap.Text)) ||
                (string.IsNullOrEmpty(cmbGegevensperiode.Text)) ||
                (string.IsNullOrEmpty(cmbTaxonomie.Text)))
            {
                return;
            }

            SBRSettings settings = VullenSettings();

            SBR_Routines.Opslaan_Settings(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, settings);
        }

        private SBRSettings VullenSettings()
        {
            // Starts from the stored settings so fields not set here keep their stored values; the
            // six fields below are overwritten from the controls.
            SBRSettings Settings = SBR_Routines.Opvragen_Settings(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie);
            if (Settings == null)
            {
                Settings = new SBRSettings();
            }

            Settings.Rapportagejaar = cmbRapportagejaar.Text;
            Settings.DataMap = cmbDataMap.Text;
            // Stores the period value, not the shown text; OpvragenEnVullenSettings maps it back
            // to the shown key.
            Settings.Gegevensperiode = bronbestandPadLijst.LijstMetBeschikbarePeriodes.FirstOrDefault(x => x.Key == cmbGegevensperiode.Text).Value;
            // Needs a selected taxonomy; both callers only get here with a taxonomy selected.
            Settings.WerkTaxonomieCode = (cmbTaxonomie.SelectedItem as WerkTaxonomie).Code;
            Settings.Intermediair = chkIntermediair.Checked;
            Settings.EMail = txtEMail.Text;

            return Settings;
        }

        private void VerwijderHoofdpanel()
        {
            //Verwijder pnlInvoer
            if (Controls.ContainsKey("pnlInvoer"))
            {
                Controls.RemoveByKey("pnlInvoer");
            }
        }

        private void TonenStatusBericht()
        {
            // Shows the stored status code for the current data map and year, or nothing when no
            // message data is stored.
            Berichtgegevens berichtgegevens = SBR_Routines.Opvragen_Berichtgegevens(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, cmbDataMap.Text, cmbRapportagejaar.Text);

            if (berichtgegevens != null)
            {
                txtStatusCode.Text = berichtgegevens.StatusCode;
            }
            else
            {
                txtStatusCode.Text = "";
            }
        }

        #endregion

        #region Eventhandlers

        private void butExport_Click(object sender, EventArgs e)
        {
            // The generated message file is copied into the chosen folder, replacing a file of the
            // same name there.
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                var berichtOpPC = SBR_Routines.VolledigPadSBRBestand(rdbEnkelvoudig.Checked, Klantrelatie, Consolidatie, SBRType.Bericht, cmbRapportagejaar.Text, cmbDataMap.Text, true);
                if (File.Exists(berichtOpPC))
                {
                    // Name from mode, client or consolidation name, trimmed data map and trimmed
                    // year: client X, data map D, year Y gives Administratie_X_D_Y.xbrl.
                    var nieuweBestandsnaam = (rdbEnkelvoudig.Checked ? "Administratie_" + Klantrelatie.Handelsnaam_Rapportage : "Consolidatie_" + Consolidatie.ConsolidatieNaam) + "_" + cmbDataMap.Text.Trim() + "_" + cmbRapportagejaar.Text.Trim() + ".xbrl";
                    var berichtExport = Path.Combine(folderBrowserDialog.SelectedPath, nieuweBestandsnaam);
                    File.Copy(berichtOpPC, berichtExport, true);
                }
                else
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding("SBR", "ExportBestandBestaatNiet"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Also raised by assigning SelectedIndex in code, as in the constructor and
        /// VullenFormulier. An empty choice in single mode clears the dependent lists and the
        /// data map selection.
        /// </summary>
        private void cmbKlantrelatie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only in single mode; an empty text in consolidated mode comes from the hidden client
            // combo and must not clear the consolidation's lists.
            if(rdbEnkelvoudig.Checked && string.IsNullOrEmpty(cmbKlantrelatie.Text))
            {
                cmbRapportagejaar.Items.Clear();
                cmbGegevensperiode.Items.Clear();
                cmbDataMap.SelectedIndex = -1;
                cmbTaxonomie.SelectedIndex = -1;
                VerwijderHoofdpanel();
            }
        }

        /// <summary>
        /// Settings the Klantrelatie or Consolidatie property before showing the form picks the
        /// matching mode; checking the radio button raises CheckedChanged, which loads that
        /// selection's settings.
        /// </summary>
        private void FrmSBRExport_Shown(object sender, EventArgs e)
        {
            if (Klantrelatie != null)
            {
                rdbEnkelvoudig.Checked = true;
            }
            else if (Consolidatie != null)
            { 
                rdbGeconsolideerd.Checked = true;
            }
            else
            {
                // With neither set, single mode is chosen with no client selected, so the lists
                // stay empty.
                this.rdbEnkelvoudig.Checked = true;
            }
        }
        #endregion
    }
}
