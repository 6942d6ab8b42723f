/*
 * Builds a borderless settings panel that collects a participant number and a masked user token
 * and exposes both as read-only string properties. The constructor creates the controls, sets
 * painting styles, loads a refresh image into the picture box and hands label-to-control pairs to
 * PCSchermLayout.ZetTeksten. Setting PakketID afterwards can hide the participant-number row and
 * move the token row up, and a click on the refresh picture calls SettingChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using TorroNia;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmAfasOnlineNew : BaseFormDatabase
    {
        #region Properties
        /// <summary>
        /// InitializeComponent in the designer part creates and positions these controls, so they
        /// stay null until the constructor has called it.
        /// </summary>
        private System.Windows.Forms.PictureBox pctbRefreshConnection;
        private System.Windows.Forms.Label lblGebruikerstoken;
        private System.Windows.Forms.TextBox txtGebruikerstoken;
        private System.Windows.Forms.Label txtDeelnemernummerVerplicht;
        private System.Windows.Forms.TextBox txtDeelnemernummer;
        private System.Windows.Forms.Label lblDeelnemernummer;
        private System.Windows.Forms.Label txtGebruikerstokenVerplicht;

        public string NaamFormulier
        {
            get { return GetType().Name; }
        }

        public string Deelnemernummer
        {
            get { return this.txtDeelnemernummer.Text;  }
        }

        public string Gebruikerstoken
        {
            get { return this.txtGebruikerstoken.Text; }
        }

        public string PakketID
        {
            set
            {
                var pakketid = value;

                // The check is a case-sensitive substring match, so "AfasOffline" hides the row
                // while "offline" does not, and a null value throws here. Values without the
                // substring change nothing and do not undo an earlier hide.
                if (pakketid.Contains("Offline"))
                {
                    this.lblDeelnemernummer.Visible = false;
                    this.txtDeelnemernummer.Visible = false;
                    this.txtDeelnemernummerVerplicht.Visible = false;
                    this.txtDeelnemernummer.Tag = "Verbergen";

                    // The token row takes over the top row's coordinates, e.g. the textbox moves
                    // from y 34 to y 6.
                    this.lblGebruikerstoken.Location = new Point(12, 9);
                    this.txtGebruikerstoken.Location = new Point(228, 6);
                    this.txtGebruikerstokenVerplicht.Location = new Point(608, 9);
                }
            }
        }

        #endregion

        #region FormControle ZetTeksten

        /// <summary>
        /// Keys are labels and values are the inputs they describe; Dictionary.Add throws if the
        /// same label is added twice.
        /// </summary>
        Dictionary<Label, System.Windows.Forms.Control> KoppelLabelsAanControls()
        {
            var controls = new Dictionary<System.Windows.Forms.Label, System.Windows.Forms.Control>();

            //  zet alle labels en textboxes
            controls.Add(this.lblDeelnemernummer, this.txtDeelnemernummer);
            controls.Add(this.lblGebruikerstoken, this.txtGebruikerstoken);
           
            return controls;
        }

        private void VulVeldenVoor()
        {
        }
        #endregion

        public FrmAfasOnlineNew()
        {
            // This call must come first, because every later step uses controls it creates.
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            //  Formulier lokaliseren
            PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, this.pctbRefreshConnection, "Symbol_Refresh", true);
            PCSchermLayout.ZetTeksten(this, null, KoppelLabelsAanControls());

            VulVeldenVoor();
        }
        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

    }
}
