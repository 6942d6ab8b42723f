/*
 * A borderless form for choosing an ODBC DSN and entering a user name and password. The
 * constructor sets the label texts and then fills the DSN list with system DSNs followed by user
 * DSNs. It passes the combobox to the base form's Setting method and reselects the DSN stored in
 * SettingsDBKoppeling. Selecting a DSN stores it and calls SettingChanged, while the refresh icon
 * only calls SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmUnit4Dias : BaseFormDatabase
    {

        #region Properties

        public string NaamFormulier
        {
            get { return this.GetType().Name; }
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

        #endregion

        /// <summary>
        /// Koppelt de labels aan de controls die correspondeerden.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // koppelen labels aan de controls waarvoor ze dienen
            return new Dictionary<Label, Control>
            {
                {lblODBCSources, cmbODBCSources},
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblWachtwoord, txtWachtwoord},
            };
        }

        #region Controls

        private void VulVeldenVoor()
        {
            // System DSNs are listed before user DSNs, so if a name appears in both lists,
            // FindStringExact below picks the system entry.
            cmbODBCSources.Items.Clear();
            cmbODBCSources.Items.AddRange(ODBCUtil.GetSystemDSN().ToArray());
            cmbODBCSources.Items.AddRange(ODBCUtil.GetUserDSN().ToArray());

            Setting(cmbODBCSources);

            // FindStringExact returns -1 when the stored DSN is no longer present, which leaves
            // nothing selected. A match raises SelectedIndexChanged, which stores the same name
            // again and calls SettingChanged while the form is still being constructed.
            if (!String.IsNullOrEmpty(SettingsDBKoppeling.DiasODBCDsn))
                cmbODBCSources.SelectedIndex = cmbODBCSources.FindStringExact(SettingsDBKoppeling.DiasODBCDsn);
        }

        #region Constructor

        public FrmUnit4Dias()
        {
            InitializeComponent();

            // dubbel gebufferde scherm
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection,
               "Symbol_Refresh");

            // settings van deze form
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// De gebruiker vernieuwde zelf het scherm.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Unlike the selection handler, this stores nothing before calling SettingChanged.
            SettingChanged();
        }

        #endregion

        #endregion

        private void cmbODBCSources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen name is stored before SettingChanged is called.
            SettingsDBKoppeling.DiasODBCDsn = cmbODBCSources.SelectedItem.ToString();
            SettingChanged();
        }

       
    }

}
