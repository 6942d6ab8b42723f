/*
 * A borderless form that collects SQL Server connection details, a database choice and two
 * dimension choices. The constructor loads the refresh image, sets the label texts through the
 * label-to-control map, and then fills in the server and database from SettingsDBKoppeling. The
 * browse button lists the SQL Server instances found on the network in the server combobox. The
 * refresh icon stores the server text and then calls SettingChanged on the base form. Choosing a
 * database stores a non-blank name and raises OnDatabaseChanged. The caller fills the database
 * list through Databases and fills the dimension comboboxes it gets back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmMS_Dyn_Nav_Kostendragers : BaseFormDatabase
    {
        #region Properties

        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        public string SQLServer
        {
            get { return cmbSqlServerMSDynNav.Text; }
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

        /// <summary>
        /// Raised after every database selection, including blank ones; a handler can read the
        /// chosen name through Database.
        /// </summary>
        public event EventHandler OnDatabaseChanged;

        public ComboBox DiminsieKostenplaatsen
        {
            get { return cmbDimensieKostenplaatsen; }
        }

        public ComboBox DiminsieKostendragers
        {
            get { return cmbDimensieKostendragers; }
        }

        /// <summary>
        /// Write-only: it replaces the whole database list, and null leaves the list empty.
        /// </summary>
        public List<string> Databases
        {
            set
            {
                cmbDatabase.Items.Clear();
                if (value != null)
                    cmbDatabase.Items.AddRange(value.ToArray());
            }
        }

        #endregion

        /// <summary>
        /// Passed to ZetTeksten in the constructor; the two dimension labels are not in this map.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            // koppelen labels aan de controls waarvoor ze dienen
            return new Dictionary<Label, Control>
            {
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblSQLServer, cmbSqlServerMSDynNav},
                {lblWachtwoord, txtWachtwoord},
                {lblDatabase, cmbDatabase},
            };
        }

        public FrmMS_Dyn_Nav_Kostendragers()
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

            // Runs after InitializeComponent, so the comboboxes already exist.
            VulVeldenVoor();
        }

        private void VulVeldenVoor()
        {
            // At this point the database list is still empty, so the stored database appears only
            // as text, not as a selected item.
            cmbSqlServerMSDynNav.Text = SettingsDBKoppeling.MS_Dyn_Nav_Server;
            cmbDatabase.Text = SettingsDBKoppeling.MS_Dyn_Nav_Database;
        }

        /// <summary>
        /// De gebruiker vernieuwde zelf het scherm.
        /// </summary>
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // eerst setting opslaan
            SettingsDBKoppeling.MS_Dyn_Nav_Server = cmbSqlServerMSDynNav.Text;

            // Only the server is stored here; the database is stored when a database is selected.
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // The previous cursor is restored in the finally block, even if the enumeration
            // throws.
            Cursor origPointer = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                System.Data.Sql.SqlDataSourceEnumerator instance =
                System.Data.Sql.SqlDataSourceEnumerator.Instance;
                // Reads the server name from column 0 and the instance name from column 1 of each
                // row, by position.
                DataTable table = instance.GetDataSources();

                cmbSqlServerMSDynNav.Items.Clear();

                foreach (DataRow row in table.Rows)
                {
                    string item = string.Empty;
                    string server = row[0].ToString();
                    // For example, server "SRV01" with instance "NAV" gives "SRV01\NAV", and an
                    // empty instance gives just "SRV01".
                    string instanceName = row[1].ToString();
                    if (!string.IsNullOrEmpty(instanceName))
                        item = string.Format("{0}\\{1}", server, instanceName);
                    else
                        item = server;

                    cmbSqlServerMSDynNav.Items.Add(item);
                }

                // als er nog niets in de combobox komt minimaal van standaard connectins uitgaan
                if (string.IsNullOrEmpty(cmbSqlServerMSDynNav.Text) && cmbSqlServerMSDynNav.Items.Count > 0)
                    cmbSqlServerMSDynNav.SelectedIndex = 0;
            }
            finally
            {
                Cursor.Current = origPointer;
            }
        }

        private void cmbDatabase_SelectedIndexChanged(object sender, EventArgs e)
        {
            string database = cmbDatabase.Text;
            // A blank or whitespace-only name does not overwrite the stored database, but the
            // event below still fires.
            if (!string.IsNullOrEmpty(database.Trim()))
                SettingsDBKoppeling.MS_Dyn_Nav_Database = database;

            // Skipped when there are no subscribers.
            if (OnDatabaseChanged != null)
                OnDatabaseChanged(this, new EventArgs());
        }

        /// <summary>
        /// Returns the typed or selected text, whether or not it was stored.
        /// </summary>
        public string Database
        {
            get { return cmbDatabase.Text; }
        }
    }
}
