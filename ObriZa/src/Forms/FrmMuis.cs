using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;
using IO = System.IO;

namespace ObriZa.Forms
{
	public partial class FrmMuis : BaseFormDatabase
	{
		/// <summary>
		/// Door deze toe te voegen wordt op alle settings-formulieren het logo Lanlerix afgebeeld en kan
		/// men credits bekijken. Is versieonafhankelijk doordat ook NaamFormulier met GetType().Name is ingegeven.
		/// </summary>
		public string NaamFormulier
		{
			get { return this.GetType().Name; }
		}

		/// <summary>
		/// Omgevingscode
		/// </summary>
		public string OmgevingsCode
		{
			get { return txtOmgevingscode.Text; }
			set { txtOmgevingscode.Text = value; }
		}
		private string sessionId;
		/// <summary>
		/// Sessie-id
		/// </summary>
		public string SessionId
		{
			get { return sessionId; }
			set { sessionId = value; }
		}

		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			var labelsControls = new Dictionary<Label, Control>
			{
				{ lblOmgevingscode, txtOmgevingscode },
			};
			return labelsControls;
		}

		private void VulVeldenVoor()
		{
		}

		public FrmMuis()
		{
			InitializeComponent();

			// Laat alle custom painting afhandelen door de control zelf, gebruik van double buffering
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh");
			PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

			// The relative path resolves against the current working directory; without that file
			// the export and import buttons stay hidden.
			butExport.Visible = IO.File.Exists("imuisomgevingscodes.txt");
			butImport.Visible = IO.File.Exists("imuisomgevingscodes.txt");

			VulVeldenVoor();
		}

		private void pctbRefreshConnection_Click(object sender, EventArgs e)
		{
			SettingChanged();
		}

		/// <summary>
		/// A non-empty administration loads its stored code and ticks the box. Ticking an unticked
		/// box also fires CheckedChanged, which raises SettingChanged. An empty name clears the
		/// field and unticks.
		/// </summary>
		public void SetOmgevingsCode(string administratie)
		{
            if (!String.IsNullOrEmpty(administratie))
            {
                txtOmgevingscode.Text = SettingsDBKoppeling.GetMuisOmgevingsCode(administratie);
                Setting(txtOmgevingscode);
                cbOmgevingsCodeOpslaan.Checked = true;
                Setting(cbOmgevingsCodeOpslaan);
            }
            else
            {
                txtOmgevingscode.Clear();
                cbOmgevingsCodeOpslaan.Checked = false;
            }
		}

		public void SaveOmgevingsCode(string administratienaam)
		{
			// An empty field is never written, so clearing the box leaves a stored code in place.
			if (!String.IsNullOrEmpty(txtOmgevingscode.Text))
			{
				SettingsDBKoppeling.SaveMuisOmgevingsCode(administratienaam, txtOmgevingscode.Text);
			}
		}

		/// <summary>
		/// Only ticking reports a change; unticking does nothing here.
		/// </summary>
		private void cbOmgevingsCodeOpslaan_CheckedChanged(object sender, EventArgs e)
		{
			//als dit switchen, dan zou de waarde ook weggeschreven moeten worden.
			if (cbOmgevingsCodeOpslaan.Checked)
			{
				SettingChanged();
			}
		}

		private void butExport_Click(object sender, EventArgs e)
		{
			SettingsDBKoppeling.ExportMuisOmgevingsCodeTable();
		}

		private void butImport_Click(object sender, EventArgs e)
		{
			SettingsDBKoppeling.ImportMuisOmgevingsCodeTable();
		}
	}
}
