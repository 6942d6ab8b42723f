/*
 * Builds the Oracle EBS connection settings page: a DSN list, a user name and password, and two
 * segment choices. The constructor loads the refresh icon and the automatic label texts, then
 * calls VulVeldenVoor to fill the DSN list and bind both segment combos. The DSN list comes from
 * the registry, or from ODBCUtil when the registry gives nothing. Clicking the refresh picture
 * copies the three combo texts into SettingsDBKoppeling and then calls SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Microsoft.Win32;
using ObriZa.Oracle;

namespace ObriZa.Forms
{
    public partial class FrmOracleEBS : BaseFormDatabase
    {
        /// <summary>
        /// GetType() returns the runtime type, so a subclass would report its own name.
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

        public string OracleEBSDSN
        {
            get { return cbOracleEBSDSN.Text; }
            set { cbOracleEBSDSN.Text = value; }
        }

        public string Gebruiker { get { return txtGebruikersnaam.Text; } }

        public string Wachtwoord { get { return txtWachtwoord.Text; } }

        public ComboBox SegmentAdministraties
        {
            get { return cmbSegmentAdministraties; }
            set { cmbSegmentAdministraties = value; }
        }

        public ComboBox SegmentRekeningnummers
        {
            get { return cmbSegmentRekeningnummers; }
            set { cmbSegmentRekeningnummers = value; }
        }

        /// <summary>
        /// Only the DSN label and combo are paired for ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
                     {
                         {lblOracleEBSDSN, cbOracleEBSDSN}
                     };
        }

        private void VulVeldenVoor()
        {
            cbOracleEBSDSN.Items.Clear();
            // Current-user names come before machine names, and AddRange keeps duplicates that
            // appear in both.
            cbOracleEBSDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbOracleEBSDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // The ODBCUtil lists are used only when neither registry hive yields a name.
            if (cbOracleEBSDSN.Items.Count == 0) cbOracleEBSDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            cbOracleEBSDSN.Sorted = true;

            // This is set after the list is filled and sorted, so the saved DSN can match an item.
            cbOracleEBSDSN.Text = SettingsDBKoppeling.OracleEBSDSN;
            Setting(cbOracleEBSDSN);

            // Each combo gets its own call rather than one shared list, because two combos bound
            // to the same list instance would share one binding position.
            cmbSegmentAdministraties.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentAdministraties.DisplayMember = "Naam";
            cmbSegmentAdministraties.ValueMember = "Id";
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.OracleEBSSegmentAdministraties))
                cmbSegmentAdministraties.Text = SettingsDBKoppeling.OracleEBSSegmentAdministraties;
            else
                cmbSegmentAdministraties.SelectedIndex = -1;
            Setting(cmbSegmentAdministraties);

            cmbSegmentRekeningnummers.DataSource = OracleEBSRoutines.Opvragen_Segmenten();
            cmbSegmentRekeningnummers.DisplayMember = "Naam";
            cmbSegmentRekeningnummers.ValueMember = "Id";
            if (!string.IsNullOrEmpty(SettingsDBKoppeling.OracleEBSSegmentRekeningnummers))
                cmbSegmentRekeningnummers.Text = SettingsDBKoppeling.OracleEBSSegmentRekeningnummers;
            else
                cmbSegmentRekeningnummers.SelectedIndex = -1;
            Setting(cmbSegmentRekeningnummers);
        }

        public FrmOracleEBS()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);

            MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);

            //Automatische tekstvelden
            MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }

        /// <summary>
        /// Calls SettingChanged without storing anything in SettingsDBKoppeling, unlike
        /// pctbRefreshConnection_Click_1.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// Lazy iterator: the key is read only when the caller enumerates, and it is disposed once
        /// the loop ends; a missing key yields no names.
        /// </summary>
        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            using (var regDsn = rootKey.OpenSubKey("Software\\ODBC\\ODBC.INI\\ODBC Data Sources"))
            {
                if (regDsn != null)
                {
                    var names = regDsn.GetValueNames();
                    foreach (var name in names)
                    {
                        yield return name;
                    }
                }
            }

        }

        private void cbOracleEBSDSN_SelectedIndexChanged(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void cbOracleEBSDSN_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            SettingChanged();
        }

        private void pctbRefreshConnection_Click_1(object sender, EventArgs e)
        {
            // Stores the display texts of the segment combos, not their Id values.
            SettingsDBKoppeling.OracleEBSDSN = cbOracleEBSDSN.Text;
            SettingsDBKoppeling.OracleEBSSegmentAdministraties = cmbSegmentAdministraties.Text;
            SettingsDBKoppeling.OracleEBSSegmentRekeningnummers = cmbSegmentRekeningnummers.Text;

            SettingChanged();
        }
    }
}
