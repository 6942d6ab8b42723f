/*
 * Provides a borderless panel where the user enters a username and password and picks provisional
 * data, final data, or both. The constructor builds the controls first, then applies the image and
 * texts, so both helpers see the finished controls. The getters read the controls live, so callers
 * always get the current input. Clicking the refresh picture reports a setting change to the base
 * form. The checkbox handler makes sure at least one of the two options stays checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Noogen.Validation;
using MelveVik;

namespace ObriZa.Forms
{
    public partial class FrmKing : BaseFormDatabase
    {
        /// <summary>
        /// Uses the runtime type name, so a subclass reports its own name.
        /// </summary>
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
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
        /// There is no setter; the value changes only through the checkbox, which starts checked.
        /// </summary>
        public bool VoorlopigeGegevens
        {
            get { return cbVoorlopig.Checked; }
        }

        public bool DefinitieveGegevens
        {
            get { return cbDefinitief.Checked; }
        }

        public FrmKing()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The picture box must exist before this call, so this runs after InitializeComponent.
            PCSchermLayout.ToonPlaatjeInPicturebox(this.GetType().Assembly, pctbRefreshConnection, "Symbol_Refresh", true, -1d);
            PCSchermLayout.ZetTeksten(this, (ValidationProvider)null, KoppelLabelsAanControls());
            VulVeldenVoor();
        }

        /// <summary>
        /// Only the two caption labels are paired with their text boxes; the asterisk labels and
        /// checkbox captions are left out.
        /// </summary>
        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>
            {
                { lblGebruikersnaam, txtGebruikersnaam },
                { lblWachtwoord, txtWachtwoord }
            };
        }

        private void VulVeldenVoor()
        {
        }

        private void pctbRefreshConnection_Click(object sender, EventArgs e)
        {
            SettingChanged();
        }

        /// <summary>
        /// Both checkboxes use this handler. Example: with both checked, unchecking Voorlopig
        /// leaves Definitief on and nothing happens. If Definitief is then unchecked, the sender is
        /// cbDefinitief and Voorlopig is checked again. That change fires this handler once more,
        /// but one box is now checked, so the code stops there.
        /// </summary>
        private void cbVoorlopig_CheckedChanged(object sender, EventArgs e)
        {
            if (!cbVoorlopig.Checked && !cbDefinitief.Checked)
            {
                if (cbVoorlopig.Equals(sender))
                {
                    cbDefinitief.Checked = true;
                }
                else if (cbDefinitief.Equals(sender))
                {
                    cbVoorlopig.Checked = true;
                }
            }
        }
    }
}
