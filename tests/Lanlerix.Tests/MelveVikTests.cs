using System.Drawing;
using System.Windows.Forms;
using MelveVik;
using Noogen.Validation;
using Xunit;
using static Lanlerix.Tests.Testhulp;

namespace Lanlerix.Tests
{
	public class MelveVikTests
	{
		/// <summary>
		/// Runs PCSchermLayout.ValideerControls as a screen's save button does; its message box is
		/// closed by a timer, as a user would click it away.
		/// </summary>
		private static bool Valideer(ValidationProvider provider)
		{
			bool geldig = false;
			Wegklikken(() => geldig = PCSchermLayout.ValideerControls(provider));
			return geldig;
		}

		[Fact]
		public void KvkNummerWordtGevalideerdZoalsFrmSysteembeheerHetInstelt()
		{
			// As FrmSysteembeheer's designer wires txtSBRKVKNummer.
			var txtSBRKVKNummer = new TextBox { Name = "txtSBRKVKNummer" };
			var validationProvider = new ValidationProvider(new System.ComponentModel.Container());
			var validationRule1 = new ValidationRule { ErrorMessage = "KvK-nummer: 8 cijfers", IsRequired = true, RegExPattern = "^[0-9]{8}$" };
			validationProvider.SetValidationRule(txtSBRKVKNummer, validationRule1);

			Assert.False(Valideer(validationProvider));
			Assert.Equal("KvK-nummer: 8 cijfers", validationProvider.ValidationMessages(false));

			txtSBRKVKNummer.Text = "1234567a";
			Assert.False(Valideer(validationProvider));

			txtSBRKVKNummer.Text = "12345678";
			Assert.True(Valideer(validationProvider));
			Assert.Equal("", validationProvider.ValidationMessages(false));
		}

		[Fact]
		public void PlaatjesKomenUitDeGlobaleResources()
		{
			// Buttons ask with three or four arguments; only the three known names are loaded.
			var pctb = new PictureBox { Size = new Size(30, 20) };
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctb, Plaatjes.Verder.ToString(), false);
			Assert.Null(pctb.Image);
			PCSchermLayout.ToonPlaatjeInPicturebox(GetType().Assembly, pctb, Plaatjes.Symbol_Refresh.ToString());
			Assert.Equal(new Size(30, 20), pctb.Image.Size);

			// FrmLinkermenu, UctrlDochter, FrmKlantrelaties and UctrlJournalisering load these by name.
			foreach (var naam in new[] { Plaatjes.PtJ1, Plaatjes.PtJ7, Plaatjes.PtJ13, Plaatjes.weg, Plaatjes.Arrow_Up, Plaatjes.Edit, Plaatjes.DeleteBewerken, Plaatjes.Prullenbak })
				Assert.NotNull(PCSchermLayout.OpvragenPlaatje(naam, Color.Orange));

			var imageList = new ImageList();
			PCSchermLayout.VoegIconsToeAanImageList(null, new System.Collections.Generic.Dictionary<string, string> { { "Wijzigen", Plaatjes.wijzigen_op_ronde_bol.ToString() }, { "Verwijderen", Plaatjes.delete_icon.ToString() } }, imageList);
			Assert.Equal(2, imageList.Images.Count);
		}

		[Fact]
		public void VeldenKrijgenHunKleurZoalsHetSchermVraagt()
		{
			using (var form = new Form())
			{
				var pnl = new Panel { Size = new Size(300, 100) };
				var txtNaam = new TextBox { Name = "txtNaam", Location = new Point(10, 10), Width = 150 };
				var txtCode = new TextBox { Name = "txtCode", Location = new Point(10, 50), Width = 150, Tag = "Overnemen", BackColor = Color.Yellow };
				pnl.Controls.AddRange(new Control[] { txtNaam, txtCode });
				form.Controls.Add(pnl);
				form.Show();

				PCSchermLayout.TekenVelden(pnl);

				Assert.Equal(Color.WhiteSmoke, txtNaam.BackColor);
				var overlay = pnl.Controls["tkntxtCode"];
				var bmp = new Bitmap(overlay.Width, overlay.Height);
				overlay.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

				// The overlay is painted in the field's own colour, with rounded corners.
				Assert.Equal(Color.Yellow.ToArgb(), bmp.GetPixel(bmp.Width / 2, bmp.Height / 2).ToArgb());
				Assert.NotEqual(Color.Yellow.ToArgb(), bmp.GetPixel(1, 1).ToArgb());
				Assert.Equal(Color.Yellow, txtCode.BackColor);
			}
		}
	}
}
