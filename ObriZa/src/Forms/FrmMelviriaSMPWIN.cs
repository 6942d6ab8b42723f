/*
 * Settings panel holding the path to the Melviria SMPWIN system database. On construction it
 * applies texts and shows the stored path only if that file still exists. The browse button lets
 * the user pick a .mdb file, stores it in both the text box and SettingsDBKoppeling, and calls
 * SettingChanged. SysteemDB returns whatever the text box holds, including typed text.
 */
using ValbeVel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace ObriZa.Forms
{
	public partial class FrmMelviriaSMPWIN : BaseFormDatabase
	{
		public string NaamFormulier
		{
			get
			{
				return this.GetType().Name;
			}
		}

		public string SysteemDB
		{
			get
			{
				return txtSysteemDB.Text;
			}
		}

		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			return new Dictionary<Label, Control>
			{
				{ this.lblSysteemDB, this.txtSysteemDB },
			};
		}

		private void VulVeldenVoor()
		{
			if (File.Exists(SettingsDBKoppeling.MelviriaSysteemdb))
			{
				this.txtSysteemDB.Text = SettingsDBKoppeling.MelviriaSysteemdb;
				this.Setting(txtSysteemDB);
			}
		}

		public FrmMelviriaSMPWIN()
		{
			this.InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			MelveVik.PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());
			this.VulVeldenVoor();
		}

		private void btnBrowseMelviriaDB_Click(object sender, EventArgs e)
		{
            openFileDialog.Title = Taalmodule.GetInstance().Melding(NaamFormulier, "Title_BrowseMelviriaSysteemDB");
            openFileDialog.Filter = "Melviria SMPWIN systeemdatabase (*.mdb) | *.mdb";
            openFileDialog.FileName = "";
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            openFileDialog.InitialDirectory = folder;

            // Cancelling changes nothing. On OK the text box is set before SettingChanged, so
            // anything that reads SysteemDB afterwards sees the new path.
            if (openFileDialog.ShowDialog() == DialogResult.OK ) {
				this.txtSysteemDB.Text = openFileDialog.FileName;
				SettingsDBKoppeling.MelviriaSysteemdb = openFileDialog.FileName;
				this.SettingChanged();
			}
		}

	}
}
