using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Text;

namespace ValbeVel
{
    /// <summary>
    /// Round progress control that draws SEGMENTEN pie slices clockwise from the top, shows the
    /// value as text in a label at the centre, and blanks the middle of the pie so it reads as a
    /// ring.
    /// </summary>
    public class UctrlSpinner : Control
    {

        #region Properties


        #region Private Constants

        private const int SEGMENTEN = 20;

        #endregion

        #region Public Properties

        private double percentage;
        /// <summary>
        /// Spinner percentage
        /// </summary>
        public double Percentage
        {
            get { return this.percentage; }
            set
            {
                this.percentage = value;
                // Percentage is a fraction from 0 to 1, so 0.37 gives 20 * 0.37 = 7.4, rounded to
                // 7 segments. Values above 1 are not clamped.
                int NieuweSegmenten = Convert.ToInt32((double)SEGMENTEN * value);

                int p = (int)Math.Round(this.percentage * 100.0);
                // Refresh only when the segment count or the whole percentage shown in the label
                // changes, so small steps such as 0.371 to 0.372 cause no repaint.
                if (NieuweSegmenten != this.segmenten || p != this.procenten)
                {
                    this.segmenten = NieuweSegmenten;
                    this.procenten = p;
                    // Refresh paints at once instead of queuing an invalidate, so the new value
                    // shows even while the caller keeps the UI thread busy.
                    this.Refresh();
                }
            }
        }

        private Color kleurBezet;
        /// <summary>
        /// Liquid color of spinner when power is charged in at least one percent
        /// </summary>
        public Color KleurBezet
        {
            get { return this.kleurBezet; }
            set { kleurBezet = value; this.Invalidate(); }
        }

        private Color kleurActief;
        /// <summary>
        /// Liquid color for current level
        /// </summary>
        public Color KleurActief
        {
            get { return this.kleurActief; }
            set { kleurActief = value; this.Invalidate(); }
        }

        private Color kleurVrij;

        /// <summary>
        /// Color of filling for percentages where has no power
        /// </summary>
        public Color KleurVrij
        {
            get { return this.kleurVrij; }
            set { kleurVrij = value; this.Invalidate(); }
        }

        /// <summary>
        /// Color to be used for background
        /// </summary>
        public Color KleurAchtergrond
        {
            get { return this.BackColor; }
        }

        #endregion
        #region Private Properties

        private int segmenten;
        private int procenten;

        private Label lblTekst;
        private Label lblTekstPos;
        private string format = "{0} %";
        private IContainer components;
        #endregion

        #endregion

        #region Initialize / Constructor

        public UctrlSpinner()
        {
            InitializeComponent();

            // No flicker
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            // Dimensions
            this.Width = 150;
            this.Height = 150;

            // Lettertype en zo
            this.Font = new Font("Calibri", 16, FontStyle.Bold);

            // base property values
            this.Percentage = 0;

            // Zorgt ervoor dat we geen flikkering krijgen
            this.lblTekst = new Label();
            // Makes the label a child control, so it is drawn over the pie instead of being
            // painted in OnPaint.
            this.lblTekst.Parent = this;
            this.lblTekst.Font = this.Font;
            this.lblTekst.BackColor = this.KleurAchtergrond;
            this.lblTekst.AutoSize = false;
            this.lblTekst.TextAlign = ContentAlignment.MiddleRight;

            // Om positie van lblTekst te bepalen
            this.lblTekstPos = new Label();
            this.lblTekstPos.Font = this.Font;
            this.lblTekstPos.AutoSize = true;
            // This label is never shown. It only measures the widest text, "100 %", so the visible
            // label keeps the same size and position for every value.
            this.lblTekstPos.Text = string.Format(this.format, 100);

            // Kleuren
            this.KleurBezet = Color.FromArgb(234, 78, 29);
            this.KleurActief = Color.FromArgb(255, 128, 0);
            this.KleurVrij = Color.Gainsboro;

        }
        #endregion

        #region User Control Methods

