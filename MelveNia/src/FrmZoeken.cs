/*
 * Search dialog that holds a search term and raises its Zoeken event when the user clicks the
 * search picture box or presses Enter or F3 in the text box. It does not close itself on a search,
 * so the caller can search again and again with the same window open. The Zoeken event keeps one
 * subscriber, because adding a handler drops any earlier ones. Escape in the text box closes the
 * dialog with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Noogen.Validation;

using ValbeVel;
using ZenriMex;
using MelveVik;
using BelvaRix;

namespace MelveNia
{
    public partial class FrmZoeken : Form
    {
        public string NaamFormulier
        {
            get { return this.GetType().Name; }
        }

        /// <summary>
        /// Backing delegate for Zoeken. It is null when no handler is attached, and Zoek checks for
        /// that.
        /// </summary>
        private event EventHandler zoeken;
        public event EventHandler Zoeken
        {
            add
            {
                // Clears earlier handlers so that only the handler added last gets search
                // requests. For example, subscribing A and then B makes only B run.
                if (zoeken != null)
                    zoeken = null;
                this.zoeken += value;
            }
            remove
            {
                this.zoeken -= value;
            }
        }
        /// <summary>
        /// The setter lets the caller fill in the term before showing the dialog.
        /// </summary>
        public string Zoekterm
        {
            get { return txtZoekterm.Text; }
            set { txtZoekterm.Text = value; }
        }

        private Dictionary<Label, Control> KoppelLabelsAanControls()
        {
            return new Dictionary<Label, Control>()
            {
                { lblZoekterm, txtZoekterm },
            };
        }
        /// <summary>
        /// Only the term label is paired with the text box for ZetTeksten. The focus call puts the
        /// cursor in the term field.
        /// </summary>
        private void InitialiseerScherm()
        {
            PCSchermLayout.ZetTeksten(this, validationProvider, KoppelLabelsAanControls());
            txtZoekterm.Focus();
        }
        #region GUI-Events
        private void Annuleren_Click( object sender, EventArgs e )
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion
        public FrmZoeken()
        {
            InitializeComponent();
            #region Setting the icon
            if (ConfigMgr.CynetoVersie)
                Icon = ZenriMex.GlobalResources.Cyneto;
            else
                Icon = ZenriMex.GlobalResources.basisicon14;
            #endregion
            #region Make label and picturebox reactive
            this.SetStyle( ControlStyles.UserPaint, true );
            this.SetStyle( ControlStyles.AllPaintingInWmPaint, true );
            this.SetStyle( ControlStyles.DoubleBuffer, true );
            this.SetStyle( ControlStyles.ResizeRedraw, true );
            this.SetStyle( ControlStyles.SupportsTransparentBackColor, true );
            #endregion
            #region Schermplaatjes
            Dictionary<Label, PictureBox> hddLblpctb = new Dictionary<Label, PictureBox>();
            hddLblpctb.Add( lblZoeken, pctbZoeken );
            PCSchermLayout.SchermInitialisatie( this, hddLblpctb, true );

            PCSchermLayout.ToonPlaatjeInPicturebox( this.GetType().Assembly, pctbZoeken, Plaatjes.mmagnifier_zoom_in.ToString(), false, -1 );
            PCSchermLayout.TekenVelden(this);
            #endregion
            this.InitialiseerScherm();
        }

        private void pctbZoeken_Click(object sender, EventArgs e)
        {
            this.Zoek();
        }
        /// <summary>
        /// Raises the event with this form as sender, so a handler can read Zoekterm from it.
        /// Without a subscriber nothing happens.
        /// </summary>
        private void Zoek()
        {
            if (zoeken != null)
                this.zoeken(this, new EventArgs());
        }

        private void txtZoekterm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape sets Cancel and closes the dialog. Return and F3 start a search and leave the
            // dialog open. Other keys are ignored here.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.F3)
                Zoek();
        }
    }
}
