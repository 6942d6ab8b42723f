/*
 * Login panel for a package connection: a user name and a password typed into two text boxes, plus
 * a picture box whose click raises the base form's SettingChanged. The properties read and write
 * the text boxes directly, so the form keeps no other copy of the credentials.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmFinpak : BaseFormDatabase
    {
        #region Public Properties

        /// <summary>
        /// Uses the runtime type, so a derived form reports its own class name instead of
        /// "FrmFinpak".
        /// </summary>
        public string NaamFormulier { get { return this.GetType().Name; } }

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

		#endregion


		#region Private Procedures

		/// <summary>
		/// Pairs each caption label with the input it belongs to; only the two labels with an input
		/// are listed, the asterisk labels are not.
		/// </summary>
		private Dictionary<Label, Control> KoppelLabelsAanControls()
		{
			Dictionary<Label, Control> dictionary = new Dictionary<Label, Control>{
                {lblGebruikersnaam, txtGebruikersnaam},
                {lblWachtwoord, txtWachtwoord}};
			return dictionary;
		}

        private void VulVeldenVoor()
        {
        }

		#endregion

		#region Constructors

        public FrmFinpak()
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

		/// <summary>
		/// Nothing is stored before the notification; the credentials live only in the text boxes.
		/// </summary>
		private void pctbRefreshConnection_Click(object sender, EventArgs e)
		{
		    SettingChanged();
		}

		#endregion
	}
}
