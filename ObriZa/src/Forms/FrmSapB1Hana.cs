/*
 * Lets the user choose an ODBC data source for SAP B1 Hana and enter a user name and password.
 * VulVeldenVoor gathers data-source names from the current-user and then the local-machine
 * registry. It falls back to the ODBCUtil lists only when both give nothing, sorts the list,
 * preselects the stored SettingsDBKoppeling value and hands the box to Setting. The refresh
 * picture's designer-wired handler writes the chosen name back to the settings before calling
 * SettingChanged.
 */
using Microsoft.Win32;
using Noogen.Validation;
using MelveVik;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace ObriZa.Forms
{
    public partial class FrmSapB1Hana : BaseFormDatabase
    {
        public string NaamFormulier => this.GetType().Name;

        #region Properties

        public string SapB1HanaDSN
        {
            get { return cbSapB1HanaDSN.Text; }
            set { cbSapB1HanaDSN.Text = value; }
        }
 
        public string Gebruiker
        {
            get { return txtGebruikersnaam.Text; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }
        #endregion


        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                {lblSapB1HanaDSN, cbSapB1HanaDSN}
            };
        }

        private void VulVeldenVoor()
        {
            cbSapB1HanaDSN.Items.Clear();

            // ToArray runs each lazy registry enumeration at once. A name listed under both roots
            // is added once per root.
            cbSapB1HanaDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbSapB1HanaDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // The fallback runs only when neither registry key gave a single name. It then takes
            // user DSNs followed by system DSNs.
            if (cbSapB1HanaDSN.Items.Count == 0) cbSapB1HanaDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            cbSapB1HanaDSN.Sorted = true;
            // Set after sorting, so the stored name selects the matching entry in the final list.
            cbSapB1HanaDSN.Text = SettingsDBKoppeling.SapB1HanaDSN;
            Setting(cbSapB1HanaDSN);
        }


        private  System.ComponentModel.IContainer components = null;

        public FrmSapB1Hana() : base()
        {

            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);


            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }
        #region Events


        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// Runs as an iterator, so the subkey is opened only when enumeration starts and is
        /// disposed when it ends. A root without the data-sources key yields nothing. Only the
        /// value names are returned, not their driver values.
        /// </summary>
        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            using (var subKey = rootKey.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources"))
            {
                if (subKey != null)
                {
                    string[] valueNames = subKey.GetValueNames();
               
                    foreach (var valueName in valueNames)
                    {
                        yield return valueName;
                    }
                }
            }
        }
        #endregion

        private void cbSapB1HanaDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void cbSapB1HanaDSN_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// Stores the chosen name first, so SettingsDBKoppeling already holds the new DSN when
        /// SettingChanged runs.
        /// </summary>
        private void pctbRefreshConnection_Click_1(object sender, EventArgs e)
        {
            SettingsDBKoppeling.SapB1HanaDSN = cbSapB1HanaDSN.Text;
            SettingChanged();
        }
    }
}
