/*
 * Shows a borderless form with three inputs: a SQL Server name, a user name and a password. The
 * server combo box starts with the value of SettingsDBKoppeling.IsahSQLServer. The browse button
 * fills its list from a network scan for SQL Server instances. Clicking the refresh picture writes
 * the combo text back to that setting and then calls SettingChanged. Callers read the entered
 * values through the public properties.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Sql;
using System.Windows.Forms;
using static MelveVik.PCSchermLayout;

namespace ObriZa.Forms
{
    public partial class FrmIsah : BaseFormDatabase  
    {
        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public FrmIsah()
        {
            this.InitializeComponent();
            // Turning on user painting and double buffering lets the form draw itself off-screen
            // and cuts flicker when it is resized or redrawn.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint
                          | ControlStyles.DoubleBuffer
                          | ControlStyles.ResizeRedraw
                          | ControlStyles.SupportsTransparentBackColor, true);

            ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");
            ZetTeksten(this, null, KoppelLabelsAanControls());
            // This must run after InitializeComponent, because it writes into the combo box that
            // InitializeComponent creates.
            VulVeldenVoor();
        }

        public string SQLServer
        {
            // Returns the combo's Text, so a server name typed by hand counts as much as one
            // picked from the list.
            get { return cmbSqlServerIsah.Text; }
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

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
                {
                    { lblGebruikersnaam, txtGebruikersnaam },
                    { lblSQLServer, cmbSqlServerIsah},
                    { lblWachtwoord, txtWachtwoord}
                };
        }

        private void VulVeldenVoor()
        {

            // The stored server name is placed in the combo before Setting receives the control.
            cmbSqlServerIsah.Text = SettingsDBKoppeling.IsahSQLServer;
            Setting(cmbSqlServerIsah);

        }
        #region Events

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // The setting is updated first, so the handler called by SettingChanged already sees
            // the server now shown in the combo.
            SettingsDBKoppeling.IsahSQLServer = cmbSqlServerIsah.Text;
            
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // The previous cursor is kept so the finally block can restore it even when the scan
            // throws.
            Cursor currentCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor; 
                // The scan can take several seconds, which is why the wait cursor is shown.
                // Columns 0 and 1 of the returned table hold the server name and the instance
                // name.
                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                DataTable dataSources = instance.GetDataSources();

                cmbSqlServerIsah.Items.Clear();
                foreach (DataRow dataRow in dataSources.Rows)
                {
                    var naam = string.Empty;
                    var ServerName = dataRow[0].ToString();
                    var InstanceName = dataRow[1].ToString();

                    // For example, server "SRV1" with instance "SQLEXPRESS" becomes
                    // "SRV1\SQLEXPRESS", while an empty instance gives just "SRV1".
                    if (!string.IsNullOrEmpty(InstanceName))
                    {
                        naam = string.Format("{0}\\{1}", ServerName, InstanceName);
                    }
                    else
                    {
                        naam = ServerName;
                    }

                    cmbSqlServerIsah.Items.Add(naam);
                }
                // The first entry is selected only when the text is empty, so a server already
                // entered is kept.
                if (String.IsNullOrEmpty(cmbSqlServerIsah.Text) && cmbSqlServerIsah.Items.Count > 0)
                {
                    cmbSqlServerIsah.SelectedIndex = 0;
                }
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        #endregion
    }
}
