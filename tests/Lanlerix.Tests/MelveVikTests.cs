using System.Drawing;
using System.Windows.Forms;
using MelveVik;
using Noogen.Validation;
using Xunit;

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
			var timer = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in Application.OpenForms)
					if (f.GetType().Name == "MessageBoxForm") { f.Close(); return; }
			};
			timer.Start();
			try { return PCSchermLayout.ValideerControls(provider); }
			finally { timer.Stop(); }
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
		public void PoortMetEigenControleEnVrijgegevenRegel()
		{
			// FrmActivatie replaces the designer's rule on txtPoort with vrPoort and its custom check;
			// FrmSQLServerSettings drops rules with null.
			var txtPoort = new TextBox { Name = "txtPoort" };
			var txtDatabase = new TextBox { Name = "txtDatabase" };
			var validationProvider = new ValidationProvider();
			validationProvider.SetValidationRule(txtPoort, new ValidationRule { DataType = ValidationDataType.Date });
			var vrPoort = new ValidationRule();
			vrPoort.CustomValidationMethod += (s, e) => { int x; e.IsValid = string.IsNullOrEmpty(e.Value.ToString()) || int.TryParse(e.Value.ToString(), out x); e.ErrorMessage = ""; };
			validationProvider.SetValidationRule(txtPoort, vrPoort);
			validationProvider.SetValidationRule(txtDatabase, new ValidationRule { IsRequired = true, ErrorMessage = "%ControlName% is verplicht" });

			Assert.False(validationProvider.Validate());
			Assert.Equal("txtDatabase is verplicht", validationProvider.ValidationMessages(true));

			validationProvider.SetValidationRule(txtDatabase, null);
			txtPoort.Text = "80a";
			Assert.False(validationProvider.Validate());
			Assert.Equal("txtPoort", validationProvider.ValidationMessages(true));
			txtPoort.Text = "8080";
			Assert.True(validationProvider.Validate());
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
