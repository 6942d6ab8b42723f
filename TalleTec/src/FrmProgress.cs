/*
 * Shows a borderless progress window for a long operation on the UI thread, with an overall
 * spinner and an optional item spinner. Initialiseer must come first: it stores the calling form,
 * gives it a wait cursor, sets when the window may appear and registers this form as an
 * application message filter. The two update methods set spinners and texts, show the window once
 * that time has passed, and pump messages. Afsluiten undoes Initialiseer and disposes the form.
 */
using System;
using System.Windows.Forms;

namespace TalleTec
{
    public partial class FrmProgress : Form, IMessageFilter
    {
        #region Private member-variabelen
        private const Int32 WM_PAINT = 0X000F;
        private const Int32 WM_NCACTIVATE = 0X0086;
        private const Int32 WM_MBUTTONDOWN = 0X0207;
        private const Int32 WM_KEYDOWN = 0x0100;
        private const Int32 WM_LBUTTONDOWN = 0X0201;
        private const Int32 WM_RBUTTONDOWN = 0X0204;
        private const Int32 WM_MBUTTONDBLCLK = 0x209;
        private Form gebruikersscherm;
        private DateTime weergegevenTijd;
        #endregion

        #region Private member-variabelen
        private Cursor standaardCursor = Cursors.Default;
        #endregion

        #region Constructies
        public FrmProgress()
        {
            this.InitializeComponent();
        }
        #endregion

        #region Public methodes
        public void Initialiseer(Form gebruikersscherm, string bericht, bool uitgesteldWeergeven, bool vervallen, bool toonItemProgress = false)
        {
            if (gebruikersscherm == null)
            {
                throw new ArgumentNullException("gebruikersscherm");
            }

            // Toon ofwel itemprogress met de fasebalk erboven, of enkel de fasebalk.
            spnItemVoortgang.Visible = toonItemProgress;
            lblItemTekst.Visible = toonItemProgress;
            if (!toonItemProgress)
            {
                // Without item progress only the left column is needed: lblBericht spans x 13 to
                // 252, so 268 leaves a small margin and cuts off lblItemTekst at x 260.
                Width = 268;
            }

            lblBericht.Text = bericht;
            this.gebruikersscherm = gebruikersscherm;
            spnVoortgang.Percentage = 0;

            if (uitgesteldWeergeven)
            {
                // In delayed mode the window stays hidden unless an update call comes more than
                // half a second from now; DateTime.MinValue lets the very next call show it.
                weergegevenTijd = DateTime.UtcNow.AddSeconds(0.5);
            }
            else
            {
                weergegevenTijd = DateTime.MinValue;
                ToonProgressie(0, null, string.Empty);
            }
            standaardCursor = gebruikersscherm.Cursor;
            gebruikersscherm.Cursor = Cursors.WaitCursor;
            Application.AddMessageFilter(this);
        }

        public void ToonProgressie(double percentage, string vervallen, string titel)
        {
            // A negative percentage leaves the spinner unchanged, so a caller can change only the
            // title; an exception from the spinner is swallowed and the update goes on.
            if (percentage >= 0)
            {
                try
                {
                    spnVoortgang.Percentage = percentage;
                }
                catch
                {
                }
            }

            if (!string.IsNullOrEmpty(titel))
            {
                lblBericht.Text = titel;
            }

            if (!Visible && (weergegevenTijd < DateTime.UtcNow))
            {
                this.Show();
                this.Cursor = Cursors.WaitCursor;
            }
            // Pumps the message queue so the window repaints while work runs on the UI thread;
            // input is still dropped by PreFilterMessage.
            Application.DoEvents();
        }

        public void ToonItemProgressie(double percentage, string vervallen, string titel)
        {
            if (percentage >= 0)
            {
                try
                {
                    spnItemVoortgang.Percentage = percentage;
                }
                catch
                {
                }
            }

            if (!string.IsNullOrEmpty(titel))
            {
                lblItemTekst.Text = titel;
            }

            if (!Visible && (weergegevenTijd < DateTime.UtcNow))
            {
                this.Show();
                this.Cursor = Cursors.WaitCursor;
            }
            Application.DoEvents();
        }

        public bool PreFilterMessage(ref Message bericht)
        {
            // Returning true drops the message for the whole application while the filter is
            // registered, so key presses and left, right and middle button presses, and middle
            // double-clicks, reach no form.
            bool messageFilteren = (bericht.Msg == WM_MBUTTONDOWN) || (bericht.Msg == WM_KEYDOWN) || (bericht.Msg == WM_LBUTTONDOWN)
                                || (bericht.Msg == WM_RBUTTONDOWN) || (bericht.Msg == WM_MBUTTONDBLCLK);

            if (messageFilteren)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs an earlier Initialiseer, since it restores the saved cursor on the stored form;
        /// after Dispose this form can't be shown again.
        /// </summary>
        public void Afsluiten()
        {
            Application.DoEvents();
            this.Hide();
            Application.RemoveMessageFilter(this);
            this.Dispose();
            gebruikersscherm.Cursor = standaardCursor;
        }

        #endregion
    }
}
