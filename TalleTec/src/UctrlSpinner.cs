/*
 * Draws a circular progress ring of 20 pie segments with a centred percentage label. Setting
 * Percentage converts it to a segment count and a whole percent, and repaints only when one of
 * them changes. OnPaint draws the segments, hollows out the centre, then sizes and places the
 * label. A hidden label measures the widest text, "100 %", so the visible label keeps a fixed size
 * and position.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace TalleTec
{
    public partial class UctrlSpinner : Control
    {
        #region Properties and Variables

        private const int SEGMENTEN = 20;

        private double percentage;
        public double Percentage
        {
            get { return percentage; }
            set
            {
                this.percentage = value;
                // Convert.ToInt32 rounds to the nearest integer. For example, 0.52 gives 20 × 0.52
                // = 10.4, so 10 segments and 52 percent.
                int segmenten = Convert.ToInt32(SEGMENTEN * value);
                int procenten = (int)Math.Round(this.percentage * 100);

                // A change in only the percent, such as 0.50 to 0.52, still repaints so the label
                // text updates.
                if (segmenten != this.segmenten || procenten != this.procenten)
                {
                    this.segmenten = segmenten;
                    this.procenten = procenten;
                    Refresh();
                }
            }
        }

        private Color kleurBezet;
        public Color KleurBezet
        {
            get { return kleurBezet; }
            set
            {
                kleurBezet = value;
                this.Invalidate();
            }
        }
        private Color kleurActief;
        public Color KleurActief
        {
            get { return kleurActief; }
            set
            {
                kleurActief = value;
                this.Invalidate();
            }
        }
        private Color kleurVrij;
        public Color KleurVrij
        {
            get { return kleurVrij; }
            set
            {
                kleurVrij = value;
                this.Invalidate();
            }
        }
        public Color KleurAchtergrond
        {
            get { return BackColor; }
        }
        private int segmenten;
        private int procenten;

        private Label lblTekst;
        /// <summary>
        /// This label is never given a parent. It only measures the size of "100 %" so the visible
        /// label does not resize as the digits change.
        /// </summary>
        private Label lblTekstPos;

        private string format = "{0} %";

        #endregion

        public UctrlSpinner()
        {
            InitializeComponent();

            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            Width = 150;
            Height = 150;
            Font = new Font("Calibri", 16, FontStyle.Bold);

            // Both cached counts start at 0, so this sets nothing new and does not repaint before
            // the labels exist.
            Percentage = 0;

            lblTekst = new Label();
            lblTekst.Parent = this;
            lblTekst.Font = Font;
            lblTekst.BackColor = KleurAchtergrond;
            lblTekst.AutoSize = false;
            lblTekst.TextAlign = ContentAlignment.MiddleRight;

            lblTekstPos = new Label();
            lblTekstPos.Font = Font;
            lblTekstPos.AutoSize = true;
            lblTekstPos.Text = string.Format(format, 100);

            // kleuren
            KleurBezet = Color.FromArgb(234, 78, 29);
            KleurActief = Color.FromArgb(255, 128, 0);
            KleurVrij = Color.Gainsboro;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // On a 150×150 control, maat is 140: the smaller side minus a 5-pixel margin on
                // each side.
                int maat = (ClientRectangle.Width > ClientRectangle.Height) ? ClientRectangle.Height - 10 : ClientRectangle.Width - 10;

                Rectangle rec = new Rectangle((ClientRectangle.Width - maat) / 2,
                                              (ClientRectangle.Height - maat) / 2,
                                              maat,
                                              maat);
                Graphics g = pe.Graphics;
                g.ResetClip();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(KleurAchtergrond);

                // The pen uses the background colour, so outlining each pie leaves thin gaps
                // between segments.
                Pen pen = new Pen(new SolidBrush(KleurAchtergrond), maat / 30);

                float segmenthoek = 360F / SEGMENTEN;
                int gaatje = (int)(rec.Width * 0.65);
                int randje = (rec.Width - gaatje) / 2;
                Rectangle gaatjeRec = new Rectangle(rec.Left + randje, rec.Top + randje, gaatje, gaatje);

                for (int i = 0; i < SEGMENTEN; i++)
                {
                    // GDI+ measures angles clockwise from 3 o'clock, so 270° starts the first 18°
                    // segment at 12 o'clock.
                    float hoek = (segmenthoek * i) + 270;
                    Brush brush;

                    // Segments before the current count use the occupied colour and the one at the
                    // count uses the active colour. At 20 segments no index reaches the count, so
                    // every segment is occupied.
                    if (i <= segmenten)
                    {
                        brush = (i == segmenten) ? new SolidBrush(KleurActief) : new SolidBrush(KleurBezet);
                    }
                    else
                    {
                        brush = new SolidBrush(KleurVrij);
                    }
                    g.FillPie(brush, rec, hoek, segmenthoek);
                    g.DrawPie(pen, rec, hoek, segmenthoek);
                }
                // Covering the inner 65% (91 px when maat is 140) with the background turns the
                // pie into a ring.
                g.FillEllipse(new SolidBrush(KleurAchtergrond), gaatjeRec);
            }
            catch { }

            lblTekstPos.Font = Font;
            lblTekstPos.Text = string.Format(format, 100);

            lblTekst.Font = Font;
            lblTekst.BackColor = KleurAchtergrond;
            lblTekst.Text = string.Format(format, Math.Round(Percentage * 100));
            lblTekst.Size = new Size(lblTekstPos.PreferredWidth, lblTekstPos.PreferredHeight);

            // The label is centred on the measured "100 %" size and shifted 2 px right. Right
            // alignment keeps the "%" in the same place for shorter numbers.
            lblTekst.Location = new Point((Width - lblTekstPos.PreferredWidth) / 2 + 2,
                                           (Height - lblTekstPos.PreferredHeight) / 2);
        }
    }
}
