/*
 * Settings panel for a SQL Server connection with username, password and two import options. The
 * constructor creates the controls, applies texts through the label-to-control map, and prefills
 * the server name and correction-period flag from SettingsDBKoppeling. The public properties read
 * and write the controls directly. Clicking the refresh picture stores the typed server name and
 * calls SettingChanged. The correction-period checkbox writes to SettingsDBKoppeling on every
 * change. The browse button only fills the server list and saves nothing.
 */
using ValbeVel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObriZa.Forms
{
	public partial class FrmMelsalix : BaseFormDatabase
	{
		public string NaamFormulier
		{
			get
			{
				return this.GetType().Name;
			}
		}

		public string SQLServer
		{
			get
			{
				return cmbSqlServerMelsalix.Text;
			}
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

		public bool AlleRekeningnummers
		{
			get { return cbNulRekeningen.Checked; }
			set { cbNulRekeningen.Checked = value; }
		}

		public bool CorretiePeriodeInlezen
		{
			get { return cbCorrectieperiode.Checked; }
			set { cbCorrectieperiode.Checked = value; }
		}

		/// <summary>
		/// Pairs each caption label with the input it describes and is passed to ZetTeksten in the
		/// constructor; the two checkbox labels are not in this map.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			return new Dictionary<Label, Control>
			{
				{ this.lblGebruikersnaam, this.txtGebruikersnaam },
				{ this.lblSQLServer, this.cmbSqlServerMelsalix },
				{ this.lblWachtwoord, this.txtWachtwoord },
			};
		}

		private void VulVeldenVoor()
		{
			this.cmbSqlServerMelsalix.Text = SettingsDBKoppeling.MelsalixSQLServer;
			this.Setting(cmbSqlServerMelsalix);

			// The designer starts this box checked, so a stored false changes its state, fires
			// cbCorrectieperiode_CheckedChanged and writes the same value back.
			this.cbCorrectieperiode.Checked = SettingsDBKoppeling.MelsalixCorrectieperiodeInlezen;
			this.Setting(cbCorrectieperiode);
		}

		/// <summary>
		/// InitializeComponent must run first because the refresh image, the text setup and the
		/// prefill all use controls it creates.
		/// </summary>
		public FrmMelsalix()
		{
			this.InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			MelveVik.PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);

			MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

			this.VulVeldenVoor();
		}

		private void pctbRefreshConnection_Click(object sender, EventArgs e)
		{
			SettingsDBKoppeling.MelsalixSQLServer = cmbSqlServerMelsalix.Text;
			this.SettingChanged();
		}

		private void btnBrowseSQLServer_Click(object sender, EventArgs e)
		{
			Cursor _cur = Cursor.Current;
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				// Zoeken naar database instances
				System.Data.Sql.SqlDataSourceEnumerator instance = System.Data.Sql.SqlDataSourceEnumerator.Instance;
				System.Data.DataTable dataTable = instance.GetDataSources();

				// Lijst van instances in de list doen
				this.cmbSqlServerMelsalix.Items.Clear();
				foreach (System.Data.DataRow dr in dataTable.Rows)
				{
					string fullyQualifiedName = String.Empty;

					// Column 0 holds the server name and column 1 the instance name, which is
					// empty for a default instance. For example, server SRV01 with instance
					// SQLEXPRESS becomes SRV01\SQLEXPRESS, and SRV01 with no instance stays SRV01.
					string serverName = dr[0].ToString();
					string instanceName = dr[1].ToString();

					if (!String.IsNullOrEmpty(instanceName))
						fullyQualifiedName = String.Format(@"{0}\{1}", serverName, instanceName);
					else
						fullyQualifiedName = serverName;

					this.cmbSqlServerMelsalix.Items.Add(fullyQualifiedName);
				}

				// Default selecteren
				if (String.IsNullOrEmpty(this.cmbSqlServerMelsalix.Text) && this.cmbSqlServerMelsalix.Items.Count > 0)
					this.cmbSqlServerMelsalix.SelectedIndex = 0;
			}
			finally
			{
				// This runs in finally, so the previous cursor is restored even when the
				// enumeration throws.
				Cursor.Current = _cur;
			}
		}

		private void cbCorrectieperiode_CheckedChanged(object sender, EventArgs e)
		{
			SettingsDBKoppeling.MelsalixCorrectieperiodeInlezen = this.cbCorrectieperiode.Checked;
		}

	}
}
