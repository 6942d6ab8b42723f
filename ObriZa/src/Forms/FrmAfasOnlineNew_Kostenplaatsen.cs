/*
 * Builds a borderless settings panel with a participant number, a masked user token, two combo
 * boxes limited to "0" through "5" for the KP and KD levels, and an include-history checkbox, and
 * reads each back through a property. The constructor creates the controls, sets painting styles,
 * loads the refresh image, passes label pairs to PCSchermLayout.ZetTeksten and then preselects the
 * first item of both combo boxes. Setting PakketID can switch to a layout without the participant
 * number, and clicking the refresh picture calls SettingChanged.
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
    public partial class FrmAfasOnlineNew_Kostenplaatsen : BaseFormDatabase
    {
        #region Properties
        private System.Windows.Forms.PictureBox pctbRefreshConnection;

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

        public int VerbijzonderingKP
        {
            // This parses the selected text. Because the list is DropDownList and holds only "0"
            // to "5", the result is 0 to 5; choosing "3" returns 3. With no selection the text is
            // empty and int.Parse throws, which is why VulVeldenVoor preselects index 0.
            get { return int.Parse(this.cmbVerbijzonderingKP.Text); }
        }

        public int VerbijzonderingKD
        {
            get { return int.Parse(this.cmbVerbijzonderingKD.Text); }
        }
       
        public bool InclusiefHistorie
        {
            // This stays false unless the user ticks the box, because the constructor never sets
            // it.
            get { return this.chkInclusiefHistorie.Checked;  }
        }

        public string PakketID
        {
            set
            {
                var pakketid = value;

                // Only values that contain "Offline" change the layout, and a null value throws.
                if (pakketid.Contains("Offline"))
                {
                    this.lblDeelnemernummer.Visible = false;
                    this.txtDeelnemernummer.Visible = false;
                    this.txtDeelnemernummer.Tag = "Verbergen";
                    this.txtDeelnemernummerVerplicht.Visible = false;

                    this.lblGebruikerstoken.Location = new Point(12, 9);
                    this.txtGebruikerstoken.Location = new Point(228, 6);
                    this.txtGebruikerstokenVerplicht.Location = new Point(608, 9);

                    // With the participant row hidden, the KP row moves up 28 pixels, so the combo
                    // box goes from y 62 to y 34, just below the token row that moved to the top.
                    this.lblVerbijzonderingKP.Location = new Point(12, 37);
                    this.cmbVerbijzonderingKP.Location = new Point(228, 34);
                    this.lblVerbijzonderingVerplichtKP.Location = new Point(271, 37);

                    // The width is set to 700; the height is kept so the cost-carrier and history
                    // rows below stay visible.
                    this.Size = new Size(700, this.Size.Height);
                }
            }
        }

        #endregion

        #region FormControle ZetTeksten

        /// <summary>
        /// Only the participant and token pairs go to ZetTeksten; the KP, KD and history labels are
        /// not paired.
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
            // Index 0 makes both properties start at 0 and gives int.Parse text it can read.
            this.cmbVerbijzonderingKP.SelectedIndex = 0;
            this.cmbVerbijzonderingKD.SelectedIndex = 0;
        }
        #endregion

        public FrmAfasOnlineNew_Kostenplaatsen()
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
