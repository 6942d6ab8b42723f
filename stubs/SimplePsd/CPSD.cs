// Replacement for SimplePsd's CPSD (not served): Load reads the composite (flattened) image of a
// .psd file, decoded by the served StbImageSharp package; GetHBitmap hands it out as a GDI bitmap
// handle for Image.FromHbitmap.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using StbImageSharp;

namespace SimplePsd
{
	public class CPSD
	{
		private Bitmap bitmap;

		public void Load(string bestand)
		{
			ImageResult plaatje;
			using (FileStream stream = File.OpenRead(bestand))
				plaatje = ImageResult.FromStream(stream, ColorComponents.RedGreenBlueAlpha);

			// StbImageSharp gives RGBA bytes; a 32bpp ARGB bitmap holds them as BGRA.
			byte[] rij = new byte[plaatje.Width * 4];
			bitmap = new Bitmap(plaatje.Width, plaatje.Height, PixelFormat.Format32bppArgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, plaatje.Width, plaatje.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < plaatje.Height; y++)
			{
				for (int i = 0; i < rij.Length; i += 4)
				{
					int bron = y * rij.Length + i;
					rij[i] = plaatje.Data[bron + 2];
					rij[i + 1] = plaatje.Data[bron + 1];
					rij[i + 2] = plaatje.Data[bron];
					rij[i + 3] = plaatje.Data[bron + 3];
				}
				Marshal.Copy(rij, 0, data.Scan0 + y * data.Stride, rij.Length);
			}
			bitmap.UnlockBits(data);
		}

		public IntPtr GetHBitmap()
		{
			return bitmap.GetHbitmap();
		}
	}
}
