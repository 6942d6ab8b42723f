/*
 * Form that gathers the settings for an ODBC connection to Unit4 Financials: a DSN, a user name, a
 * password, a currency and a branches flag. The combo box is filled with system and then user
 * DSNs, and the DSN stored in SettingsDBKoppeling is selected again. Picking a DSN writes it back
 * to SettingsDBKoppeling and calls SettingChanged. The refresh picture calls SettingChanged
 * without changing the DSN. The other fields are read and written only through the public
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmUnit4Financials : BaseFormDatabase
    {
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
            set { txtGebruikersnaam.Text = value; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
            set { txtWachtwoord.Text = value; }
        }

        public string Valuta
        {
            get { return txtValuta.Text; }
            set { txtValuta.Text = value; }
        }

        public bool Vestiging
        {
            get { return chkVestiging.Checked; }
            set { chkVestiging.Checked = value; }
        }

        /// <summary>
        /// Only the DSN, user-name and password pairs are passed to ZetTeksten; currency and
        /// branches keep their designer texts.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            var r = new Dictionary<Label, Control> {{lblODBCSources, cmbODBCSources},
                                                                                    {lblGebruikersnaam, txtGebruikersnaam},
                                                                                    {lblWachtwoord, txtWachtwoord}};
            return r;
        }

        public FrmUnit4Financials()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Runs after InitializeComponent, because the picture box must already exist.
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            // Called last, so the selection below raises SelectedIndexChanged on a fully built
            // form.
            VulVeldenVoor();
        }

        private void VulVeldenVoor()
        {
            cmbODBCSources.Items.Clear();
            // System DSNs come first in the list, then user DSNs; a name present in both appears
            // twice.
            cmbODBCSources.Items.AddRange(ODBCUtil.GetSystemDSN().ToArray());
            cmbODBCSources.Items.AddRange(ODBCUtil.GetUserDSN().ToArray());

            Setting(cmbODBCSources);

            if (!string.IsNullOrEmpty(SettingsDBKoppeling.Unit4FinancialsODBCDsn))
            {
                // FindStringExact returns -1 when the stored DSN is not in the list, which leaves
                // nothing selected. When a match is found, the assignment raises
                // SelectedIndexChanged, which saves the same value again.
                cmbODBCSources.SelectedIndex = cmbODBCSources.FindStringExact(SettingsDBKoppeling.Unit4FinancialsODBCDsn);
            }
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void cmbODBCSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the selected DSN before notifying, so SettingChanged sees the new value.
            SettingsDBKoppeling.Unit4FinancialsODBCDsn = cmbODBCSources.SelectedItem.ToString();
            SettingChanged();
        }
    }
}
