/*
 * Backs a borderless settings panel for an Xgram ODBC connection: the chosen DSN, user name,
 * password and a flag for removing leading zeros. The constructor builds the controls, turns on
 * double-buffered painting, loads the refresh image and the label texts, and then fills the DSN
 * list from ODBCUtil's system and user lists. It then passes the combo box to the base form's
 * Setting. Every change of selection writes the chosen DSN to SettingsDBKoppeling.XgramDns.
 */
using Noogen.Validation;
using MelveVik;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace ObriZa.Forms
{
    public partial class FrmXGram : BaseFormDatabase
    {
        public string NaamFormulier => GetType().Name;
        /// <summary>
        /// The setter selects by exact text. FindStringExact returns -1 for a name not in the list,
        /// which clears the selection, and the change handler then skips writing the setting.
        /// </summary>
        public string XGramDSN { get => cbXGramDSN.Text; set => cbXGramDSN.SelectedIndex = cbXGramDSN.FindStringExact(value); } 
        public string Gebruiker => txtGebruikersnaam.Text;
        public string Wachtwoord => txtWachtwoord.Text;
        public bool VoorloopnullenWeghalen { get => cbVoorloopnullen.Checked; set => cbVoorloopnullen.Checked = value; }

        public FrmXGram()
        {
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

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>() { { lblXGramDSN, cbXGramDSN } };
        }

        private void VulVeldenVoor()
        {
            cbXGramDSN.Items.Clear();
            // System DSNs are added before user DSNs, but Sorted then puts all items in
            // alphabetical order. A name in both lists appears twice.
            cbXGramDSN.Items.AddRange(ODBCUtil.GetSystemDSN().ToArray());
            cbXGramDSN.Items.AddRange(ODBCUtil.GetUserDSN().ToArray());
            cbXGramDSN.Sorted = true;

            // Setting gets the combo box only after it has been filled and sorted.
            Setting(cbXGramDSN);
        }

        private void cbUnasDSN_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // SelectedItem is null when nothing is selected, for example after Clear or after an
            // unknown name is given to XGramDSN. Returning here keeps the last stored DSN.
            if (cbXGramDSN.SelectedItem == null)
                return;
            SettingsDBKoppeling.XgramDns = cbXGramDSN.SelectedItem.ToString();
        }

        private void pctbRefreshConnection_Click(object sender, System.EventArgs e)
        {
            SettingChanged();
        }
    }
}
