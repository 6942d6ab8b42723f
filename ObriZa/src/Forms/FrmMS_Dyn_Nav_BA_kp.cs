/*
 * A settings panel for a server URL, a user name, a password and two dimension fields. The
 * constructor builds the controls, loads the picture and label texts through PCSchermLayout, then
 * fills in the URL from SettingsDBKoppeling and tags that box with "[DB]" through Setting.
 * Clicking the picture saves the URL back to the settings and raises OnSettingsChanged. The
 * read-only properties return the raw box texts, and ToevoegenHeader turns the user name and
 * password into a Basic Authorization header.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmMS_Dyn_Nav_BA_kp : BaseFormDatabase
    {
        /// <summary>
        /// GetType() gives the runtime type, so a derived form reports its own class name.
        /// </summary>
        public string NaamFormulier { get { return GetType().Name; } }

        public string Gebruikersnaam { get { return txtGebruikersnaam.Text; } }
        public string Wachtwoord { get { return txtWachtwoord.Text; } }
        public string ServerUrl { get { return txtServerUrl.Text; } }
        public string DimensieKostenplaatsen { get { return txtDimensieKostenplaatsen.Text; } }
        public string DimensieKostendragers { get { return txtDimensieKostendragers.Text; } }

        public FrmMS_Dyn_Nav_BA_kp()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, PCSchermLayout.GEEN_SCHALINGWAARDE);
            // No validation provider is passed, and only the server URL label is paired with its
            // text box.
            PCSchermLayout.ZetTeksten(this, (ValidationProvider)null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                {lblServerUrl, txtServerUrl},
            };
        }

        private void VulVeldenVoor()
        {
            txtServerUrl.Text = SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl;
            // Setting appends "[DB]" only when the Tag does not already hold it, so calling this
            // again does not repeat the tag.
            Setting(txtServerUrl);
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            // The setting is written before the event is raised, so handlers already read the new
            // URL.
            SettingsDBKoppeling.MS_Dyn_365_bc_ServerUrl = txtServerUrl.Text;
            this.SettingChanged();
        }

        public void ToevoegenHeader(HttpWebRequest request)
        {
            // For example, user "a" and password "b" give "a:b", which becomes "YTpi". With ASCII
            // encoding, any non-ASCII character turns into '?'.
            string BasicCredentials = Convert.ToBase64String(Encoding.ASCII.GetBytes(txtGebruikersnaam.Text + ":" + txtWachtwoord.Text));
            request.Headers.Add("Authorization", "Basic " + BasicCredentials);
        }
    }
}
