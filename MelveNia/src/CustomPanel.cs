// CustomPanel: the program's own rounded panel, written from its callers.
// BorderRadius is one radius for all corners ("8") or four separated by ';' (top left, top right,
// bottom right, bottom left); empty or null gives square corners. BorderEvent is raised once the
// panel has painted itself, which the screens use to show their hidden content panels.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelveNia
{
    public class CustomPanel : Panel
    {
        private string borderRadius;
        public string BorderRadius
        {
            get => borderRadius;
            set
            {
                borderRadius = value;
                ZetRegio();
            }
        }

        public event EventHandler BorderEvent;
        private bool getekend;

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ZetRegio();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (getekend) return;
            getekend = true;
            BorderEvent?.Invoke(this, EventArgs.Empty);
        }

        private void ZetRegio()
        {
            string[] delen = (borderRadius ?? "").Split(';');
            float[] r = new float[4];
            for (int i = 0; i < 4; i++)
            {
                float.TryParse(delen[delen.Length == 4 ? i : 0], out r[i]);
            }
            if (r[0] + r[1] + r[2] + r[3] <= 0 || Width <= 0 || Height <= 0)
            {
                Region = null;
                return;
            }
            var pad = new GraphicsPath();
            HoekOfPunt(pad, r[0], 0, 0, 180);
            HoekOfPunt(pad, r[1], Width - 2 * r[1], 0, 270);
            HoekOfPunt(pad, r[2], Width - 2 * r[2], Height - 2 * r[2], 0);
            HoekOfPunt(pad, r[3], 0, Height - 2 * r[3], 90);
            pad.CloseFigure();
            Region = new Region(pad);
        }

        private static void HoekOfPunt(GraphicsPath pad, float r, float x, float y, float start)
        {
            if (r > 0)
            {
                pad.AddArc(x, y, 2 * r, 2 * r, start, 90);
            }
            else
            {
                pad.AddLine(x, y, x, y);
            }
        }
    }
}
