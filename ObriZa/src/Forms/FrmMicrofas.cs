/*
 * Shows a borderless form for choosing an ODBC data source name and entering a user name and
 * password. At construction the drop-down list is filled with DSN names read from the registry,
 * first under the current user and then under the local machine. If neither source yields a name,
 * the lists from ODBCUtil are used instead. The refresh picture only calls SettingChanged. The
 * chosen DSN and the credentials are read back through the public properties.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Windows.Forms;
using static MelveVik.PCSchermLayout;

namespace ObriZa.Forms
{
    public partial class FrmMicrofas : BaseFormDatabase
    {

        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public FrmMicrofas()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.DoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);

            ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");
            ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        public string MicrofasDSN
        {
            get { return cbMicrofasDSN.Text; }
            // The combo uses DropDownList style, so assigning a value selects a matching list
            // entry instead of storing free text.
            set { cbMicrofasDSN.Text = value; }
        }

        public string Gebruikersnaam
        {
            get { return txtGebruikersnaam.Text; }
        }

        public string Wachtwoord
        {
            get { return txtWachtwoord.Text; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // Only the DSN label is mapped here; the user name and password labels are not passed
            // to ZetTeksten.
            return new Dictionary<Label, Control>
                {
                    { lblMicrofasDSN, cbMicrofasDSN }
                };

        }

        private void VulVeldenVoor()
        {
            cbMicrofasDSN.Items.Clear();
            cbMicrofasDSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbMicrofasDSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // The ODBCUtil lists are used only when neither registry root gave any DSN names.
            if (cbMicrofasDSN.Items.Count == 0) cbMicrofasDSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Sorted is set after filling, and this sorts the items already added.
            cbMicrofasDSN.Sorted = true;
        }

        IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            // OpenSubKey returns null when the key is absent, so a root without this key yields no
            // names.
            RegistryKey dsRk = rootKey.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
            if (dsRk != null)
            {
                var valueNames = dsRk.GetValueNames();
                foreach (string dsn in valueNames)
                {
                    // Each value name under this key is a DSN name. The values themselves are not
                    // read, and the names are yielded lazily until ToArray consumes them.
                    yield return dsn;
                }
            }
        }

        #region Events

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        #endregion
    }
}
