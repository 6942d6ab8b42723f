/*
 * Connection panel for an SQL Server database: a server combo box, user name, password and
 * currency box. On construction the stored server name is loaded into the combo box. The browse
 * button fills it with instances found on the network, and the refresh picture writes the chosen
 * server back into SettingsDBKoppeling before raising SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
	public partial class FrmIMuis : BaseFormDatabase
	{
		#region Public Properties

		public string NaamFormulier { get { return this.GetType().Name; } }

		/// <summary>
		/// Taken from the combo box text, so a typed name that is not in the list also counts.
		/// </summary>
		public string SQLServer { get { return cmbSqlServer.Text; } }

		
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
		/// Read-only; the currency box is not in the label mapping below and the refresh click does
		/// not store it.
		/// </summary>
		public string Valuta
		{
			get { return txtValuta.Text; }
		}
		#endregion


		#region Private Procedures

		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			Dictionary<Label, Control> dictionary = new Dictionary<Label, Control>{
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblSQLServer, cmbSqlServer},
                {lblWachtwoord, txtWachtwoord}};
			return dictionary;
		}

        private void VulVeldenVoor()
        {
            // Writes into the combo box created by InitializeComponent, so the constructor must
            // call this afterwards.
            cmbSqlServer.Text = SettingsDBKoppeling.IMuisSQLServer;
            Setting(cmbSqlServer);
        }

		#endregion

		#region Constructors

        public FrmIMuis()
		{
			InitializeComponent();
			//Set the form as double buffered to prevent visible controls when loading.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true);
			PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
            VulVeldenVoor();
		}

		#endregion

		#region Control Events

		private void pctbRefreshConnection_Click(object sender, EventArgs e)
		{
            // Stored before SettingChanged runs, so the new server name is already in the settings
            // during that call.
            SettingsDBKoppeling.IMuisSQLServer = cmbSqlServer.Text;
            SettingChanged();
		}

		private void btnBrowseSQLServer_Click(object sender, EventArgs e)
		{
			Cursor currentcursor = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
				DataTable table = instance.GetDataSources();
				// Cleared first so that browsing again does not list the same servers twice.
				cmbSqlServer.Items.Clear();
				foreach (DataRow row in table.Rows)
				{
					string data_source = string.Empty;
					// Column 0 holds the server name and column 1 the instance name, which is
					// empty for a default instance: "SRV01" with "SQLEXPRESS" gives
					// "SRV01\SQLEXPRESS", with no instance just "SRV01".
					string name = row[0].ToString();
					string instanceName = row[1].ToString();
					if (!string.IsNullOrEmpty(instanceName))
					{
						data_source = string.Format("{0}\\{1}", name, instanceName);
					}
					else
						data_source = name;
					cmbSqlServer.Items.Add(data_source);
				}
				// Picks the first entry only when nothing was typed or loaded, so an existing
				// server name is kept.
				if (string.IsNullOrEmpty(cmbSqlServer.Text) && cmbSqlServer.Items.Count > 0)
				{
					cmbSqlServer.SelectedIndex = 0;
				}
			}
			finally
			{
				// Restored in finally so the wait cursor also goes away when the enumeration
				// throws.
				Cursor.Current = currentcursor;
			}
		}

		#endregion
	}
}
