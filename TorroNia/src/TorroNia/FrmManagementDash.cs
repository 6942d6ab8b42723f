/*
 * A window for choosing what to export: one client relation or a consolidation, a from/through
 * year range, an optional budget scenario, and login credentials. The two radio buttons decide
 * whether cmbKlantrelaties is bound to client relations or to consolidations, and a selection
 * there is pushed into the Klantrelatie or Consolidatie property. Each property setter refills the
 * year lists, and the Klantrelatie setter also reloads the budget scenarios. Username and password
 * are written to application settings on every edit or checkbox change; the password is stored
 * encrypted. Callers read the result through the public properties and GetJaarSelectie.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using ValbeVel;
using ZenriMex;
using MelveVik;
using BelvaRix;

namespace TorroNia
{
    public partial class FrmManagementDash : System.Windows.Forms.Form
    {
        private RegistryKey rkPresenter = Registry.LocalMachine.OpenSubKey(@"Software\Lanlerix\presenter");

#region Properties

        ValbeVel.Consolidatie _conslidatie = null;
        Klantrelatie _Klantrelatie = null;

        public string NaamFormulier { get { return this.GetType().Name; } }

        /// <summary>
        /// Assigning a non-null value also switches to consolidated mode and selects the
        /// consolidation's name in the list; null clears the selection.
        /// </summary>
        public Consolidatie Consolidatie
        {
            get
            {
                return _conslidatie;
            }
            set
            {
                _conslidatie = value;
                ToonBeschikbarePeriodes();

                if (_conslidatie != null)
                {
                    rdbGeconsolideerd.Checked = true;
                    cmbKlantrelaties.SelectedIndex =
                        cmbKlantrelaties.FindStringExact(_conslidatie.ConsolidatieNaam);
                }
                else
                    cmbKlantrelaties.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// True when the consolidated option is chosen, read straight from the radio button.
        /// </summary>
        public bool ExportConsolidatie
        {
            get
            {
                return rdbGeconsolideerd.Checked;
            }
        }

        /// <summary>
        /// LaadBudgetScenarios runs before ToonBeschikbarePeriodes because the year lists include
        /// budget years only for the scenario selected at that moment.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get
            {
                return _Klantrelatie;
            }
            set
            {
                _Klantrelatie = value;
                LaadBudgetScenarios();
                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    //Wanneer Consolidatie ook leeg is, zet optie op enkelvoudig
                    if (Consolidatie == null)
                        rdbEnkelvoudig.Checked = true; 
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                    cmbKlantrelaties.SelectedIndex =
                        cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        public Noogen.Validation.ValidationProvider ValidationProvider
        {
            get
            {
                return validationProvider;    
            }
        }

        public string Username
        {
            get
            {
                return txtUsername.Text;
            }
        }

        public string Password
        {
            get
            {
                return txtPassword.Text;
            }
        }

        public ScenarioItem BudgetScenario
        {
            get
            {
                return cmbBudgetScenario.SelectedItem as ScenarioItem;
            }
        }

#endregion

        /// <summary>
        /// VulVeldenVoor checks a radio button, which fires radioCheckChanged and loads the combo
        /// box, so the list is bound by the end of the constructor.
        /// </summary>
        public FrmManagementDash()
        {
            InitializeComponent();

            //set doublebuffer
            this.SetStyle(ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);

            //Layout
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        /// <summary>
        /// Rebinds the combo box for the mode currently chosen, keeping the current Klantrelatie or
        /// Consolidatie selected.
        /// </summary>
        public void VullenFormulier()
        {
            //Vullen form
            if (rdbGeconsolideerd.Checked)
            {
                LaadConsolidaties();
            }
            else
            {
                LaadKlantrelaties();
            }
        }

        #region Helper methods
        private void LaadKlantrelaties()
        {
            // The handler is detached while DataSource is replaced, because binding a new source
            // changes the selection and would otherwise push an arbitrary first item into the
            // Klantrelatie property.
            cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            cmbKlantrelaties.DataSource = DataUtilities.KlantrelatiesGebruiker;
            cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

            // This assignment runs with the handler attached again, so picking the stored relation
            // goes through the property setter as usual.
            if (Klantrelatie == null)
                cmbKlantrelaties.SelectedIndex = -1;
            else
            {
                cmbKlantrelaties.SelectedIndex =
                    cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
            }
        }

        private void LaadConsolidaties()
        {
            // Same detach, bind, reattach pattern as LaadKlantrelaties, but bound to
            // consolidations and shown by ConsolidatieNaam.
            cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            cmbKlantrelaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            cmbKlantrelaties.DisplayMember = "ConsolidatieNaam";
            cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

            if (Consolidatie == null)
                cmbKlantrelaties.SelectedIndex = -1;
            else
            {
                cmbKlantrelaties.SelectedIndex =
                    cmbKlantrelaties.FindStringExact(Consolidatie.ConsolidatieNaam);
            }
        }

        /// <summary>
        /// Pairs each caption label with the input it belongs to; the pairs go to
        /// PCSchermLayout.ZetTeksten together with the validation provider.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control> fioKL = 
                new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control>()
            {
                //Control
                { lblKlantrelatie, cmbKlantrelaties }
                , { lblPeriode1, cmbPeriode1 }
                , { lblPeriode2, cmbPeriode2 }
            };

            return fioKL;
        }

        /// <summary>
        /// Sets the initial mode and restores the remembered username and password from application
        /// settings.
        /// </summary>
        private void VulVeldenVoor()
        {
            if (Consolidatie != null)
            {
                rdbGeconsolideerd.Checked = true;
                
            }
            else
            {
                rdbEnkelvoudig.Checked = true;
            }

            if (!String.IsNullOrEmpty(Properties.Settings.Default.ManagementdashUsername))
            {
                cbRememberUsername.Checked = true;
                txtUsername.Text = Properties.Settings.Default.ManagementdashUsername;
            }

            if (!String.IsNullOrEmpty(Properties.Settings.Default.ManagementdashPassword))
            {
                
                // The pass phrase must be set before Decrypt, since the same code is used in
                // RememberPassword to encrypt.
                RijndaelEncryptor.PassPhrase = ConfigMgr.UniekeGebruikersCode;
                String cypherText = Properties.Settings.Default.ManagementdashPassword;
                String decryptedText = "";
                try
                {
                    decryptedText = RijndaelEncryptor.Decrypt(cypherText);
                }
                catch { }
                // Order matters: checking the box fires RememberPassword while the text box is
                // still empty, which stores an empty value; the next line then fires TextChanged,
                // which encrypts and stores the password again.
                cbRememberPassword.Checked = true;
                txtPassword.Text = decryptedText;
                
                
            }

        }

        /// <summary>
        /// Rebuilds both year lists from the files available for the current relation or
        /// consolidation and leaves them empty when nothing matching the mode is selected.
        /// </summary>
        private  void ToonBeschikbarePeriodes()
        {
            cmbPeriode1.Items.Clear();
            cmbPeriode1.Text = string.Empty;
            cmbPeriode2.Items.Clear();
            cmbPeriode2.Text = string.Empty;

            if (Klantrelatie == null && rdbEnkelvoudig.Checked)
                return;

            if (Consolidatie == null && rdbGeconsolideerd.Checked)
                return;

            List<string> beschikbareJaren;
            if (Klantrelatie != null && rdbEnkelvoudig.Checked)
            {
                BronbestandPadLijst bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);
                BudgetbestandPadLijst budgetbestandPadLijst = new BudgetbestandPadLijst(Klantrelatie.Handelsnaam);

                // If reading the source file list fails, an error message is shown and both lists
                // stay empty.
                if (!bronbestandPadLijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance().Foutmelding(NaamFormulier, "InlezenBronbestanden"),
                        "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Budget years are read only when a scenario is selected; otherwise the budget
                // list adds no years.
                if (BudgetScenario != null)
                    budgetbestandPadLijst.Inlezen(BudgetScenario);

                beschikbareJaren = bronbestandPadLijst.JarenMetBeschikbareBronbestanden.ToList();
                // Union drops duplicates and the years are sorted newest first, e.g. source
                // {"2021","2022"} with budget {"2022","2023"} gives "2023","2022","2021". The sort
                // compares strings, which matches numeric order for four-digit years.
                beschikbareJaren = beschikbareJaren.Union(budgetbestandPadLijst.JarenMetBeschikbareBronbestanden).
                    OrderByDescending(p => p).ToList();
            }
            else if (Consolidatie != null && rdbGeconsolideerd.Checked)
            {
                ConsolidatiebestandPadLijst consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
                // Consolidated mode uses only ACTUALS files, and those years keep the order the
                // list returns.
                consolidatiebestandPadLijst.Inlezen(ConsolidatieBestand.BestandType.ACTUALS);
                beschikbareJaren = consolidatiebestandPadLijst.JarenMetBeschikbareBronbestanden.ToList();
            }
            else
                return;

            cmbPeriode1.Items.AddRange(beschikbareJaren.ToArray());
            cmbPeriode2.Items.AddRange(beschikbareJaren.ToArray());
        }

        /// <summary>
        /// An unchecked box or an empty name clears the stored username. This runs on every
        /// keystroke and saves the settings each time.
        /// </summary>
        private void RememberUsername()
        {
            if (cbRememberUsername.Checked && !String.IsNullOrEmpty(txtUsername.Text))
            {
                Properties.Settings.Default.ManagementdashUsername = txtUsername.Text;
                Properties.Settings.Default.Save();
            }
            else
            {
                Properties.Settings.Default.ManagementdashUsername = "";
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores the password encrypted with ConfigMgr.UniekeGebruikersCode as pass phrase, or an
        /// empty string when the box is unchecked or the text is empty.
        /// </summary>
        private void RememberPassword()
        {
            string password = txtPassword.Text;
            string passwordToRemember = "";
            if (cbRememberPassword.Checked && !String.IsNullOrEmpty(password))
            {
                RijndaelEncryptor.PassPhrase = ConfigMgr.UniekeGebruikersCode;
                passwordToRemember = RijndaelEncryptor.Encrypt(password);
            }
            else
            {
                passwordToRemember = "";
            }
            Properties.Settings.Default.ManagementdashPassword = passwordToRemember;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Has no effect unless ConfigMgr.Budget is set. Otherwise it shows or hides the scenario
        /// row at Y 118 and moves the login group and footer label down or up by 28 pixels (127 to
        /// 155 and 309 to 337) to make room for it.
        /// </summary>
        private void ToonBudgetScenarioKeuze(bool tonen)
        {
            if (!ConfigMgr.Budget)
                return;

            this.SuspendLayout();
            lblBudgetScenario.Visible = tonen;
            cmbBudgetScenario.Visible = tonen;
            lblBudgetScenarioVerplicht.Visible = tonen;

            Point ptBudget = groupBox1.Location;
            ptBudget.Y = tonen ? 155 : 127;
            groupBox1.Location = ptBudget;

            Point ptVerplicht = lblVerplichtVeld.Location;
            ptVerplicht.Y = tonen ? 337 : 309;
            lblVerplichtVeld.Location = ptVerplicht;
            this.ResumeLayout();
            this.PerformLayout();
        }

        /// <summary>
        /// Fills the scenario list for the current relation and preselects the scenario marked
        /// Standaard. With no such scenario, FirstOrDefault returns null and nothing is selected.
        /// </summary>
        private void LaadBudgetScenarios()
        {
            cmbBudgetScenario.Items.Clear();
            if (Klantrelatie == null) return;

            List<ScenarioItem> scenarios = DataUtilities.Opvragen_Scenariogegevens(Klantrelatie);
            if (scenarios.Count == 0) return;
            cmbBudgetScenario.ValueMember = "Code";
            cmbBudgetScenario.DisplayMember = "Omschrijving";
            cmbBudgetScenario.Items.AddRange(scenarios.ToArray());

            ScenarioItem standaardScenario = scenarios.Where(x => x.Standaard).FirstOrDefault();
            // Setting the selection fires cmbBudgetScenario_SelectedIndexChanged, which rebuilds
            // the year lists for this scenario.
            cmbBudgetScenario.SelectedItem = standaardScenario;
        }

        #endregion

        /// <summary>
        /// Returns false with both years at -1 when either list has no selection. The year texts
        /// come from the lists, which are DropDownList style, so Parse only sees the offered year
        /// strings. The method does not check that the start year comes before the end year.
        /// </summary>
        public Boolean GetJaarSelectie(out int beginJaar, out int tmJaar)
        {
            beginJaar = tmJaar = -1;
            if (String.IsNullOrEmpty(cmbPeriode1.Text) || String.IsNullOrEmpty(cmbPeriode2.Text))
                return false;

            beginJaar = Int32.Parse(cmbPeriode1.Text);
            tmJaar = Int32.Parse(cmbPeriode2.Text);
            return true;
        }

        #region Events

        /// <summary>
        /// Pushes the chosen item into the property for the active mode; the "as" cast gives null
        /// when nothing is selected.
        /// </summary>
        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdbEnkelvoudig.Checked)
                Klantrelatie = cmbKlantrelaties.SelectedItem as Klantrelatie;
            else if (rdbGeconsolideerd.Checked)
                Consolidatie = cmbKlantrelaties.SelectedItem as ValbeVel.Consolidatie;
        }

        /// <summary>
        /// Both checkboxes share this handler, and sender tells which setting to save.
        /// </summary>
        private void cbRemember_CheckedChanged(object sender, EventArgs e)
        {
            if (sender == cbRememberUsername)
                RememberUsername();

            if (sender == cbRememberPassword)
                RememberPassword();
        }

        private void txtUsername_TextChanged(object sender, EventArgs e)
        {
            RememberUsername();
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            RememberPassword();
        }

        /// <summary>
        /// Both radio buttons are wired here, so switching modes can run this for each of them.
        /// Budget scenarios are offered only in single mode, and the combo box and its caption are
        /// switched between relations and consolidations.
        /// </summary>
        private void radioCheckChanged(object sender, EventArgs e)
        {
                ToonBudgetScenarioKeuze(rdbEnkelvoudig.Checked);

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

        /// <summary>
        /// Changing the scenario changes which budget years exist, so the year lists are rebuilt.
        /// </summary>
        private void cmbBudgetScenario_SelectedIndexChanged(object sender, EventArgs e)
        {
            ToonBeschikbarePeriodes();
        }

        #endregion

        /// <summary>
        /// Opens the portal page with the system's default handler for web addresses.
        /// </summary>
        private void butPortal_Click(object sender, EventArgs e)
        {
            Process.Start(@"https://dashboard-portal.example/icCube/doc/ic3-report/doc/portal/portal-start.html");
        }
    }
}
