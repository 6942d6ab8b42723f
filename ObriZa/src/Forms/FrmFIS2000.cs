/*
 * Backs a borderless settings panel for a FIS2000 ODBC connection. It exposes the chosen DSN, user
 * name, password, library, and the chart-of-accounts company code and year as text properties;
 * only the DSN can also be set. The constructor builds the controls, turns on double-buffered
 * painting, loads the refresh image and the label texts, and then fills the DSN list. Clicking the
 * refresh image hands control to the base form's SettingChanged.
 */
using Noogen.Validation;
using MelveVik;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace ObriZa.Forms
{
    public partial class FrmFIS2000 : BaseFormDatabase
    {
        public string NaamFormulier => GetType().Name;
        public string FIS2000DSN { get => cbFIS2000DSN.Text; set => cbFIS2000DSN.Text = value; }
        public string Gebruikersnaam => txtGebruikersnaam.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        public string Bibliotheek => txtBibliotheek.Text;
        public string BedrijfscodeRekeningschema => txtBedrijfscodeRekeningschema.Text;
        public string JaarRekeningschema => txtJaarRekeningschema.Text;

        public FrmFIS2000()
        {
            // The controls are created here, so this call must come before any of the steps below
            // that touch them.
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);

            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        /// <summary>
        /// Only the DSN label is paired with its control; the other labels keep the texts set in
        /// the designer.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>() { { lblFIS2000DSN, cbFIS2000DSN } };
        }

        private void VulVeldenVoor()
        {
            cbFIS2000DSN.Items.Clear();
            // Current-user names are added first and local-machine names after them. A name that
            // exists in both hives is added once for each hive.
            cbFIS2000DSN.Items.AddRange(EnumDsn(Registry.CurrentUser).ToArray());
            cbFIS2000DSN.Items.AddRange(EnumDsn(Registry.LocalMachine).ToArray());
            // ODBCUtil is used only when neither registry key gave a name, for example when the
            // key is missing from both hives.
            if (cbFIS2000DSN.Items.Count == 0) cbFIS2000DSN.Items.AddRange(ODBCUtil.GetUserDSN().Concat(ODBCUtil.GetSystemDSN()).ToArray());
            // Sorted is set after filling, so the items show in alphabetical order and the
            // insertion order above does not show.
            cbFIS2000DSN.Sorted = true;
        }

        private IEnumerable<string> EnumDsn(RegistryKey rootKey)
        {
            // Each value name under this key is a DSN name. A missing key gives an empty sequence,
            // not an error. Because this is an iterator, the key is opened only when the caller
            // enumerates, which here happens inside ToArray.
            RegistryKey myKey = rootKey.OpenSubKey(@"Software\ODBC\ODBC.INI\ODBC Data Sources");
            if (myKey != null)
            {
                var myKeys = myKey.GetValueNames();

                foreach (var key in myKeys)
                {
                    yield return key;
                }
            }
        }

        /// <summary>
        /// VulVeldenVoor is not called again here, so the DSN list stays as it was filled in the
        /// constructor.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, System.EventArgs e)
        {
            SettingChanged();
        }
    }
}
