/*
 * Collects the settings for an export: either one client relation or one consolidation, a period
 * range, an action, and SQL Server connection details, which callers read back through read-only
 * properties. The constructor prefills the connection fields from ConfigMgr and checks a radio
 * button, and that check fires radioCheckChanged. The radio choice decides what the shared
 * cmbKlantrelaties list holds. Setting Klantrelatie or Consolidatie, from outside or from the
 * combo's commit handler, rebuilds both period combos through ToonBeschikbarePeriodes. That method
 * also refills the three path-list fields, and the Periode1 and Periode2 getters read from those
 * fields, so the getters only give results after a rebuild has filled them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Noogen.Validation;

using ValbeVel;
using MelveVik;
using BelvaRix;

namespace TorroNia
{
    /// <summary>
    /// Klasse voor het scherm Exporteer naar Cyneto.
    /// </summary>
    public partial class FrmExportCyneto : Form
    {
        #region #13 PROPERTIES
        /// <summary>
        /// Bevat de naam van het form zelf.
        /// </summary>
        public string NaamFormulier
        {
            // Gives the runtime type name, so a subclass would report its own name.
            // ToonBeschikbarePeriodes uses it as the form key when it looks up an error text in
            // Taalmodule.
            get
            {
                return GetType().Name;
            }
        }
        
        #region #13.1 Consolidatie
        ValbeVel.Consolidatie _consolidatie;
        ///<summary>
        /// Geeft de waarde van de Consolidatie.
        /// </summary>
        public ValbeVel.Consolidatie Consolidatie
        {
            get
            {
                return _consolidatie;
            }

            // Stores the consolidation first, so that radio events raised by the next line already
            // see the new value. A non-null value switches the form to consolidated mode, and the
            // period lists are rebuilt in every case.
            set
            {
                _consolidatie = value;
                if (value != null)
                {
                    rdbGeconsolideerd.Checked = true;
                }
                ToonBeschikbarePeriodes();
            }
        }
        /// <summary>
        /// True while the consolidated radio button is checked, independent of whether a
        /// Consolidatie has actually been chosen.
        /// </summary>
        public bool ExportConsolidatie
        {
            get
            {
                return this.rdbGeconsolideerd.Checked;
            }
        }
        #endregion
        
        #region #13.2 Klantrelatie
        ValbeVel.Klantrelatie _Klantrelatie;
        /// <summary>
        /// Geeft de waarde van de Klantrelatie.
        /// </summary>
        public ValbeVel.Klantrelatie Klantrelatie
        {
            get
            {
                return _Klantrelatie;
            }

            // Every assignment, null included, clears and refills both period combos, so any
            // period the user had picked is lost.
            set
            {
                _Klantrelatie = value;
                ToonBeschikbarePeriodes();
            }
        }
        #endregion
        
        #region #13.3 Periode1
        /// <summary>
        /// Geeft de waarde van de Periode1.
        /// </summary>
        public string Periode1
        {
            // Translates the displayed period text of cmbPeriode1 into the value stored for it in
            // the active path list. In single mode the source list is checked before the budget
            // list, so a key present in both returns the source value. Text found in no list
            // yields an empty string, as does an empty combo.
            get
            {
                if (rdbEnkelvoudig.Checked)
                {
                    if (bronbestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode1.Text))
                    {
                        return bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    }
                    if (budgetbestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode1.Text))
                    {
                        return budgetbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    }
                    return "";
                }
                else
                {
                    if (consolidatiebestandPadLijst != null && consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode1.Text))
                    {
                        return consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode1.Text];
                    }
                    return "";
                }
            }
        }
        private ValbeVel.BronbestandPadLijst bronbestandPadLijst;
        private ValbeVel.BudgetbestandPadLijst budgetbestandPadLijst;
        private ValbeVel.ConsolidatiebestandPadLijst consolidatiebestandPadLijst;
        #endregion

        #region #13.4 Periode2
        /// <summary>
        /// Geeft de waarde van de Periode2.
        /// </summary>
        public string Periode2
        {
            // Works the same way as Periode1, but reads cmbPeriode2, so both ends of the range are
            // resolved against the same lists.
            get
            {
                if (rdbEnkelvoudig.Checked)
                {
                    if (bronbestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode2.Text))
                    {
                        return bronbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text];
                    }
                    if (budgetbestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode2.Text))
                    {
                        return budgetbestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text];
                    }
                    return "";
                }
                else
                {
                    if (consolidatiebestandPadLijst != null && consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.ContainsKey(cmbPeriode2.Text))
                    {
                        return consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes[cmbPeriode2.Text];
                    }
                    return "";
                }
            }
        }
        #endregion
        
        /// <summary>
        /// Geeft de waarde van de Database/Actie.
        /// </summary>
        public string Aktie
        {
            // Because ValueMember is AktieType, SelectedValue holds a CynetoAktieType, and the
            // result is its enum member name, for example "Budget_Exporteren" for the second list
            // entry.
            get
            {
                return cmbAktie.SelectedValue.ToString();
            }
        }
        
        /// <summary>
        /// Geeft de waarde van de SQLServer.
        /// </summary>
        public string SQLServer
        {
            get
            {
                return txtSQLServer.Text;
            }
        }
        
        /// <summary>
        /// Geeft de waarde van de Database.
        /// </summary>
        public string Database
        {
            get
            {
                return txtDatabase.Text;
            }
        }

        /// <summary>
        /// Geeft de waarde van de Gebruikersnaam.
        /// </summary>
        public string Gebruikersnaam
        {
            get
            {
                return txtGebruikersnaam.Text;
            }
        }

        /// <summary>
        /// Geeft de waarde van het Wachtwoord.
        /// </summary>
        public string Wachtwoord
        {
            get
            {
                return txtWachtwoord.Text;
            }
        }

        /// <summary>
        /// Geeft voor het hele form de waarde van de controller ValidationProvider.
        /// </summary>
        public ValidationProvider ValidationProvider
        {
            get
            {
                return this.validationProvider;
            }
        }
        #endregion

        #region #19 METHODES
        #region #19.7 Cache en lookup
        /// <summary>
        /// Deze methode laadt de lijst met klantrelaties in de ComboBox.
        /// </summary>
        private void LaadKlantrelaties()
        {
            // Binding a new DataSource replaces the consolidation list whenever the user switches
            // back to single mode.
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen;            
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            // FindStringExact matches on the display member set just above; when the name is not
            // in the list it returns -1 and nothing stays selected.
            if (Klantrelatie == null)
            {
                //Basiswaardes instellen
                cmbKlantrelaties.SelectedIndex = -1;
            }
            else
            {
                //Zet de waarde die bij binnenkomst al bekend was geselecteerd.
                cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        /// <summary>
        /// Deze methode laadt de lijst met consolidaties in de ComboBox.
        /// </summary>
        private void LaadConsolidaties()
        {
            // Reuses the same combo as the client relations. Only the bound list and the display
            // member change.
            cmbKlantrelaties.DataSource = DataUtilities.ConsolidatiesGebruiker;            
            cmbKlantrelaties.DisplayMember = "ConsolidatieNaam";
            if (Consolidatie == null)
            {
                //Basiswaardes instellen.
                cmbKlantrelaties.SelectedIndex = -1;
            }
            else
            {
                //Zet de waarde die bij binnenkomst al bekend was geselecteerd.
                cmbKlantrelaties.SelectedIndex = cmbKlantrelaties.FindStringExact(Consolidatie.ConsolidatieNaam);
            }
        }
        #endregion

        #region #19.99 Overig
        /// <summary>
        /// Pairs each caption label with its input control and hands the pairs to
        /// PCSchermLayout.ZetTeksten in the constructor. The action combo and the consolidation
        /// label are not part of the pairs.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblKlantrelatie, cmbKlantrelaties},
                {lblPeriode1, cmbPeriode1},
                {lblPeriode2, cmbPeriode2},
                
                {lblSQLServer, txtSQLServer},
                {lblDatabase, txtDatabase},
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblWachtwoord, txtWachtwoord}
            };
        }

        /// <summary>
        /// Deze methode zorgt er voor dat de beschikbare periodes getoond kunnen worden aan de hand van
        /// de ingevulde waardes.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // Both combos are cleared before any check, so every early return below leaves them
            // empty.
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            
            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

            // Without a selection for the active mode there is nothing to list.
            if (Klantrelatie == null && rdbEnkelvoudig.Checked)
            {
                return;
            }

            if (Consolidatie == null && rdbGeconsolideerd.Checked)
            {
                return;
            }
            
            List<string> beschikbarePeriodes;
            
            if (Klantrelatie != null && rdbEnkelvoudig.Checked)
            {
                // The source list is read again from scratch on every call. A failed read shows a
                // localized error and stops before the budget list is read.
                bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
                if (!bronbestandPadLijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                budgetbestandPadLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);
                // The budget read result is not checked, so the method goes on with whatever that
                // list holds.
                budgetbestandPadLijst.Inlezen();

                var totalBeschikbarePeriodes = bronbestandPadLijst.LijstMetBeschikbarePeriodes;
                // Union compares whole key/value pairs, so an identical pair found in both lists
                // appears once in the merged dictionary.
                totalBeschikbarePeriodes = totalBeschikbarePeriodes.Union(budgetbestandPadLijst.LijstMetBeschikbarePeriodes)
                    .ToDictionary(k => k.Key, v => v.Value);

                // Sorts by the stored values, not by the displayed keys, in descending string
                // order, and keeps only the keys for display. For example, values "b" and "a" put
                // the key of "b" first.
                beschikbarePeriodes = totalBeschikbarePeriodes.OrderByDescending(x => x.Value).Select(x => x.Key).ToList();
            }
            else if (Consolidatie != null && rdbGeconsolideerd.Checked)
            {
                consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
                consolidatiebestandPadLijst.Inlezen(true);

                // Consolidation periods keep the dictionary's own enumeration order and get no
                // sorting.
                beschikbarePeriodes = new List<string>(consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.Keys);
            }
            else
            {
                return;
            }

            // Both combos get the same list, so a range can start and end at any listed period.
            cmbPeriode1.Items.AddRange(beschikbarePeriodes.ToArray());
            cmbPeriode2.Items.AddRange(beschikbarePeriodes.ToArray());
        }

        Microsoft.Win32.RegistryKey rkPresenter = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Lanlerix\presenter");
        #endregion
        #endregion

        #region #20 CONSTRUCTOR
        /// <summary>
        /// Constructor van de klasse.
        /// </summary>
        public FrmExportCyneto()
        {
            // The controls must exist before the styles, texts and prefilled values below are
            // applied to them.
            InitializeComponent();

            // These styles make the form paint itself, double-buffered, and redraw completely when
            // resized.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            // Runs last, because checking a radio button here raises radioCheckChanged, which
            // fills the combos that the earlier steps created and captioned.
            VulVeldenVoor();
        }

        #region #21.4 Verwerk
        /// <summary>
        /// Deze methode vult de velden vooraf.
        /// </summary>
        private void VulVeldenVoor()
        {
            txtSQLServer.Text = ConfigMgr.ExportCynetoSQLServer;
            txtDatabase.Text = ConfigMgr.ExportCynetoSQLDatabase;
            txtGebruikersnaam.Text = ConfigMgr.ExportCynetoSQLGebruikersnaam;
            txtWachtwoord.Text = ConfigMgr.ExportCynetoSQLWachtwoord;
            
            // At construction no Consolidatie can have been assigned yet, so this runs before any
            // caller sets the property.
            if (Consolidatie != null)
            {
                rdbGeconsolideerd.Checked = true;
            }
            else
            {
                rdbEnkelvoudig.Checked = true;
            }

            // The list order decides the display order in cmbAktie. DropDownList style selects the
            // first entry by default after binding.
            List<CynetoAktie> akties = new List<CynetoAktie>();
            akties.Add(new CynetoAktie { Omschrijving = "Actuals exporteren", AktieType = CynetoAktieType.Actuals_Exporteren });
            akties.Add(new CynetoAktie { Omschrijving = "Budget exporteren", AktieType = CynetoAktieType.Budget_Exporteren });
            akties.Add(new CynetoAktie { Omschrijving = "Actuals verwijderen", AktieType = CynetoAktieType.Actuals_Verwijdern }); 
            akties.Add(new CynetoAktie { Omschrijving = "Budget verwijderen", AktieType = CynetoAktieType.Budget_Verwijderen });

            cmbAktie.DataSource = akties;                
            cmbAktie.DisplayMember = "Omschrijving";
            cmbAktie.ValueMember = "AktieType";

        }
        #endregion
        #endregion

        #region #99 EVENTHANDLERS
        #region #99.4 Rapportage
        /// <summary>
        /// Both radio buttons share this handler, so one switch can run it twice, once for the
        /// button being unchecked and once for the button being checked. Each run reloads the
        /// shared combo and the periods for whichever button is checked at that moment.
        /// </summary>
        private void radioCheckChanged(object sender, EventArgs e)
        {
            if (rdbGeconsolideerd.Checked)
            {
                LaadConsolidaties();
                lblConsolidatie.Visible = true;
                lblKlantrelatie.Visible = false;
            }
            else
            {
                LaadKlantrelaties();
                lblKlantrelatie.Visible = true;
                lblConsolidatie.Visible = false;
            }
            ToonBeschikbarePeriodes();
        }

        /// <summary>
        /// Reloads the list when the form appears, so a Klantrelatie or Consolidatie assigned after
        /// construction is shown as selected. The periods are not rebuilt here, because those
        /// setters already did that.
        /// </summary>
        private void FrmExportCyneto_Shown(object sender, EventArgs e)
        {
            if (rdbGeconsolideerd.Checked)
            {
                LaadConsolidaties();
                lblConsolidatie.Visible = true;
                lblKlantrelatie.Visible = false;                
            }
            else
            {
                LaadKlantrelaties();
                lblKlantrelatie.Visible = true;
                lblConsolidatie.Visible = false;
            }
        }
        #endregion

        #region #99.99 Overig
        /// <summary>
        /// Event handler voor de Wijzigen-events van de ComboBox cmbKlantrelatie.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbKlantrelaties_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, not on the programmatic
            // SelectedIndex changes in the load methods. The "as" casts give null when the item
            // type does not fit the mode, which then leaves the period combos empty.
            if (rdbEnkelvoudig.Checked)
            {
                Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            }
            else if (rdbGeconsolideerd.Checked)
            {
                Consolidatie = cmbKlantrelaties.SelectedItem as Consolidatie;
            }
        }
        #endregion
        #endregion
    }
}