        /// <summary>
        ///     Called when the control requires a paint action.
        /// </summary>
        /// <param name="pe">PaintEventArgs instance that contains information for the paint action.</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                Rectangle R = this.ClientRectangle;
                int width;
                // The diameter comes from the shorter side minus a 10 pixel margin, so the circle
                // fits in non-square controls. A client area under 10 pixels gives a negative
                // size, and the catch below swallows the resulting failure.
                if (R.Width <= this.ClientRectangle.Height)
                {
                    width = this.ClientRectangle.Width - 10;
                }
                else
                {
                    width = this.ClientRectangle.Height - 10;
                }

                int Dia = width;

                Rectangle Rect = new Rectangle((R.Width - Dia) / 2, (this.ClientRectangle.Height - Dia) / 2, Dia, Dia);

                Graphics G = pe.Graphics;
                // reset any clipping effects
                G.ResetClip();
                // make it look nice
                G.SmoothingMode = SmoothingMode.AntiAlias;

                // Fill entire background to prevent flicker
                G.Clear(this.KleurAchtergrond);

                // width of its arc won't be determined
                // by the size but by the size of the circle
                Pen pBackground = new Pen(new SolidBrush(this.KleurAchtergrond), (float)(width / 30));

                // 360 degrees split over SEGMENTEN (20) slices gives 18 degrees each. Both values
                // must change together.
                float DeltaArc = (float)18;

                // The inner circle is 65% of the diameter, so the ring is 17.5% of the diameter on
                // each side. For example, 140 gives an inner circle of 91 and an offset of 24.
                int cirkelgrotediameter = (int)(Rect.Width * 0.65);
                int cirkelverschil = (Rect.Width - cirkelgrotediameter) / 2;
                Rectangle RectCircleInner = new Rectangle(Rect.Left + cirkelverschil, Rect.Top + cirkelverschil, cirkelgrotediameter, cirkelgrotediameter);
                for (int i = 0; i < SEGMENTEN; i++)
                {

                    // Each slice of the pie start at the previous slice start + delta arc
                    float StartArc = (float)(DeltaArc * i + 270);// G.Start at pos270, and building each arc one after another

                    Brush KleurAchtergrond;
                    // Slices with an index below segmenten get KleurBezet, the slice at segmenten
                    // gets KleurActief, and later slices get KleurVrij. At 0% slice 0 is already
                    // KleurActief. At 100% segmenten is 20, so no slice is marked active.
                    if (i <= this.segmenten)
                    {
                        // Then we fill >= 0% to <= ?%
                        if (i == this.segmenten)
                        {
                            KleurAchtergrond = new SolidBrush(this.KleurActief);
                        }
                        else
                        {
                            KleurAchtergrond = new SolidBrush(this.KleurBezet);
                        }
                    }
                    else
                    {
                        // Finaly we fill > ? to <= 100%
                        KleurAchtergrond = new SolidBrush(this.KleurVrij);
                    }

                    // Fills the arc corresponding to this con
                    G.FillPie(KleurAchtergrond, Rect, StartArc, DeltaArc);
                    // Outlining each slice in the background colour draws the gaps between
                    // segments. The pen width is width / 30 in integer division, so it is 0 below
                    // 30 pixels.
                    G.DrawPie(pBackground, Rect, StartArc, DeltaArc);
                }

                // Leegmaken middelpunt
                G.FillEllipse(new SolidBrush(this.KleurAchtergrond), RectCircleInner);
            }
            catch
            {
            }
            // The label update runs after the drawing block even if drawing failed, so the text
            // still follows Percentage and Font.
            this.lblTekstPos.Font = Font;
            this.lblTekstPos.Text = string.Format(this.format, 100);
            this.lblTekst.Font = this.Font;
            this.lblTekst.BackColor = this.KleurAchtergrond;
            this.lblTekst.Text = string.Format(this.format, Math.Round(this.Percentage * 100.0));
            this.lblTekst.Size = new Size(this.lblTekstPos.PreferredWidth, this.lblTekstPos.PreferredHeight);
            // Centres the fixed-size label in the control. The extra 2 pixels nudge the
            // right-aligned text to the right.
            this.lblTekst.Location = new Point((this.Width - this.lblTekstPos.PreferredWidth) / 2 + 2, (this.Height - this.lblTekstPos.PreferredHeight) / 2);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
