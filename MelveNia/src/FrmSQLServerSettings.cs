/*
 * Edits the SQL Server connection settings held in ConfigMgr. When the form is created it copies
 * the current values into the restore fields, loads them into the controls, and shows or hides the
 * SQL fields to match chkLanlerixSQL. The three picture-box buttons test the connection, convert
 * from XML to SQL, or save. Each one first validates the fields, then writes the control values
 * into ConfigMgr with OpslaanSettings before calling DataUtilities, and calls RestoreSettings on
 * failure to put the copied values back. The result-per-period checkbox differs: it writes to
 * ConfigMgr on every change and is not part of the restore copy.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BelvaRix;
using ZenriMex;
using ValbeVel;
using MelveVik;
using DalviVan.BPC;

namespace MelveNia
{
    public partial class FrmSQLServerSettings : Form
    {
        /// <summary>
        /// The runtime type name, used as the form key for every Taalmodule message lookup in this
        /// class.
        /// </summary>
        public String NaamFormulier
        {
            get { return GetType().Name; }
        }
        /// <summary>
        /// Optional main form; when it is set, its cached client list, client, consolidation and
        /// source file are cleared after each successful database operation, and when it is null
        /// that step is skipped.
        /// </summary>
        public Lanlerix Hoofdscherm { get; set; }

        /// <summary>
        /// Field initializers run before the constructor body, so these fields hold the ConfigMgr
        /// values as they were when this instance was created. RestoreSettings copies them back
        /// after a failed or cancelled operation.
        /// </summary>
        private Boolean restoreLanlerixSQL = ConfigMgr.LanlerixSQL;
        private String restoreLanlerixSQLServer = ConfigMgr.LanlerixSQLServer;
        private String restoreLanlerixSQLDatabase = ConfigMgr.LanlerixSQLDatabase;
        private String restoreLanlerixSQLGebruikersnaam = ConfigMgr.LanlerixSQLGebruikersnaam;
        private String restoreLanlerixSQLWachtwoord = ConfigMgr.LanlerixSQLWachtwoord;
        private String restoreLanlerixSQLTimeoutVerbinding = ConfigMgr.LanlerixSQLTimeoutVerbinding;
        private String restoreLanlerixSQLTimeoutCommando = ConfigMgr.LanlerixSQLTimeoutCommando;
        private String restoreLanlerixSQLConnectionString = ConfigMgr.LanlerixSQLConnectionString;

        /// <summary>
        /// The form flag is passed on to PCSchermLayout.UitlijnenVelden and also decides whether
        /// the form is centred on its parent.
        /// </summary>
        public FrmSQLServerSettings(Boolean form = false)
        {
            InitializeComponent();

            if (ConfigMgr.CynetoVersie)
            {
                Icon = GlobalResources.Cyneto;
            }
            else
            {
                Icon = GlobalResources.basisicon14;
            }

            // These keep the rules the designer attached, so TonenVerbergenVelden can detach them
            // by setting null while the SQL fields are hidden and attach them again when the
            // fields are shown.
            valSQLServer = validationProvider.GetValidationRule(cmbSQLServer);
            valDatabase = validationProvider.GetValidationRule(txtDatabase);
            valTimeoutVerbinding = validationProvider.GetValidationRule(txtTimeoutVerbinding);
            valTimeoutCommando = validationProvider.GetValidationRule(txtTimeoutCommando);

            // Abort remains the result unless pctbOpslaan_Click reaches its success path and sets
            // OK, so a caller can tell a completed save from a dismissal.
            DialogResult = DialogResult.Abort;

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSQLServerSettings));

            this.Icon = GlobalResources.basisicon14;

            if (ConfigMgr.MelsalixVersie)
            {
                pctbConversieXMLnaarSQL.Visible = true;
                chkLanlerixSQL.Visible = true;
                lblLanlerixSQL.Visible = true;
            }
            else
            {
                pctbConversieXMLnaarSQL.Visible = true;
                chkLanlerixSQL.Visible = true;
                lblLanlerixSQL.Visible = true;
            }

            // Turns on user painting with double buffering, and a full redraw when the form is
            // resized.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // In the designer layout each bold label sits inside the bounds of its 147x30 picture
            // box, for example lblOpslaan at (584,324) inside pctbOpslaan at (555,316). This map
            // tells SchermInitialisatie which label belongs to which button image.
            Dictionary<Label, PictureBox> koppelKnoppenAanLabelsPictureBoxen = new Dictionary<Label, PictureBox>();

            koppelKnoppenAanLabelsPictureBoxen.Add(lblControleerVerbinding, pctbControleerVerbinding);
            koppelKnoppenAanLabelsPictureBoxen.Add(lblConversieXMLnaarSQL, pctbConversieXMLnaarSQL);
            koppelKnoppenAanLabelsPictureBoxen.Add(lblOpslaan, pctbOpslaan);

            PCSchermLayout.SchermInitialisatie(this, koppelKnoppenAanLabelsPictureBoxen, true);

            // All three buttons get the same long button background image from this assembly.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbControleerVerbinding, Plaatjes.KnopAchtergrondLang.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbConversieXMLnaarSQL, Plaatjes.KnopAchtergrondLang.ToString());
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbOpslaan, Plaatjes.KnopAchtergrondLang.ToString());

            PCSchermLayout.UitlijnenVelden(this, 0, form);

            PCSchermLayout.TekenVelden(this);

            // Captions are set before LezenSettings fills the fields with the stored values.
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());

            // Assigning the stored value can raise CheckedChanged, which only writes that same
            // value back to ConfigMgr.
            chkResultaatValutaPerPeriode.Checked = ConfigMgr.ValutaResultaatPerPeriode;

            // Setting chkLanlerixSQL.Checked raises CheckedChanged only when the value actually
            // changes, so the explicit call below is still needed when it stays false.
            LezenSettings();
            TonenVerbergenVelden();

            if (form)
            {
                CenterToParent();
            }
        }

        /// <summary>
        /// Pairs each input control with its caption label for ZetTeksten. The connection string
        /// and the two checkboxes are not in this map.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control> {
                {lblSQLServer, cmbSQLServer},
                {lblDatabase, txtDatabase},
                {lblTimeoutVerbinding, txtTimeoutVerbinding},
                {lblTimeoutCommando, txtTimeoutCommando},
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblWachtwoord, txtWachtwoord}
            };
        }

        /// <summary>
        /// Every SQL field and both database buttons follow chkLanlerixSQL, including the
        /// result-per-period option.
        /// </summary>
        private void TonenVerbergenVelden()
        {
            lblSQLServer.Visible = chkLanlerixSQL.Checked;
            cmbSQLServer.Visible = chkLanlerixSQL.Checked;
            btnBrowseSQLServer.Visible = chkLanlerixSQL.Checked;
            lblDatabase.Visible = chkLanlerixSQL.Checked;
            txtDatabase.Visible = chkLanlerixSQL.Checked;
            lblWachtwoord.Visible = chkLanlerixSQL.Checked;
            txtWachtwoord.Visible = chkLanlerixSQL.Checked;
            lblGebruikersnaam.Visible = chkLanlerixSQL.Checked;
            txtGebruikersnaam.Visible = chkLanlerixSQL.Checked;
            lblTimeoutVerbinding.Visible = chkLanlerixSQL.Checked;
            txtTimeoutVerbinding.Visible = chkLanlerixSQL.Checked;
            lblTimeoutCommando.Visible = chkLanlerixSQL.Checked;
            txtTimeoutCommando.Visible = chkLanlerixSQL.Checked;
            lblConnectionString.Visible = chkLanlerixSQL.Checked;
            txtConnectionString.Visible = chkLanlerixSQL.Checked;
            lblControleerVerbinding.Visible = chkLanlerixSQL.Checked;
            pctbControleerVerbinding.Visible = chkLanlerixSQL.Checked;
            lblConversieXMLnaarSQL.Visible = chkLanlerixSQL.Checked;
            pctbConversieXMLnaarSQL.Visible = chkLanlerixSQL.Checked;
            lblResultaatValutaPerPeriode.Visible = chkLanlerixSQL.Checked;
            chkResultaatValutaPerPeriode.Visible = chkLanlerixSQL.Checked;

            // Without the rules, the hidden required fields would still block
            // PCSchermLayout.ValideerControls when SQL Server is switched off.
            if (chkLanlerixSQL.Checked)
            {
                validationProvider.SetValidationRule(cmbSQLServer, valSQLServer);
                validationProvider.SetValidationRule(txtDatabase, valDatabase);
                validationProvider.SetValidationRule(txtTimeoutVerbinding, valTimeoutVerbinding);
                validationProvider.SetValidationRule(txtTimeoutCommando, valTimeoutCommando);
            }
            else
            {
                validationProvider.SetValidationRule(cmbSQLServer, null);
                validationProvider.SetValidationRule(txtDatabase, null);
                validationProvider.SetValidationRule(txtTimeoutVerbinding, null);
                validationProvider.SetValidationRule(txtTimeoutCommando, null);
            }

            this.Refresh();
        }

        /// <summary>
        /// Assigning chkLanlerixSQL here can raise CheckedChanged and so show or hide the fields.
        /// </summary>
        private void LezenSettings()
        {
            // The other controls are filled even when the SQL fields end up hidden, so their
            // values are still there if the box is checked later.
            chkLanlerixSQL.Checked = ConfigMgr.LanlerixSQL;
            cmbSQLServer.Text = ConfigMgr.LanlerixSQLServer;
            txtDatabase.Text = ConfigMgr.LanlerixSQLDatabase;
            txtGebruikersnaam.Text = ConfigMgr.LanlerixSQLGebruikersnaam;
            txtWachtwoord.Text = ConfigMgr.LanlerixSQLWachtwoord;
            txtTimeoutVerbinding.Text = ConfigMgr.LanlerixSQLTimeoutVerbinding;
            txtTimeoutCommando.Text = ConfigMgr.LanlerixSQLTimeoutCommando;
            txtConnectionString.Text = ConfigMgr.LanlerixSQLConnectionString;
        }

        /// <summary>
        /// Copies all eight SQL settings from the controls into ConfigMgr. The DataUtilities calls
        /// in the click handlers run after this, so they see the values currently on screen.
        /// </summary>
        public void OpslaanSettings()
        {
            ConfigMgr.LanlerixSQL = chkLanlerixSQL.Checked;
            ConfigMgr.LanlerixSQLServer = cmbSQLServer.Text;
            ConfigMgr.LanlerixSQLDatabase = txtDatabase.Text;
            ConfigMgr.LanlerixSQLGebruikersnaam = txtGebruikersnaam.Text;
            ConfigMgr.LanlerixSQLWachtwoord = txtWachtwoord.Text;
            ConfigMgr.LanlerixSQLTimeoutVerbinding = txtTimeoutVerbinding.Text;
            ConfigMgr.LanlerixSQLTimeoutCommando = txtTimeoutCommando.Text;
            ConfigMgr.LanlerixSQLConnectionString = txtConnectionString.Text;
        }

        /// <summary>
        /// Writes back the values captured when the form was created, not the last saved ones.
        /// ValutaResultaatPerPeriode is not restored.
        /// </summary>
        public void RestoreSettings()
        {
            ConfigMgr.LanlerixSQL = restoreLanlerixSQL;
            ConfigMgr.LanlerixSQLServer = restoreLanlerixSQLServer;
            ConfigMgr.LanlerixSQLDatabase = restoreLanlerixSQLDatabase;
            ConfigMgr.LanlerixSQLGebruikersnaam = restoreLanlerixSQLGebruikersnaam;
            ConfigMgr.LanlerixSQLWachtwoord = restoreLanlerixSQLWachtwoord;
            ConfigMgr.LanlerixSQLTimeoutVerbinding = restoreLanlerixSQLTimeoutVerbinding;
            ConfigMgr.LanlerixSQLTimeoutCommando = restoreLanlerixSQLTimeoutCommando;
            ConfigMgr.LanlerixSQLConnectionString = restoreLanlerixSQLConnectionString;
        }

        private void chkLanlerixSQL_CheckedChanged(object sender, EventArgs e)
        {
            TonenVerbergenVelden();
            this.Refresh();
        }

        /// <summary>
        /// Fills the server list with the SQL Server instances found on the network, which can take
        /// a while, so the wait cursor is shown until the search ends.
        /// </summary>
        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
                System.Data.DataTable table = instance.GetDataSources();

                cmbSQLServer.Items.Clear();

                foreach (System.Data.DataRow row in table.Rows)
                {
                    String sqlServer = String.Empty;

                    // Column 0 holds the server name and column 1 the instance name. For example
                    // "SRV01" with "SQLEXPRESS" becomes "SRV01\SQLEXPRESS", and "SRV01" with an
                    // empty instance stays "SRV01".
                    String serverName = row[0].ToString();
                    String instanceName = row[1].ToString();

                    if (!String.IsNullOrEmpty(instanceName))
                    {
                        sqlServer = String.Format("{0}\\{1}", serverName, instanceName);
                    }
                    else
                    {
                        sqlServer = serverName;
                    }
                    cmbSQLServer.Items.Add(sqlServer);
                }

                // A server name that is already typed or loaded is kept; the first entry is
                // selected only when the text is empty and at least one server was found.
                if (String.IsNullOrEmpty(cmbSQLServer.Text) && cmbSQLServer.Items.Count > 0)
                {
                    cmbSQLServer.SelectedIndex = 0;
                }

            }
            finally
            {
                // Runs even when the enumeration throws, so the previous cursor always comes back.
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// Checks the server, then the database, then creates the database. Each failure shows a
        /// message and rolls back through RestoreSettings, except that the user can continue past a
        /// missing database by answering Yes.
        /// </summary>
        private void pctbControleerVerbinding_Click(object sender, EventArgs e)
        {
            if (!PCSchermLayout.ValideerControls(validationProvider))
            {
                return;
            }

            // Saved before the checks, so the database name put into message2 below is the one
            // just entered.
            OpslaanSettings();

            String message1 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "KanGeenVerbindingMakenMetServer");
            String message2 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "KanGeenVerbindingMakenMetDatabase");
            String message3 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AanmakenDatabaseGelukt");
            String message4 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AanmakenDatabaseMislukt");

            String message = "";
            if (!DataUtilities.ControleerVerbindingServer(ref message))
            {
                // In the localized templates, {0} receives a line break and {1} the error text
                // from DataUtilities; message2 also receives the database name as {2}.
                MessageBox.Show(String.Format(message1, Environment.NewLine, message), "", MessageBoxButtons.OK);
                RestoreSettings();
                return;
            }

            message = "";
            if (!DataUtilities.ControleerVerbindingDatabase(ref message))
            {
                // Answering Yes goes on to AanmakenDatabase; answering No undoes the save.
                if (MessageBox.Show(String.Format(message2, Environment.NewLine, message, ConfigMgr.LanlerixSQLDatabase), "", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    RestoreSettings();
                    return;
                }
            }

            message = "";
            if (!DataUtilities.AanmakenDatabase(ref message))
            {
                MessageBox.Show(String.Format(message4, Environment.NewLine, message), "", MessageBoxButtons.OK);
                RestoreSettings();
                return;
            }

            message = "";
            if (!DataUtilities.AanmakenDatabase(ref message))
            {
                MessageBox.Show(String.Format(message4, Environment.NewLine, message), "", MessageBoxButtons.OK);
                RestoreSettings();
                return;
            }

            if (Hoofdscherm != null)
            {
                Hoofdscherm.KlantrelatieLijst = null;

                Hoofdscherm.Klantrelatie = null;

                Hoofdscherm.Consolidatie = null;

                Hoofdscherm.Bronbestand = null;
            }

            MessageBox.Show(message3, "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Converts the data to SQL after making sure the database exists. When chkLanlerixSQL is
        /// checked, the user must first confirm through the already-converted prompt, and answering
        /// No rolls back the settings.
        /// </summary>
        private void pctbConversieXMLnaarSQL_Click(object sender, EventArgs e)
        {
            if (!PCSchermLayout.ValideerControls(validationProvider))
            {
                return;
            }

            OpslaanSettings();

            String message1 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AanmakenDatabaseMislukt");
            String message2 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ConversieXMLnaarSQLAlUitgevoerd");
            String message3 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ConversieXMLnaarSQLMislukt");
            String message4 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "ConversieXMLnaarSQLGelukt");

            String message = "";
            if (!DataUtilities.AanmakenDatabase(ref message))
            {
                MessageBox.Show(String.Format(message1, Environment.NewLine, message), "", MessageBoxButtons.OK);
                RestoreSettings();
                return;
            }

            if (chkLanlerixSQL.Checked && MessageBox.Show(message2, null, MessageBoxButtons.YesNo) == DialogResult.No)
            {
                RestoreSettings();
                return;
            }

            message = "";
            // The form itself is passed to the conversion routine along with the message buffer.
            if (!DataUtilities.ConversieXMLnaarSQL(this, ref message))
            {
                MessageBox.Show(String.Format(message3, Environment.NewLine, message), "", MessageBoxButtons.OK);
                RestoreSettings();
                return;
            }

            if (Hoofdscherm != null)
            {
                Hoofdscherm.KlantrelatieLijst = null;

                Hoofdscherm.Klantrelatie = null;

                Hoofdscherm.Consolidatie = null;

                Hoofdscherm.Bronbestand = null;
            }

            // Both the main form's caches and the DataUtilities lists are cleared, so the next
            // read uses the converted data.
            DataUtilities.Klantrelatielijst = null;
            DataUtilities.Consolidatielijst = null;

            MessageBox.Show(message4, "", MessageBoxButtons.OK);
        }

        /// <summary>
        /// Validates, saves the settings, creates the database when SQL Server is enabled, and then
        /// checks the administration licence. A licence failure rolls everything back; only the
        /// full success path sets DialogResult to OK.
        /// </summary>
        private void pctbOpslaan_Click(object sender, EventArgs e)
        {
            String message = "";

            String message1 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AanmakenDatabaseGelukt");
            String message2 = Taalmodule.GetInstance().Foutmelding(NaamFormulier, "AanmakenDatabaseMislukt");

            if (!PCSchermLayout.ValideerControls(validationProvider))
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;
            // AdministratieLicentie is called with true before the settings change and with false
            // afterwards; the boolean result of the false call decides whether the save stands.
            ActivatieMgr.AdministratieLicentie(true);
            OpslaanSettings();
            Cursor.Current = Cursors.Default;

            if (ConfigMgr.LanlerixSQL)
            {
                message = "";
                if (!DataUtilities.AanmakenDatabase(ref message))
                {
                    MessageBox.Show(String.Format(message2, Environment.NewLine, message), null, MessageBoxButtons.OK);
                    RestoreSettings();
                    return;
                }
            }

            Cursor.Current = Cursors.WaitCursor;

            if (Hoofdscherm != null)
            {
                Hoofdscherm.KlantrelatieLijst = null;
                Hoofdscherm.Klantrelatie = null;
                Hoofdscherm.Consolidatie = null;
                Hoofdscherm.Bronbestand = null;
            }

            DataUtilities.Klantrelatielijst = null;
            DataUtilities.Consolidatielijst = null;

            // On a licence failure the rollback is wrapped in another true/false call pair, and
            // the cached lists are cleared again after it. The message is chosen with the Cyneto
            // variant first, then the Melsalix variant, then the generic text.
            if (!ActivatieMgr.AdministratieLicentie(false))
            {
                ActivatieMgr.AdministratieLicentie(true);
                RestoreSettings();
                ActivatieMgr.AdministratieLicentie(false);

                DataUtilities.Klantrelatielijst = null;
                DataUtilities.Consolidatielijst = null;

                message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt");

                if (ConfigMgr.CynetoVersie)
                {
                    message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Cyneto");
                }
                else if (ConfigMgr.MelsalixVersie)
                {
                    message = Taalmodule.GetInstance().Foutmelding("FrmToevoegenWijzigenKlantrelatie", "Opslaan_MaximumAdministratiesBereikt_Melsalix");
                }

                MessageBox.Show(message, null, MessageBoxButtons.OK);

                Cursor.Current = Cursors.Default;
                return;
            }

            if (ConfigMgr.LanlerixSQL)
            {
                MessageBox.Show(message1, "", MessageBoxButtons.OK);
            }

            Cursor.Current = Cursors.Default;

            this.DialogResult = DialogResult.OK;

            // A docked instance stays open; only an undocked form closes itself after a successful
            // save.
            if (Dock == DockStyle.None)
            {
                Close();
            }
        }

        /// <summary>
        /// Writes to ConfigMgr as soon as the box changes, independently of Opslaan and
        /// RestoreSettings.
        /// </summary>
        private void chkResultaatValutaPerPeriode_CheckedChanged(object sender, EventArgs e)
        {
            ConfigMgr.ValutaResultaatPerPeriode = chkResultaatValutaPerPeriode.Checked;
        }
    }
}
