/*
 * Edits the SQL Server connection settings: the server name in an editable combo box, plus a user
 * name and password. A browse button fills the combo box with SQL Server instances found on the
 * network. The constructor loads the stored server name from SettingsDBKoppeling, and clicking the
 * refresh picture writes the combo box text back there and calls SettingChanged of the base form.
 * The properties read straight from the controls, so they reflect what is on screen; of them only
 * user name and password can be set from outside.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using ValbeVel;
using MelveVik;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Data.Sql;

namespace ObriZa.Forms
{
    public partial class FrmCSB : BaseFormDatabase
    {
        public string NaamFormulier { get { return this.GetType().Name; } }
        public string SQLServer { get { return cmbSqlServerCSB.Text; } }
        public string Gebruikersnaam { get { return txtGebruikersnaam.Text; } set { txtGebruikersnaam.Text = value; } }
        public string Wachtwoord { get { return txtWachtwoord.Text; } set { txtWachtwoord.Text = value; } }

        #region 1. Validaties
        /// <summary>
        /// Pairs each caption label with the input control it describes; the constructor hands this
        /// map to PCSchermLayout.ZetTeksten.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
                       {
                           { lblGebruikersnaam, txtGebruikersnaam },
                           { lblSQLServer, cmbSqlServerCSB },
                           { lblWachtwoord, txtWachtwoord }
                     };
        }
        #endregion

        #region Parameters
        private void VulVeldenVoor()
        {
            cmbSqlServerCSB.Text = SettingsDBKoppeling.CSB_SQLServer;
            // Setting is called after the text is assigned, so it receives the combo box already
            // holding the stored server name.
            Setting(cmbSqlServerCSB);
        }
        #endregion

        #region Constructor
        public FrmCSB()
        {
            InitializeComponent();

            // Damit wordt het gedrag niet aangepast, maar is het flikkeren verwijdert.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Voor de picturebox met de refresh.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, PCSchermLayout.GEEN_SCHALINGWAARDE);

            // Dit formulier heeft meteen na openen aandacht.
            // Aangezien dit het eerste is, kunnen we dit meteen doen.
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            // Opvullen velden.
            VulVeldenVoor();
        }
        #endregion

        #region Events
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // Only the server name is written back here; user name and password are left as they
            // are.
            SettingsDBKoppeling.CSB_SQLServer = cmbSqlServerCSB.Text;
            SettingChanged();
        }

        private void btnBrowseSQLServer_Click(object sender, EventArgs e)
        {
            // The previous cursor is kept so the finally block can restore it even when the
            // network enumeration throws; the exception itself still reaches the caller.
            Cursor currentCursor = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
                System.Data.DataTable sources = instance.GetDataSources();

                // Earlier results are dropped first, so browsing again does not add duplicate
                // entries.
                cmbSqlServerCSB.Items.Clear();
                foreach (System.Data.DataRow dataRow in sources.Rows)
                {
                    var sqlServer = string.Empty;
                    // Column 0 holds the server name and column 1 the instance name; server DB01
                    // with instance SQLEXPRESS becomes DB01\SQLEXPRESS, while an empty instance
                    // name leaves just DB01.
                    var serverName = dataRow[0].ToString();
                    var instanceName = dataRow[1].ToString();
                    if (!string.IsNullOrEmpty(instanceName))
                    {
                        sqlServer = string.Format("{0}\\{1}", serverName, instanceName);
                    }
                    else
                    {
                        sqlServer = serverName;
                    }
                    cmbSqlServerCSB.Items.Add(sqlServer);
                }

                // The first found server is picked only when the box is empty, so a typed or
                // stored name is not replaced here.
                if (string.IsNullOrEmpty(cmbSqlServerCSB.Text)
                    && cmbSqlServerCSB.Items != null
                    && cmbSqlServerCSB.Items.Count > 0)
                {
                    cmbSqlServerCSB.SelectedIndex = 0;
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
