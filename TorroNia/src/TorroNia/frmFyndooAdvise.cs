/*
 * Collects a client or consolidation, a start and end period, and login details in a WinForms
 * dialog. The two radios choose the mode and rebind one shared combobox. A selection there sets
 * Klantrelatie or Consolidatie, and their setters rebuild the matching path list and fill both
 * period comboboxes with its period keys. GetPeriode1 and GetPeriode2 turn the chosen keys into
 * file names and parse a month from each, and GetRelevantFilesAndDates returns the files between
 * those months. Username and password are written to user settings on every edit, the password
 * encrypted, and are read back while the form is constructed.
 */
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using BelvaRix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TorroNia
{
    public class FrmFyndooAdvise : Form
    {
        #region Properties

        /// <summary>
        /// This is replaced on each period reload, so it always matches the client that was read
        /// last.
        /// </summary>
        private BronbestandPadLijst bronbestandPadLijst;
        public BronbestandPadLijst BronBestandPadLijst
        {
            get { return bronbestandPadLijst; }
            set { this.bronbestandPadLijst = value; }
        }

        private ConsolidatiebestandPadLijst consolidatiebestandPadLijst;
        public ConsolidatiebestandPadLijst ConsolidatiebestandPadLijst
        {
            get { return consolidatiebestandPadLijst; }
            set { this.consolidatiebestandPadLijst = value; }
        }

        /// <summary>
        ///   Geeft de datum terug op basis van de gegeven bestandsnaam
        /// </summary>
        /// <remarks>
        ///   Recognition: '{bestandsnaam}_{YYYY}_{MM}{optional_extension}'
        /// </remarks>
        private Nullable<DateTime> GetDateFromFileName(string fileName)
        {
            DateTime dtReturn;

            if (string.IsNullOrEmpty(fileName))
                return null;

            // Expects 'name_year_month', e.g. 'klant_yyyy_mm.ext' splits into three parts, and
            // parts 1 and 2 become year and month. Extra trailing parts are ignored. A base name
            // that itself contains '_' shifts the parts, fails TryParse and yields null.
            var fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);
            // Path.GetFileNameWithoutExtension also drops any directory part, so underscores in
            // folder names do not shift the split. For example, dir\klant_2024_03.xlsx becomes
            // klant_2024_03 and then klant, 2024, 03.
            var lstFileName = fileNameWithoutExtension.Split('_');
            if (lstFileName.Length < 3)
                return null;

            var strJaar = lstFileName[1];
            var strPeriode = lstFileName[2];
            int intJaar, intPeriode;
            // Leading zeros parse, so '03' becomes month 3. A non-numeric year or month makes the
            // name undated instead of throwing.
            if (!int.TryParse(strJaar, out intJaar) || !int.TryParse(strPeriode, out intPeriode))
                return null;

            // The day is always 1, so the result marks the start of the period's month.
            dtReturn = new DateTime(intJaar, intPeriode, 1);
            return dtReturn;
        }

        /// <summary>
        /// The files of the chosen path list whose period lies from period 1 up to period 2, in date order.
        /// </summary>
        public List<KeyValuePair<DateTime, string>> GetRelevantFilesAndDates()
        {
            // The cast gives the conditional a common type, so either list is read as a
            // string-to-string dictionary. Only its values, the file names, are used below.
            Dictionary<string, string> padlijst = ExportConsolidatie == false ? (Dictionary<string, string>)bronbestandPadLijst : consolidatiebestandPadLijst;
            // The bounds are nullable, so if either period combobox is empty every comparison is
            // false and the result is empty. Example: files for 2024-01 to 2024-06 with periods
            // 2024-03 and 2024-05 give the March, April and May files, earliest first. Choosing
            // the periods the other way round gives none.
            return padlijst.Values.Select(x => new { Datum = GetDateFromFileName(x), Bestand = x })
                .Where(x => x.Datum.HasValue && x.Datum >= GetPeriode1 && x.Datum <= GetPeriode2)
                .OrderBy(x => x.Datum).Select(x => new KeyValuePair<DateTime, string>(x.Datum.Value, x.Bestand)).ToList();
        }

        //Periode 1
        public Nullable<DateTime> GetPeriode1
        {
            get
            {
                // Convert.ToString turns a null SelectedItem into an empty string, so an empty
                // combobox makes this return null.
                string periodeStart = Convert.ToString(cmbPeriode1.SelectedItem);

                if (string.IsNullOrEmpty(periodeStart))
                    return null;

                // The combobox items are keys of LijstMetBeschikbarePeriodes. The radio decides
                // whether the key is looked up in the client or the consolidation path list.
                var fileName = ExportConsolidatie == false ? bronbestandPadLijst[periodeStart] : consolidatiebestandPadLijst[periodeStart];
                return GetDateFromFileName(fileName);
            }
        }

        //Periode 2
        public Nullable<DateTime> GetPeriode2
        {
            get
            {
                var periodeEnd = Convert.ToString(cmbPeriode2.SelectedItem);

                if (string.IsNullOrEmpty(periodeEnd))
                    return null;

                var fileName = ExportConsolidatie == false ? bronbestandPadLijst[periodeEnd] : consolidatiebestandPadLijst[periodeEnd];
                return GetDateFromFileName(fileName);
            }
        }

        /// <summary>
        /// Setting this raises TextChanged, which runs RememberUsername and can persist the value
        /// to the user settings at once.
        /// </summary>
        public string Username
        {
            get { return txtGebruikernaam.Text; }
            set { txtGebruikernaam.Text = value; }
        }

        public string Password
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        public string NaamFormulier
        {
            // The type name is the key Taalmodule uses to look up this form's messages.
            get { return GetType().Name; }
        }

        /// <summary>
        /// The first ToonBeschikbarePeriodes call runs in whatever mode is checked. When the form
        /// was in single mode, the consolidation's own periods arrive only through the radio switch
        /// below, via radioCheckChanged and LaadConsolidaties.
        /// </summary>
        public Consolidatie Consolidatie
        {
            get { return _conslidatie; }
            set
            {
                _conslidatie = value;

                // Both selection changes below re-enter this setter through
                // cmbKlantrelaties_SelectedIndexChanged. The second pass selects the same index,
                // so no further event fires and the loop stops.
                ToonBeschikbarePeriodes();

                if (_conslidatie != null)
                {
                    // Check the radio before searching by name. Switching it fires
                    // radioCheckChanged, which rebinds the combobox to the consolidations, so
                    // FindStringExact searches the right list.
                    this.rdbGeconsolideerd.Checked = true;
                    this.cmbKlantrelaties.SelectedIndex = this.cmbKlantrelaties.FindStringExact(_conslidatie.ConsolidatieNaam);
                }
                else
                {
                    cmbKlantrelaties.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// This decides which path list GetPeriode1 and GetPeriode2 read from.
        /// </summary>
        public bool ExportConsolidatie
        {
            get { return this.rdbGeconsolideerd.Checked; }
        }
        private Consolidatie _conslidatie;

        /// <summary>
        /// A non-null client never changes the radio, so in consolidated mode FindStringExact below
        /// searches consolidation names.
        /// </summary>
        public Klantrelatie Klantrelatie
        {
            get { return _Klantrelatie; }
            set
            {
                _Klantrelatie = value;

                ToonBeschikbarePeriodes();

                if (_Klantrelatie == null)
                {
                    // Single mode is forced only when no consolidation is set. Clearing the client
                    // therefore leaves consolidated mode as it is.
                    if (this.Consolidatie == null) this.rdbEnkelvoudig.Checked = true;
                    cmbKlantrelaties.SelectedIndex = -1;
                }
                else if (cmbKlantrelaties.SelectedItem != _Klantrelatie)
                {
                    // SelectedItem is compared by reference, so a re-entry from
                    // cmbKlantrelaties_SelectedIndexChanged with the selected object skips this
                    // branch. An outside value with the same Handelsnaam_Rapportage selects the
                    // list's own object, and the handler then stores that object in place of the
                    // assigned one.
                    cmbKlantrelaties.SelectedIndex = this.cmbKlantrelaties.FindStringExact(_Klantrelatie.Handelsnaam_Rapportage);
                }
            }
        }
        private Klantrelatie _Klantrelatie;

        /// <summary>
        /// ValidationProvider for all controls on the screen
        /// </summary>
        public ValidationProvider ValidationProvider
        {
            get { return this.validationProvider; }
        }

        #endregion

        #region Begin Private Functions

        /// <summary>
        /// Loads all klantrelaties in combobox
        /// </summary>
        private void LaadKlantrelaties()
        {
            // Setting DataSource moves the selection and would raise SelectedIndexChanged. That
            // would put the first item into Klantrelatie and read its source files, so the handler
            // is detached while binding.
            this.cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // Clients whose AantalPeriodes key is above 12 are not listed, so assigning one of
            // them to Klantrelatie finds no matching item.
            this.cmbKlantrelaties.DataSource =
                DataUtilities.KlantrelatiesGebruikerZonderKostenplaatsen.Where(x => x.AantalPeriodes.Key <= 12).ToList();

            // FindStringExact compares against the displayed text, so this member must be the same
            // property that the Klantrelatie setter and the lookup below search for.
            this.cmbKlantrelaties.DisplayMember = "Handelsnaam_Rapportage";
            // Reattaching before the selection below lets that assignment raise the handler and
            // load the client.
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

            if (Klantrelatie == null)
                this.cmbKlantrelaties.SelectedIndex = -1;
            else
            {
                var index = this.cmbKlantrelaties.FindStringExact(Klantrelatie.Handelsnaam_Rapportage);
                // Assigning an index that is already selected raises no event, so the periods are
                // loaded directly, as when the client is the first item and binding left index 0
                // selected. Any other index is assigned and, when it differs, reaches the handler.
                if (index >= 0 && index == this.cmbKlantrelaties.SelectedIndex)
                    ToonBeschikbarePeriodes();
                else
                    this.cmbKlantrelaties.SelectedIndex = index;
            }
        }
        /// <summary>
        /// Laadt alle Consolidaties in die gekoppeld zijn aan de gebruiker.
        /// </summary>
        private void LaadConsolidaties()
        {
            // Detached for the same reason as in LaadKlantrelaties, so binding does not silently
            // pick the first consolidation.
            this.cmbKlantrelaties.SelectedIndexChanged -= new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            this.cmbKlantrelaties.DataSource = DataUtilities.ConsolidatiesGebruiker;
            // ConsolidatieNaam is also the name the Consolidatie setter and the lookup below pass
            // to FindStringExact, so these must stay in step.
            this.cmbKlantrelaties.DisplayMember = "ConsolidatieNaam";
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);

            if (Consolidatie == null)
                this.cmbKlantrelaties.SelectedIndex = -1;
            else
            {
                var index = this.cmbKlantrelaties.FindStringExact(Consolidatie.ConsolidatieNaam);
                if (index >= 0 && index == this.cmbKlantrelaties.SelectedIndex)
                    ToonBeschikbarePeriodes();
                else
                    this.cmbKlantrelaties.SelectedIndex = index;
            }
        }
        /// <summary>
        /// Builds a new label-to-control map on each call. The constructor passes it with the
        /// validation provider to PCSchermLayout.ZetTeksten, and Add throws if a label appears
        /// twice.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            Dictionary<Label, Control> labelControlMap = new Dictionary<Label, Control>();

            labelControlMap.Add(this.lblKlantrelatie, this.cmbKlantrelaties);
            labelControlMap.Add(this.lblPeriode1, this.cmbPeriode1);
            labelControlMap.Add(this.lblPeriode2, this.cmbPeriode2);
            labelControlMap.Add(this.lblGebruikersnaam, this.txtGebruikernaam);

            return labelControlMap;
        }

        /// <summary>
        /// Rebuilds both period lists from the checked radio and the Klantrelatie or Consolidatie
        /// value. Both property setters and both load methods call it.
        /// </summary>
        private void ToonBeschikbarePeriodes()
        {
            // Clearing first means every early return below leaves both lists empty rather than
            // showing the previous choice's periods.
            this.cmbPeriode1.Items.Clear();
            this.cmbPeriode1.Text = string.Empty;
            this.cmbPeriode2.Items.Clear();
            this.cmbPeriode2.Text = string.Empty;

            // With no client or consolidation for the current mode, both period lists stay empty,
            // so the required-field rules on them fail.
            if (Klantrelatie == null && rdbEnkelvoudig.Checked)
                return;

            if (Consolidatie == null && rdbGeconsolideerd.Checked)
                return;

            List<string> beschikbarePeriodes;

            if (Klantrelatie != null && rdbEnkelvoudig.Checked)
            {
                // A fresh list is built and read on every call, so reselecting the same client
                // reads its source files again.
                this.bronbestandPadLijst = new BronbestandPadLijst(Klantrelatie.Handelsnaam);

                // If the files cannot be read, a message is shown and the period lists are left
                // empty.
                if (!this.bronbestandPadLijst.Inlezen())
                {
                    MessageBox.Show(Taalmodule.GetInstance()
                         .Foutmelding(NaamFormulier, "InlezenBronbestanden"), "", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    return;
                }
                // GetPeriode1 and GetPeriode2 later pass these keys to the path list's own
                // indexer, so each key must also be a key of that list.
                beschikbarePeriodes = this.bronbestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToList();
            }
            else if (Consolidatie != null && rdbGeconsolideerd.Checked)
            {
                consolidatiebestandPadLijst = new ConsolidatiebestandPadLijst(Consolidatie.ConsolidatieNaam);
                consolidatiebestandPadLijst.Inlezen(ConsolidatieBestand.BestandType.ACTUALS);
                beschikbarePeriodes = this.consolidatiebestandPadLijst.LijstMetBeschikbarePeriodes.Keys.ToList();
            }
            else
            {
                // Reached only when neither radio is checked. The period lists then stay empty.
                return;
            }

            // Both comboboxes get the same keys in the same order, and nothing here stops an end
            // period earlier than the start. In that case GetRelevantFilesAndDates returns no
            // files.
            this.cmbPeriode1.Items.AddRange(beschikbarePeriodes.ToArray());
            this.cmbPeriode2.Items.AddRange(beschikbarePeriodes.ToArray());
        }
        #endregion

        #region Constructor

        public FrmFyndooAdvise()
        {
            // InitializeComponent must run first, because it creates the controls and wires the
            // radio, combobox, text and checkbox handlers that VulVeldenVoor relies on.
            InitializeComponent();


            // Lanlerix default settings
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        private void VulVeldenVoor()
        {
            // Disabling the radio only blocks the user. Code such as the Consolidatie setter can
            // still check it.
            rdbGeconsolideerd.Enabled = ConfigMgr.ConsolidatieModule;

            // This runs from the constructor, before any caller can set Consolidatie, so single
            // mode is selected here. That check fires radioCheckChanged, which first fills the
            // client combobox.
            if (Consolidatie != null) rdbGeconsolideerd.Checked = true;
            else rdbEnkelvoudig.Checked = true;

            // When remember username is set, load it
            if (!string.IsNullOrEmpty(Properties.Settings.Default.FinanUsername))
            {
                // The box must be checked before the text is set. The TextChanged save in
                // RememberUsername would otherwise write an empty value over the stored name.
                this.cbRememberUsername.Checked = true;
                // Setting the text raises TextChanged, so RememberUsername writes the same name
                // back and saves the settings once more.
                this.txtGebruikernaam.Text = Properties.Settings.Default.FinanUsername;
            }

            if (!string.IsNullOrEmpty(Properties.Settings.Default.FinanPassword))
            {
                // The pass phrase is a shared setting on RijndaelEncryptor, so it is set right
                // before each call. Encrypt and Decrypt use the same per-user code, which lets the
                // stored value round-trip.
                RijndaelEncryptor.PassPhrase = ConfigMgr.UniekeGebruikersCode;
                var enryptedPassword = Properties.Settings.Default.FinanPassword;
                var decryptedPassword = RijndaelEncryptor.Decrypt(enryptedPassword);
                // Checking the box fires RememberPassword while the password box is still empty,
                // which stores an empty value. The stored text was already read above, and setting
                // the text below encrypts and saves it again.
                this.cbRememberPassword.Checked = true;
                this.txtWachtwoord.Text = decryptedPassword;
            }
        }

        #endregion

        #region Private functions

        private void RememberUsername()
        {
            // An unchecked box or an empty name clears the stored username. This runs on every
            // keystroke through txtUsername_TextChanged.
            if (this.cbRememberUsername.Checked == true && !string.IsNullOrEmpty(this.txtGebruikernaam.Text))
            {
                Properties.Settings.Default.FinanUsername = this.txtGebruikernaam.Text;
            }
            else
            {
                Properties.Settings.Default.FinanUsername = "";
            }

            Properties.Settings.Default.Save();
        }

        private void RememberPassword()
        {
            var plainPassword = txtWachtwoord.Text;
            var encryptedPassword = "";

            // The stored value is empty unless the box is checked and a password is typed. It is
            // re-encrypted and saved on every keystroke.
            if (this.cbRememberPassword.Checked == true && !string.IsNullOrEmpty(plainPassword))
            {
                RijndaelEncryptor.PassPhrase = ConfigMgr.UniekeGebruikersCode;
                encryptedPassword = RijndaelEncryptor.Encrypt(plainPassword);
            }

            // Unchecking the box stores an empty string. On the next start VulVeldenVoor then
            // skips the password block, leaving the box unchecked and the field empty as designed.
            Properties.Settings.Default.FinanPassword = encryptedPassword;
            Properties.Settings.Default.Save();
        }
        #endregion Private functions

        #region Events

        private void cmbKlantrelaties_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The `as` cast yields null when nothing is selected, which clears the property and
            // empties the period lists.
            if (rdbEnkelvoudig.Checked)
                this.Klantrelatie = this.cmbKlantrelaties.SelectedItem as Klantrelatie;
            else if (rdbGeconsolideerd.Checked)
                this.Consolidatie = this.cmbKlantrelaties.SelectedItem as Consolidatie;
        }

        private void cbRemember_CheckedChanged(object sender, EventArgs e)
        {
            // One handler serves both checkboxes, and the sender decides which setting is saved.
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
        /// Both radios share this handler, so one switch runs it twice. Each run looks only at
        /// rdbGeconsolideerd, so both runs load the same list.
        /// </summary>
        private void radioCheckChanged(object sender, EventArgs e)
        {
            if (rdbGeconsolideerd.Checked)
            {
                this.LaadConsolidaties();
                // The two labels share one position beside the combobox, so toggling Visible swaps
                // its caption.
                this.lblConsolidatie.Visible = true;
                this.lblKlantrelatie.Visible = false;
            }
            else
            {
                this.LaadKlantrelaties();
                this.lblKlantrelatie.Visible = true;
                this.lblConsolidatie.Visible = false;
            }
        }
        #endregion Events

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFyndooAdvise));
            var validationRule2 = new Noogen.Validation.ValidationRule();
            var validationRule4 = new Noogen.Validation.ValidationRule();
            var validationRule5 = new Noogen.Validation.ValidationRule();
            var validationRule6 = new Noogen.Validation.ValidationRule();
            var validationRule7 = new Noogen.Validation.ValidationRule();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.validationProvider = new Noogen.Validation.ValidationProvider(this.components);
            this.cmbPeriode1 = new System.Windows.Forms.ComboBox();
            this.cmbPeriode2 = new System.Windows.Forms.ComboBox();
            this.txtGebruikernaam = new System.Windows.Forms.TextBox();
            this.cmbKlantrelaties = new System.Windows.Forms.ComboBox();
            this.txtWachtwoord = new System.Windows.Forms.TextBox();
            this.lblPeriode1 = new System.Windows.Forms.Label();
            this.lblPeriode1Verplicht = new System.Windows.Forms.Label();
            this.lblPeriode2 = new System.Windows.Forms.Label();
            this.lblPeriode2Verplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaamVerplicht = new System.Windows.Forms.Label();
            this.lblGebruikersnaam = new System.Windows.Forms.Label();
            this.lblKlantrelatie = new System.Windows.Forms.Label();
            this.lblVerplichtVeld = new System.Windows.Forms.Label();
            this.lblKlantrelatieVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoordVerplicht = new System.Windows.Forms.Label();
            this.lblWachtwoord = new System.Windows.Forms.Label();
            this.cbRememberPassword = new System.Windows.Forms.CheckBox();
            this.cbRememberUsername = new System.Windows.Forms.CheckBox();
            this.rdbGeconsolideerd = new System.Windows.Forms.RadioButton();
            this.rdbEnkelvoudig = new System.Windows.Forms.RadioButton();
            this.lblConsolidatie = new System.Windows.Forms.Label();
            this.lblRememberUsername = new System.Windows.Forms.Label();
            this.lblRememberPassword = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // validationProvider
            // 
            this.validationProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            // 
            // cmbPeriode1
            // 
            this.cmbPeriode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode1.FormattingEnabled = true;
            this.cmbPeriode1.Location = new System.Drawing.Point(224, 90);
            this.cmbPeriode1.Name = "cmbPeriode1";
            this.cmbPeriode1.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode1.TabIndex = 4;
            validationRule2.ErrorMessage = "%ControlName%";
            validationRule2.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode1, validationRule2);
            // 
            // cmbPeriode2
            // 
            this.cmbPeriode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriode2.FormattingEnabled = true;
            this.cmbPeriode2.Location = new System.Drawing.Point(224, 62);
            this.cmbPeriode2.Name = "cmbPeriode2";
            this.cmbPeriode2.Size = new System.Drawing.Size(437, 22);
            this.cmbPeriode2.TabIndex = 7;
            validationRule4.ErrorMessage = "%ControlName%";
            validationRule4.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbPeriode2, validationRule4);
            // 
            // txtGebruikernaam
            // 
            this.txtGebruikernaam.BackColor = System.Drawing.SystemColors.Window;
            this.txtGebruikernaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGebruikernaam.Location = new System.Drawing.Point(224, 118);
            this.txtGebruikernaam.Margin = new System.Windows.Forms.Padding(2);
            this.txtGebruikernaam.Name = "txtGebruikernaam";
            this.txtGebruikernaam.Size = new System.Drawing.Size(437, 22);
            this.txtGebruikernaam.TabIndex = 10;
            validationRule5.ErrorMessage = "%ControlName%";
            validationRule5.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtGebruikernaam, validationRule5);
            this.txtGebruikernaam.TextChanged += new System.EventHandler(this.txtUsername_TextChanged);
            // 
            // cmbKlantrelaties
            // 
            this.cmbKlantrelaties.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKlantrelaties.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbKlantrelaties.FormattingEnabled = true;
            this.cmbKlantrelaties.Location = new System.Drawing.Point(224, 34);
            this.cmbKlantrelaties.MaxDropDownItems = 25;
            this.cmbKlantrelaties.MaxLength = 100;
            this.cmbKlantrelaties.Name = "cmbKlantrelaties";
            this.cmbKlantrelaties.Size = new System.Drawing.Size(437, 22);
            this.cmbKlantrelaties.TabIndex = 1;
            validationRule6.IsRequired = true;
            this.validationProvider.SetValidationRule(this.cmbKlantrelaties, validationRule6);
            this.cmbKlantrelaties.SelectedIndexChanged += new System.EventHandler(this.cmbKlantrelaties_SelectedIndexChanged);
            // 
            // txtWachtwoord
            // 
            this.txtWachtwoord.BackColor = System.Drawing.SystemColors.Window;
            this.txtWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtWachtwoord.Location = new System.Drawing.Point(224, 144);
            this.txtWachtwoord.Margin = new System.Windows.Forms.Padding(2);
            this.txtWachtwoord.Name = "txtWachtwoord";
            this.txtWachtwoord.PasswordChar = '*';
            this.txtWachtwoord.Size = new System.Drawing.Size(437, 22);
            this.txtWachtwoord.TabIndex = 13;
            validationRule7.ErrorMessage = "%ControlName%";
            validationRule7.IsRequired = true;
            this.validationProvider.SetValidationRule(this.txtWachtwoord, validationRule7);
            this.txtWachtwoord.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // lblPeriode1
            // 
            this.lblPeriode1.AutoSize = true;
            this.lblPeriode1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1.Location = new System.Drawing.Point(16, 93);
            this.lblPeriode1.Name = "lblPeriode1";
            this.lblPeriode1.Size = new System.Drawing.Size(46, 14);
            this.lblPeriode1.TabIndex = 3;
            this.lblPeriode1.Text = "PStart";
            // 
            // lblPeriode1Verplicht
            // 
            this.lblPeriode1Verplicht.AutoSize = true;
            this.lblPeriode1Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode1Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode1Verplicht.Location = new System.Drawing.Point(662, 62);
            this.lblPeriode1Verplicht.Name = "lblPeriode1Verplicht";
            this.lblPeriode1Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode1Verplicht.TabIndex = 5;
            this.lblPeriode1Verplicht.Text = "*";
            // 
            // lblPeriode2
            // 
            this.lblPeriode2.AutoSize = true;
            this.lblPeriode2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2.Location = new System.Drawing.Point(16, 65);
            this.lblPeriode2.Name = "lblPeriode2";
            this.lblPeriode2.Size = new System.Drawing.Size(42, 14);
            this.lblPeriode2.TabIndex = 6;
            this.lblPeriode2.Text = "PEind";
            // 
            // lblPeriode2Verplicht
            // 
            this.lblPeriode2Verplicht.AutoSize = true;
            this.lblPeriode2Verplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriode2Verplicht.ForeColor = System.Drawing.Color.Black;
            this.lblPeriode2Verplicht.Location = new System.Drawing.Point(662, 90);
            this.lblPeriode2Verplicht.Name = "lblPeriode2Verplicht";
            this.lblPeriode2Verplicht.Size = new System.Drawing.Size(15, 14);
            this.lblPeriode2Verplicht.TabIndex = 8;
            this.lblPeriode2Verplicht.Text = "*";
            // 
            // lblGebruikersnaamVerplicht
            // 
            this.lblGebruikersnaamVerplicht.AutoSize = true;
            this.lblGebruikersnaamVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaamVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblGebruikersnaamVerplicht.Location = new System.Drawing.Point(662, 117);
            this.lblGebruikersnaamVerplicht.Name = "lblGebruikersnaamVerplicht";
            this.lblGebruikersnaamVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblGebruikersnaamVerplicht.TabIndex = 11;
            this.lblGebruikersnaamVerplicht.Text = "*";
            // 
            // lblGebruikersnaam
            // 
            this.lblGebruikersnaam.AutoSize = true;
            this.lblGebruikersnaam.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGebruikersnaam.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblGebruikersnaam.Location = new System.Drawing.Point(16, 121);
            this.lblGebruikersnaam.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblGebruikersnaam.Name = "lblGebruikersnaam";
            this.lblGebruikersnaam.Size = new System.Drawing.Size(110, 14);
            this.lblGebruikersnaam.TabIndex = 9;
            this.lblGebruikersnaam.Text = "Gebruikersnaam";
            // 
            // lblKlantrelatie
            // 
            this.lblKlantrelatie.AutoSize = true;
            this.lblKlantrelatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatie.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatie.Location = new System.Drawing.Point(16, 37);
            this.lblKlantrelatie.Name = "lblKlantrelatie";
            this.lblKlantrelatie.Size = new System.Drawing.Size(79, 14);
            this.lblKlantrelatie.TabIndex = 0;
            this.lblKlantrelatie.Text = "Klantrelatie";
            // 
            // lblVerplichtVeld
            // 
            this.lblVerplichtVeld.AutoSize = true;
            this.lblVerplichtVeld.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVerplichtVeld.ForeColor = System.Drawing.Color.Black;
            this.lblVerplichtVeld.Location = new System.Drawing.Point(16, 234);
            this.lblVerplichtVeld.Name = "lblVerplichtVeld";
            this.lblVerplichtVeld.Size = new System.Drawing.Size(148, 14);
            this.lblVerplichtVeld.TabIndex = 15;
            this.lblVerplichtVeld.Text = "* Dit veld is verplicht";
            // 
            // lblKlantrelatieVerplicht
            // 
            this.lblKlantrelatieVerplicht.AutoSize = true;
            this.lblKlantrelatieVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblKlantrelatieVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblKlantrelatieVerplicht.Location = new System.Drawing.Point(662, 34);
            this.lblKlantrelatieVerplicht.Name = "lblKlantrelatieVerplicht";
            this.lblKlantrelatieVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblKlantrelatieVerplicht.TabIndex = 2;
            this.lblKlantrelatieVerplicht.Text = "*";
            // 
            // lblWachtwoordVerplicht
            // 
            this.lblWachtwoordVerplicht.AutoSize = true;
            this.lblWachtwoordVerplicht.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoordVerplicht.ForeColor = System.Drawing.Color.Black;
            this.lblWachtwoordVerplicht.Location = new System.Drawing.Point(662, 143);
            this.lblWachtwoordVerplicht.Name = "lblWachtwoordVerplicht";
            this.lblWachtwoordVerplicht.Size = new System.Drawing.Size(15, 14);
            this.lblWachtwoordVerplicht.TabIndex = 14;
            this.lblWachtwoordVerplicht.Text = "*";
            // 
            // lblWachtwoord
            // 
            this.lblWachtwoord.AutoSize = true;
            this.lblWachtwoord.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWachtwoord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWachtwoord.Location = new System.Drawing.Point(16, 149);
            this.lblWachtwoord.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblWachtwoord.Name = "lblWachtwoord";
            this.lblWachtwoord.Size = new System.Drawing.Size(86, 14);
            this.lblWachtwoord.TabIndex = 12;
            this.lblWachtwoord.Text = "Wachtwoord";
            // 
            // cbRememberPassword
            // 
            this.cbRememberPassword.AutoSize = true;
            this.cbRememberPassword.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbRememberPassword.Location = new System.Drawing.Point(224, 206);
            this.cbRememberPassword.Name = "cbRememberPassword";
            this.cbRememberPassword.Size = new System.Drawing.Size(15, 14);
            this.cbRememberPassword.TabIndex = 137;
            this.cbRememberPassword.UseVisualStyleBackColor = true;
            this.cbRememberPassword.CheckedChanged += new System.EventHandler(this.cbRemember_CheckedChanged);
            // 
            // cbRememberUsername
            // 
            this.cbRememberUsername.AutoSize = true;
            this.cbRememberUsername.Checked = true;
            this.cbRememberUsername.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbRememberUsername.Font = new System.Drawing.Font("Verdana", 9F);
            this.cbRememberUsername.Location = new System.Drawing.Point(224, 179);
            this.cbRememberUsername.Name = "cbRememberUsername";
            this.cbRememberUsername.Size = new System.Drawing.Size(15, 14);
            this.cbRememberUsername.TabIndex = 136;
            this.cbRememberUsername.UseVisualStyleBackColor = true;
            this.cbRememberUsername.CheckedChanged += new System.EventHandler(this.cbRemember_CheckedChanged);
            // 
            // rdbGeconsolideerd
            // 
            this.rdbGeconsolideerd.AutoSize = true;
            this.rdbGeconsolideerd.Location = new System.Drawing.Point(224, 9);
            this.rdbGeconsolideerd.Name = "rdbGeconsolideerd";
            this.rdbGeconsolideerd.Size = new System.Drawing.Size(122, 18);
            this.rdbGeconsolideerd.TabIndex = 141;
            this.rdbGeconsolideerd.TabStop = true;
            this.rdbGeconsolideerd.Text = "Geconsolideerd";
            this.rdbGeconsolideerd.UseVisualStyleBackColor = true;
            this.rdbGeconsolideerd.CheckedChanged += new System.EventHandler(this.radioCheckChanged);
            // 
            // rdbEnkelvoudig
            // 
            this.rdbEnkelvoudig.AutoSize = true;
            this.rdbEnkelvoudig.Location = new System.Drawing.Point(19, 9);
            this.rdbEnkelvoudig.Name = "rdbEnkelvoudig";
            this.rdbEnkelvoudig.Size = new System.Drawing.Size(101, 18);
            this.rdbEnkelvoudig.TabIndex = 140;
            this.rdbEnkelvoudig.TabStop = true;
            this.rdbEnkelvoudig.Text = "Enkelvoudig";
            this.rdbEnkelvoudig.UseVisualStyleBackColor = true;
            this.rdbEnkelvoudig.CheckedChanged += new System.EventHandler(this.radioCheckChanged);
            // 
            // lblConsolidatie
            // 
            this.lblConsolidatie.AutoSize = true;
            this.lblConsolidatie.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsolidatie.ForeColor = System.Drawing.Color.Black;
            this.lblConsolidatie.Location = new System.Drawing.Point(16, 37);
            this.lblConsolidatie.Name = "lblConsolidatie";
            this.lblConsolidatie.Size = new System.Drawing.Size(85, 14);
            this.lblConsolidatie.TabIndex = 142;
            this.lblConsolidatie.Text = "Consolidatie";
            // 
            // lblRememberUsername
            // 
            this.lblRememberUsername.AutoSize = true;
            this.lblRememberUsername.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRememberUsername.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRememberUsername.Location = new System.Drawing.Point(16, 177);
            this.lblRememberUsername.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRememberUsername.Name = "lblRememberUsername";
            this.lblRememberUsername.Size = new System.Drawing.Size(183, 14);
            this.lblRememberUsername.TabIndex = 143;
            this.lblRememberUsername.Text = "Gebruikersnaam onthouden";
            // 
            // lblRememberPassword
            // 
            this.lblRememberPassword.AutoSize = true;
            this.lblRememberPassword.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRememberPassword.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRememberPassword.Location = new System.Drawing.Point(16, 205);
            this.lblRememberPassword.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblRememberPassword.Name = "lblRememberPassword";
            this.lblRememberPassword.Size = new System.Drawing.Size(140, 14);
            this.lblRememberPassword.TabIndex = 144;
            this.lblRememberPassword.Text = "Wachtwoord opslaan";
            // 
            // FrmFyndooAdvise
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(719, 256);
            this.Controls.Add(this.lblRememberPassword);
            this.Controls.Add(this.lblRememberUsername);
            this.Controls.Add(this.lblConsolidatie);
            this.Controls.Add(this.rdbGeconsolideerd);
            this.Controls.Add(this.rdbEnkelvoudig);
            this.Controls.Add(this.cbRememberPassword);
            this.Controls.Add(this.cbRememberUsername);
            this.Controls.Add(this.lblWachtwoordVerplicht);
            this.Controls.Add(this.lblWachtwoord);
            this.Controls.Add(this.txtWachtwoord);
            this.Controls.Add(this.cmbKlantrelaties);
            this.Controls.Add(this.lblKlantrelatieVerplicht);
            this.Controls.Add(this.lblVerplichtVeld);
            this.Controls.Add(this.lblKlantrelatie);
            this.Controls.Add(this.lblGebruikersnaamVerplicht);
            this.Controls.Add(this.lblGebruikersnaam);
            this.Controls.Add(this.txtGebruikernaam);
            this.Controls.Add(this.lblPeriode2Verplicht);
            this.Controls.Add(this.cmbPeriode2);
            this.Controls.Add(this.lblPeriode2);
            this.Controls.Add(this.lblPeriode1Verplicht);
            this.Controls.Add(this.cmbPeriode1);
            this.Controls.Add(this.lblPeriode1);
            this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmFyndooAdvise";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmFyndooAdvise";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblPeriode1;
        /// <summary>
        /// The DropDownList style means only the period keys added by ToonBeschikbarePeriodes can
        /// be chosen. InitializeComponent sets a required-field rule on it.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbPeriode1;
        private System.Windows.Forms.Label lblPeriode1Verplicht;
        private System.Windows.Forms.Label lblPeriode2;
        private System.Windows.Forms.ComboBox cmbPeriode2;
        private System.Windows.Forms.Label lblPeriode2Verplicht;
        private Noogen.Validation.ValidationProvider validationProvider;
        private System.Windows.Forms.Label lblGebruikersnaamVerplicht;
        private System.Windows.Forms.Label lblGebruikersnaam;
        private System.Windows.Forms.TextBox txtGebruikernaam;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Label lblKlantrelatie;
        private System.Windows.Forms.Label lblVerplichtVeld;
        /// <summary>
        /// Bound to clients or consolidations depending on the radio. Its SelectedIndexChanged
        /// handler is wired in InitializeComponent and detached around each rebind.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbKlantrelaties;
        private System.Windows.Forms.Label lblKlantrelatieVerplicht;
        private System.Windows.Forms.Label lblWachtwoordVerplicht;
        private System.Windows.Forms.Label lblWachtwoord;
        private System.Windows.Forms.TextBox txtWachtwoord;
        /// <summary>
        /// Starts unchecked. cbRememberUsername starts checked in InitializeComponent without
        /// raising CheckedChanged, because its handler is attached after Checked is set.
        /// </summary>
        private System.Windows.Forms.CheckBox cbRememberPassword;
        private System.Windows.Forms.CheckBox cbRememberUsername;
        private System.Windows.Forms.RadioButton rdbGeconsolideerd;
        private System.Windows.Forms.RadioButton rdbEnkelvoudig;
        private System.Windows.Forms.Label lblConsolidatie;
        private System.Windows.Forms.Label lblRememberUsername;
        private System.Windows.Forms.Label lblRememberPassword;
        #endregion

    }
}
