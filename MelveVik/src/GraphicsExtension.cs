using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace MelveVik
{
	/// <summary>
	/// Rounded rectangles for the painted overlays of PCSchermLayout. The radius is capped at half
	/// the shorter side, so a large radius gives round ends (a 15x15 square becomes a circle).
	/// </summary>
	public static class GraphicsExtension
	{
		public static void FillRoundedRectangle(this Graphics graphics, Brush brush, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = MaakPad(x, y, width, height, radius))
				graphics.FillPath(brush, path);
		}

		public static void DrawRoundedRectangle(this Graphics graphics, Pen pen, float x, float y, float width, float height, float radius)
		{
			using (GraphicsPath path = MaakPad(x, y, width, height, radius))
				graphics.DrawPath(pen, path);
		}

		private static GraphicsPath MaakPad(float x, float y, float width, float height, float radius)
		{
			GraphicsPath path = new GraphicsPath();
			float d = Math.Min(2 * radius, Math.Min(width, height));

			if (d <= 0)
			{
				path.AddRectangle(new RectangleF(x, y, width, height));
				return path;
			}

			path.AddArc(x, y, d, d, 180, 90);
			path.AddArc(x + width - d, y, d, d, 270, 90);
			path.AddArc(x + width - d, y + height - d, d, d, 0, 90);
			path.AddArc(x, y + height - d, d, d, 90, 90);
			path.CloseFigure();
			return path;
		}
	}
}
