/*
 * Shows a borderless progress window with one or two percentage spinners while long work runs on
 * the UI thread. Callers construct it, call Initialiseer with the form to lock, report progress
 * through ToonProgressie and ToonItemProgressie, and end with Afsluiten. Between Initialiseer and
 * Afsluiten, an application-wide message filter discards clicks and key presses and the calling
 * form shows a wait cursor. Each progress call pumps pending messages so the window keeps
 * painting. With delayed display, the window appears only on the first progress call made more
 * than half a second after Initialiseer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BelvaRix;

namespace ValbeVel
{
    /// <summary>
    /// <p>
    /// Deze klasse maakt een scherm aan dat informatie wat de verwerkingsvoortgang aangeeft.
    /// </p>
    /// </summary>
    public class FrmProgress : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// Holds the calling form's cursor from Initialiseer so that Afsluiten can restore it.
        /// </summary>
        private Cursor standaardCursor = Cursors.Default;
        private Form gebruikersscherm;

        /// <summary>
        /// Earliest moment the window may be shown; both progress methods compare it against
        /// UtcNow.
        /// </summary>
        private System.DateTime weergegevenTijd;

        private const int WM_PAINT = 0x000F;
        private const int WM_NCACTIVATE = 0x0086;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDBLCLK = 0x0209;

        private System.ComponentModel.IContainer components;
        private Label lblBericht;
        private Label lblItemTekst;
        private UctrlSpinner spnVoortgang;
        private UctrlSpinner spnItemVoortgang;

        /// <summary>
        /// <p>
        /// Initialiseert het progressscherm. In het progressscherm zal het opgegeven bericht worden weergegeven.
        /// </p>
        /// </summary>
        /// <param name="gebruikersscherm">
        /// <p>
        /// Het scherm dat de gebruikersinvoer wil blokkeren.
        /// </p>
        /// </param>
        /// <param name="bericht">
        /// <p>
        /// Het bericht dat wordt weergegeven.
        /// </p>
        /// </param>
        /// <param name="uitgesteldWeergeven">
        /// <p>
        /// Als deze parameter waar is zal het progressscherm na een korte vertraging worden getoond.
        /// Verwerkingen die kort duren introduceren dan geen flikkering op het scherm.
        /// </p>
        /// </param>
        public void Initialiseer(Form gebruikersscherm, string bericht, bool uitgesteldWeergeven, bool vervallen, bool toonItemProgress = false)
        {
            if (gebruikersscherm == null)
            {
                throw new System.ArgumentNullException("gebruikersscherm");
            }

            spnItemVoortgang.Visible = toonItemProgress;
            lblItemTekst.Visible = toonItemProgress;
            // The narrower width keeps only the left half, where the main label and spinner sit;
            // the item label starts at x 260 and is cut off.
            if (!toonItemProgress)
                Width = 268;

            lblBericht.Text = bericht;

            this.gebruikersscherm = gebruikersscherm;
            spnVoortgang.Percentage = 0;

            if (uitgesteldWeergeven)
            {
                weergegevenTijd = System.DateTime.UtcNow.AddSeconds(0.500);
            }
            else
            {
                //Forceer weergeven
                weergegevenTijd = System.DateTime.MinValue;
                // MinValue is always earlier than now, so this call shows the window at once.
                ToonProgressie(0, null, "");
            }

            standaardCursor = gebruikersscherm.Cursor;
            gebruikersscherm.Cursor = Cursors.WaitCursor;
            // From here on, PreFilterMessage sees every message in the application's message loop
            // until Afsluiten removes the filter.
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// <p>
        /// Werkt het progressscherm bij.
        /// </p>
        /// </summary>
        /// <param name="percentage">
        /// <p>
        /// Het percentage dat de voortgang toont.
        /// </p>
        /// </param>
        public void ToonProgressie(double percentage, string vervallen, string titel = "")
        {
            // A negative percentage leaves the spinner as it is, so a call can change only the
            // title. An empty title keeps the current text, and errors from the spinner are
            // ignored.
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

            if (!Visible)
            {
                if (weergegevenTijd < System.DateTime.UtcNow)
                {
                    Show();
                    Cursor = Cursors.WaitCursor;
                }
            }
            // Processes pending messages so the window repaints; the filter discards input
            // messages during this pump.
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

            if (!Visible)
            {
                if (weergegevenTijd < System.DateTime.UtcNow)
                {
                    Show();
                    Cursor = Cursors.WaitCursor;
                }
            }
            Application.DoEvents();
        }

        /// <summary>
        /// <p>
        /// Deze functie kan worden gebruikt om klik- en toetsaanslag-berichten te filteren.
        /// </p>
        /// </summary>
        /// <param name="bericht">
        /// <p>
        /// Het bericht dat wordt gefilterd.
        /// </p>
        /// </param>
        public bool PreFilterMessage(ref Message bericht)
        {
            // Returning true discards the message. Key down, left, right and middle button down,
            // and middle double-click are dropped, while paint, mouse move and all other messages
            // pass through.
            var voorwaarde = (bericht.Msg == WM_MBUTTONDOWN || bericht.Msg == WM_KEYDOWN ||
                              bericht.Msg == WM_LBUTTONDOWN || bericht.Msg == WM_RBUTTONDOWN ||
                              bericht.Msg == WM_MBUTTONDBLCLK);

            if (voorwaarde)
            {
                //Negeren!
                return true;
            }

            return false;
        }

        /// <summary>
        /// <p>
        /// Sluit het progressscherm af.
        /// </p>
        /// </summary>
        public void Afsluiten()
        {
            // Lets pending messages be handled before hiding, while the filter is still active.
            Application.DoEvents();
            Hide();
            Application.RemoveMessageFilter(this);

            Dispose();
            // Restores the cursor saved in Initialiseer; gebruikersscherm is set there, so
            // Initialiseer must have run before Afsluiten.
            gebruikersscherm.Cursor = standaardCursor;
        }

        /// <summary>
        /// <p>
        /// Maakt een nieuw progressscherm aan.
        /// </p>
        /// </summary>
        public FrmProgress()
        {
            InitializeComponent();

            if (ConfigMgr.CynetoVersie)
            {
                // The Cyneto variant replaces the designer colors of both spinners.
                spnVoortgang.KleurBezet = Color.FromArgb(0, 173, 187);
                spnVoortgang.KleurActief = Color.FromArgb(0, 238, 255);
                spnItemVoortgang.KleurBezet = Color.FromArgb(0, 173, 187);
                spnItemVoortgang.KleurActief = Color.FromArgb(0, 238, 255);
            }
            // Clears the placeholder text "Bericht" that InitializeComponent sets.
            lblBericht.Text = "";
            lblItemTekst.Text = "";
        }

        private void InitializeComponent()
        {
            this.lblBericht = new Label();
            this.lblItemTekst = new Label();
            this.spnItemVoortgang = new UctrlSpinner();
            this.spnVoortgang = new UctrlSpinner();
            this.SuspendLayout();
            //
            // lblBericht
            //
            this.lblBericht.Location = new Point(13, 12);
            this.lblBericht.Margin = new Padding(4, 0, 4, 0);
            this.lblBericht.Name = "lblBericht";
            this.lblBericht.Size = new Size(239, 51);
            this.lblBericht.TabIndex = 1;
            this.lblBericht.Text = "Bericht";
            this.lblBericht.TextAlign = ContentAlignment.MiddleCenter;
            //
            // lblItemTekst
            //
            this.lblItemTekst.Location = new Point(260, 12);
            this.lblItemTekst.Margin = new Padding(4, 0, 4, 0);
            this.lblItemTekst.MaximumSize = new Size(239, 51);
            this.lblItemTekst.Name = "lblItemTekst";
            this.lblItemTekst.Size = new Size(239, 51);
            this.lblItemTekst.TabIndex = 68;
            this.lblItemTekst.Text = "Bericht";
            this.lblItemTekst.TextAlign = ContentAlignment.MiddleCenter;
            //
            // spnItemVoortgang
            //
            this.spnItemVoortgang.Font = new Font("Calibri", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.spnItemVoortgang.KleurActief = Color.FromArgb(38, 168, 255);
            this.spnItemVoortgang.KleurBezet = Color.FromArgb(38, 168, 225);
            this.spnItemVoortgang.KleurVrij = Color.Gainsboro;
            this.spnItemVoortgang.Location = new Point(307, 66);
            this.spnItemVoortgang.Name = "spnItemVoortgang";
            this.spnItemVoortgang.Percentage = 0D;
            this.spnItemVoortgang.Size = new Size(150, 150);
            this.spnItemVoortgang.TabIndex = 70;
            this.spnItemVoortgang.Text = "uctrlSpinner2";
            //
            // spnVoortgang
            //
            this.spnVoortgang.Font = new Font("Calibri", 20.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.spnVoortgang.KleurActief = Color.FromArgb(38, 168, 255);
            this.spnVoortgang.KleurBezet = Color.FromArgb(38, 168, 225);
            this.spnVoortgang.KleurVrij = Color.Gainsboro;
            this.spnVoortgang.Location = new Point(60, 66);
            this.spnVoortgang.Name = "spnVoortgang";
            this.spnVoortgang.Percentage = 0D;
            this.spnVoortgang.Size = new Size(150, 150);
            this.spnVoortgang.TabIndex = 69;
            this.spnVoortgang.Text = "uctrlSpinner1";
            //
            // FrmProgress
            //
            this.AutoScaleDimensions = new SizeF(8F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(514, 244);
            this.Controls.Add(this.spnItemVoortgang);
            this.Controls.Add(this.spnVoortgang);
            this.Controls.Add(this.lblItemTekst);
            this.Controls.Add(this.lblBericht);
            this.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "FrmProgress";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FrmProgress";
            this.ResumeLayout(false);
        }
    }
}
