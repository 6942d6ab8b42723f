using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using Noogen.Validation;
using Point = System.Drawing.Point;
using MelveVik;
using ZenriMex;

namespace TalleTec
{
	public class PCSchermLayout
	{
		public static string CornerRadiusPanel = "8";
		/// <summary>
		/// Corner radius passed to every rounded rectangle drawn by label_Paint and Knop_Paint.
		/// </summary>
		public static int CornerRadiusTextBox = 16;

		/// <summary>
		/// Gewenste schaal om plaatjes in een picturebox mee te schalen. Bij -1 geldt standaard schalingswaarde voor vullen p[icturebox
		/// </summary>
		public const double GEEN_SCHALINGWAARDE = -1;

		/// <summary>
		/// Used for both normal and alternating grid rows in ZetControlTeksten, so rows do not
		/// alternate in color.
		/// </summary>
		public static Color kleur_tabelrijomenom
		{
			get { return Color.WhiteSmoke; }
		}

		/// <summary>
		/// The same color string also serves as the accent color for painted buttons, check box
		/// knobs and the selected combo box item.
		/// </summary>
		public static Color kleur_tabelkop
		{
			get { return ColorTranslator.FromHtml("#26A8E1"); }
		}

		public static Color kleur_tabelrijgeselectie
		{
			get { return Color.LightGray; }
		}

		private static string NaamKlasse
		{
			get { return new StackTrace().GetFrame(0).GetMethod().ReflectedType.Name; }
		}

		/// <summary>
		/// Compacts a container vertically. Left-column controls define rows, every control within
		/// 6 pixels of a row top moves with that row, rows are restacked from 11 plus correctie in
		/// steps of 32 pixels, and the container is shrunk to fit. The Tag marker makes any later
		/// call a no-op.
		/// </summary>
		public static void UitlijnenVelden(Control basis, int correctie = 0)
		{
			// Appending the marker keeps whatever text the Tag already held. Other code that
			// compares the whole Tag string will no longer match this container.
			if (basis.Tag != null && basis.Tag.ToString().Contains("|Uitgelijnd")) return;
			basis.Tag = (basis.Tag == null ? "" : basis.Tag.ToString()) + "|Uitgelijnd";

			List<int> lijstMetTopPositiesVanRegels = new List<int>();
			foreach (Control control in basis.Controls)
			{
				// Row anchors come only from on-screen, non-hidden controls inside the container
				// that start left of X 30, plus radio buttons and the login button or picture box.
				// Buttons already moved to -600 by TekenControl are skipped here.
				if (control.Location.X < 0) continue;
				if (control.Tag != null && control.Tag.ToString() == "Verbergen") continue;
				if (control.GetType().Name == "PictureBox" && control.Name != "pctbInloggen") continue;
				if (control.Location.Y > basis.Height) continue;
				if (control.Location.X >= 30 && control.GetType().Name != "RadioButton" && !control.Name.Contains("butInloggen") && !control.Name.Contains("pctbInloggen")) continue;

				lijstMetTopPositiesVanRegels.Add(control.Location.Y);
			}

			// Duplicates are merged and the tops sorted, so rows are processed top to bottom and
			// two labels at the same height form one row.
			lijstMetTopPositiesVanRegels = lijstMetTopPositiesVanRegels.Distinct().OrderBy(x => x).ToList();

			int locatieY = 11 + correctie;
			int maxHoogte = 0;

			List<string> backupVanVerwerkteControls = new List<string>();
			foreach (int teZoekenLocatieY in lijstMetTopPositiesVanRegels)
			{
				// Default row pitch. Only a control whose name contains butInloggen can enlarge it
				// for its row.
				int hoogsteButton = 32;

				foreach (Control control in basis.Controls)
				{
					if (control.Tag != null && control.Tag.ToString() == "Verbergen") continue;
					// Tracking by Name stops a control that matched an earlier row from moving
					// again. Controls that share a Name, including unnamed ones, are therefore
					// moved only once in total.
					if (backupVanVerwerkteControls.Contains(control.Name)) continue;

					// The window is strictly inside plus or minus 7, so offsets of -6 to +6 belong
					// to the row. Example: anchor 120 and locatieY 43 move a control at 123 to 46,
					// keeping its 3 pixel offset.
					if (control.Location.Y <= teZoekenLocatieY - 7) continue;
					if (control.Location.Y >= teZoekenLocatieY + 7) continue;

					int locatieYNieuw = locatieY + (control.Location.Y - teZoekenLocatieY);
					control.Location = new Point(control.Location.X, locatieYNieuw);

					if (control.Name.Contains("butInloggen"))
					{
						if (control.Height + 5 > hoogsteButton) hoogsteButton = control.Height + 10;
					}

					// maxHoogte ends as the lowest moved bottom edge plus 5.
					if (locatieYNieuw + control.Height + 5 > maxHoogte) maxHoogte = locatieYNieuw + control.Height + 5;

					backupVanVerwerkteControls.Add(control.Name);
				}

				locatieY += hoogsteButton;
			}

			// If no row anchors were found, maxHoogte is still 0 and the container collapses to
			// zero height.
			basis.Height = maxHoogte;
			if (basis.Controls.ContainsKey("lblVerplichtVeld"))
			{
				Control lbl = basis.Controls["lblVerplichtVeld"];

				// The required-field note is placed 10 pixels below the content, and 30 pixels are
				// added to make room for it.
				lbl.Location = new Point(lbl.Location.X, basis.Height + 10);
				basis.Height += 30;
			}
		}

		public static void TekenVelden(Control basis, string NaamFormulier = "")
		{
			if (basis.Tag != null && basis.Tag.ToString().Contains("|Getekend")) return;
			basis.Tag = (basis.Tag == null ? "" : basis.Tag.ToString()) + "|Getekend";

			foreach (Control control in basis.Controls)
			{
				TekenControl(NaamFormulier, basis, control);
			}

			// tekenen a.d.h.v. dummyvelden
			if (basis.GetType().Name == "Panel")
			{
				Panel basisPanel = (basis as Panel);
				// Scrolling and resizing only invalidate part of a control. A full Refresh lets
				// label_Paint receive a full-height clip rectangle and take its full drawing
				// branch.
				basisPanel.Scroll += panel_Scroll;

				// GetType().Name is the runtime class name, so this matches only a plain Form
				// instance and not a subclass with its own name.
				if (basisPanel.Parent.GetType().Name == "Form")
				{
					Form formulier = (basisPanel.Parent as Form);
					formulier.Resize += form_Resize;
				}
			}
			foreach (Control control in basis.Controls)
			{
				if (!control.Name.StartsWith("tkn")) continue;
				if (control.Tag == null) continue;
				if (control.Tag.ToString() == "Verbergen") continue;

				if (control.Tag.ToString() != "File" && control.Tag.ToString() != "SQLFile" && control.Tag.ToString() != "Image") continue;

				foreach (Control c in basis.Controls)
				{
					if (!c.Name.StartsWith("tkn")) continue;
					if (c.Location.Y <= control.Location.Y - 5) continue;
					if (c.Location.Y >= control.Location.Y + 5) continue;
					if (c.Location.X >= control.Location.X) continue;

					var textbox = basis.Controls[c.Name.Substring(3)];
					var verschil = control.Location.X - c.Location.X - 5 - c.Width;
					c.Width += verschil;
					textbox.Width += verschil;
					break;
				}
			}
		}

		static void form_Resize(object sender, EventArgs e)
		{
			Form form = sender as Form;
			form.Refresh();
		}

		static void panel_Scroll(object sender, ScrollEventArgs e)
		{
			Panel panel = sender as Panel;
			panel.Refresh();
		}

		public static void TekenControl(string NaamFormulier, Control basis, Control control)
		{
			Point oldLocation = Point.Empty;

			// Controls with a negative X are left alone, including those this method already moved
			// to -600.
			if (control.Location.X < 0) return;

			if (control.Tag != null)
			{
				// "Verbergen" and "Vast" leave the control completely untouched.
				if (control.Tag.ToString() == "Verbergen" || control.Tag.ToString() == "Vast") return;
			}

			if (control.GetType().Name == "Label")
			{
				var placeholder = control as Label;
				placeholder.BackColor = Color.White;
			}

			if (control.GetType().Name == "Button")
			{
				var aButton = control as Button;
				if (control.Tag != null)
				{
					// File-type buttons become a compact accent button aligned to the right edge
					// of the original button, with an icon and optionally a caption.
					if (control.Tag.ToString() == "File" || control.Tag.ToString() == "SQLFile" || control.Tag.ToString() == "Image")
					{
						oldLocation = aButton.Location;
						aButton.Location = new Point(-600, -600);
						aButton.VisibleChanged += control_VisibleChanged;
						aButton.EnabledChanged += control_EnabledChanged;

						// Looks on the button's row for the nearest non-label control to its left
						// in collection order. If that control's name contains "sql" in any case,
						// the Tag becomes SQLFile, which drops the caption. Only the first
						// qualifying control decides.
						foreach (Control aControl in basis.Controls)
						{
							if (aControl.Location.X < 0) continue;
							if (control.Tag != null)
							{
								if (control.Tag.ToString() == "Verbergen") continue;
							}

							if (aControl.GetType().Name == "Label") continue;

							if (aControl.Location.Y <= oldLocation.Y - 5) continue;
							if (aControl.Location.Y >= oldLocation.Y + 5) continue;

							if (aControl.Location.X >= oldLocation.X) continue;

							if (!aControl.Name.ToLower().Contains("sql")) break;

							control.Tag = "SQLFile";
							break;
						}

						// Example: a button at X 500 with width 100 and a caption 60 pixels wide
						// gives locatieX 500+100-30-60 = 510 and width 90, so the right edge stays
						// at 600. SQLFile keeps only a 30 pixel icon area at X 570.
						var locatieX = oldLocation.X;
						var grootteX = control.Width;
						string buttontekst = BepaalButtontekst(control);
						if (!string.IsNullOrEmpty(buttontekst))
						{
							if (control.Tag.ToString() == "File" || control.Tag.ToString() == "Image")
							{
								// This Label is never added to a container. It only measures
								// PreferredWidth in the font that label_Paint uses for the
								// caption.
								Label lbl = new Label();
								lbl.Text = buttontekst;
								lbl.Font = BepaalFontTekst();
								locatieX = locatieX + grootteX - 30 - lbl.PreferredWidth;
								grootteX = 30 + lbl.PreferredWidth;
							}
							else
							{
								locatieX = locatieX + grootteX - 30;
								grootteX = 30;
							}
						}
						else
						{
							locatieX = locatieX + grootteX - 30;
							grootteX = 30;
						}

						var placeholder2 = new Label();
						placeholder2.Name = "tkn" + aButton.Name;
						placeholder2.TabIndex = aButton.TabIndex;
						aButton.TabStop = false;
						placeholder2.Location = new Point(locatieX, oldLocation.Y);
						placeholder2.AutoSize = false;
						// The fixed height of 28 matches the fixed icon offset (8,8) and caption
						// offset (24,6) used in label_Paint.
						placeholder2.Height = 28;
						placeholder2.Width = grootteX;
						placeholder2.Tag = aButton.Tag;

						placeholder2.Paint += label_Paint;
						placeholder2.Click += button_Click;
						basis.Controls.Add(placeholder2);

						return;
					}
				}

				// bestaande tekenmethode
				oldLocation = aButton.Location;
				aButton.Location = new Point(-600, -600);
				aButton.VisibleChanged += control_VisibleChanged;
				aButton.EnabledChanged += control_EnabledChanged;

				var placeholder1 = new Label();
				placeholder1.Name = "tkn" + aButton.Name;
				placeholder1.TabIndex = aButton.TabIndex;
				aButton.TabStop = false;
				placeholder1.Location = new Point(oldLocation.X, oldLocation.Y);
				placeholder1.Anchor = aButton.Anchor;
				placeholder1.AutoSize = false;
				placeholder1.Height = control.Height + 3;
				placeholder1.Width = aButton.Width;
				// "Button" is not one of the file tags, so label_Paint picks its style from the
				// real control's type.
				placeholder1.Tag = "Button";

				placeholder1.Paint += label_Paint;
				placeholder1.Click += button_Click;
				basis.Controls.Add(placeholder1);
			}

			if (control.GetType().Name == "TextBox")
			{
				var aTextBox = control as TextBox;

				// "Overnemen" keeps the text box's own back color instead of WhiteSmoke.
				if (control.Tag == null || control.Tag.ToString() != "Overnemen")
				{
					aTextBox.BackColor = Color.WhiteSmoke;
				}
				aTextBox.BorderStyle = BorderStyle.None;

				aTextBox.Location = new Point(aTextBox.Location.X + 10, aTextBox.Location.Y + 4);
				aTextBox.Width = aTextBox.Width - 20;
				if (aTextBox.Width < 40) aTextBox.Width = 40;

				aTextBox.VisibleChanged += control_VisibleChanged;
				aTextBox.EnabledChanged += control_EnabledChanged;

				PictureBox pb = null;
				if (control.Tag != null && control.Tag.ToString() == "Zoeken")
				{
					aTextBox.BackColor = Color.White;

					// A search box gives up 25 more pixels for the magnifier icon.
					aTextBox.Width = aTextBox.Width - 25;
				}

				var placeholderLbl = new Label();
				placeholderLbl.Name = "tkn" + aTextBox.Name;
				placeholderLbl.TabIndex = aTextBox.TabIndex;
				placeholderLbl.Anchor = aTextBox.Anchor;
				placeholderLbl.BackColor = Color.White;
				placeholderLbl.Location = new Point(aTextBox.Location.X - 10, aTextBox.Location.Y - 6);
				placeholderLbl.AutoSize = false;
				placeholderLbl.Height = aTextBox.Height + 12;
				placeholderLbl.Width = aTextBox.Width + 20;
				placeholderLbl.Tag = aTextBox.Tag;
				placeholderLbl.Visible = aTextBox.Visible;
				placeholderLbl.Enabled = aTextBox.Enabled;


				placeholderLbl.Paint += label_Paint;

				if (control.Tag != null && control.Tag.ToString() == "Zoeken")
				{
					placeholderLbl.BackColor = Color.White;
					placeholderLbl.Location = new Point(aTextBox.Location.X - 10, aTextBox.Location.Y - 6);
					placeholderLbl.Height = aTextBox.Height + 12;
					placeholderLbl.Width = placeholderLbl.Width + 25;

					pb = new PictureBox();
					pb.Anchor = aTextBox.Anchor;
					pb.BackColor = Color.White;
					pb.Location = new Point(aTextBox.Width + 15, 6);
					pb.Size = new Size(15, 15);
					pb.Image = OpvragenPlaatje(Plaatjes.loep);
					pb.SizeMode = PictureBoxSizeMode.StretchImage;

					placeholderLbl.Controls.Add(pb);
				}
				else if (control.Tag != null && control.Tag.ToString() == "Overnemen")
				{
					// "Overnemen" blends the frame into the container background.
					placeholderLbl.BackColor = basis.BackColor;
				}

				if (aTextBox.Multiline)
				{
					// Multiline boxes lose 6 pixels of height in both the box and its frame.
					aTextBox.Height = aTextBox.Height - 6;
					placeholderLbl.Height = placeholderLbl.Height - 6;
				}

				basis.Controls.Add(placeholderLbl);
			}
			else if (control.GetType().Name == "ComboBox")
			{
				var cbx = control as ComboBox;
				cbx.BackColor = Color.WhiteSmoke;
				cbx.FlatStyle = FlatStyle.Flat;

				cbx.Location = new Point(cbx.Location.X + 5, cbx.Location.Y + 1);
				cbx.Width = cbx.Width - 15;
				if (cbx.Width < 60) cbx.Width = 60;

				cbx.MaxDropDownItems = 25;

				// Owner draw routes item painting to combobox_DrawItem. The Region cuts 3 pixels
				// off the left and top and 4 off the bottom, so only the inner area shows through
				// the frame.
				cbx.DrawMode = DrawMode.OwnerDrawVariable;
				cbx.Region = new Region(new Rectangle(3, 3, cbx.Width - 3, cbx.Height - 7));
				cbx.DrawItem += combobox_DrawItem;

				cbx.VisibleChanged += control_VisibleChanged;
				cbx.EnabledChanged += control_EnabledChanged;

				var placeholderLbl = new Label();
				placeholderLbl.Name = "tkn" + cbx.Name;
				placeholderLbl.TabIndex = cbx.TabIndex;
				placeholderLbl.Anchor = cbx.Anchor;
				placeholderLbl.BackColor = Color.White;
				placeholderLbl.Location = new Point(cbx.Location.X - 5, cbx.Location.Y - 4);
				placeholderLbl.AutoSize = false;
				placeholderLbl.Height = cbx.Height + 6;
				placeholderLbl.Width = cbx.Width + 15;
				placeholderLbl.Tag = cbx.Tag;
				placeholderLbl.Visible = cbx.Visible;
				placeholderLbl.Enabled = cbx.Enabled;

				// Clicking the frame around the combo box opens its list.
				placeholderLbl.Click += combobox_Click;

				placeholderLbl.Paint += label_Paint;

				basis.Controls.Add(placeholderLbl);
			}
			else if (control.GetType().Name == "ComboTreeBox")
			{
				var cb = control as ComboTreeBox;
				cb.BackColor = Color.WhiteSmoke;
				// Same scheme as the combo box with an 8 pixel inset and 21 pixels less width,
				// with a minimum of 60.
				cb.Location = new Point(cb.Location.X + 8, cb.Location.Y);

				cb.Width = cb.Width - 21;
				if (cb.Width < 60) cb.Width = 60;

				cb.VisibleChanged += control_VisibleChanged;
				cb.EnabledChanged += control_EnabledChanged;

				var placeholderLbl = new Label();
				placeholderLbl.Name = "tkn" + cb.Name;
				placeholderLbl.TabIndex = cb.TabIndex;
				placeholderLbl.Anchor = cb.Anchor;
				placeholderLbl.BackColor = Color.White;
				placeholderLbl.Location = new Point(cb.Location.X - 8, cb.Location.Y - 3);
				placeholderLbl.AutoSize = false;
				placeholderLbl.Height = cb.Height + 7;
				placeholderLbl.Width = cb.Width + 21;
				placeholderLbl.Tag = cb.Tag;
				placeholderLbl.Visible = cb.Visible;
				placeholderLbl.Enabled = cb.Enabled;

				placeholderLbl.Click += combotreebox_Click;

				placeholderLbl.Paint += label_Paint;

				basis.Controls.Add(placeholderLbl);
			}
			else if (control.GetType().Name == "CheckBox")
			{
				// Bepalen van lettertype
				var oudloader = control.Font;
				FontFamily fontFamily = null;
				Font newFont = null;
				try
				{
					// Constructing the Calibri family throws when it is not installed, which
					// switches to Verdana at the same size.
					fontFamily = new FontFamily("Calibri");
					newFont = new Font(fontFamily, oudloader.Size, FontStyle.Regular);
				}
				catch (Exception)
				{
					newFont = new Font("Verdana", oudloader.Size, FontStyle.Regular);
				}

				var cbx = control as CheckBox;
				oldLocation = cbx.Location;
				cbx.Location = new Point(-600, -600);
				cbx.CheckedChanged += checkbox_CheckedChanged;
				cbx.VisibleChanged += control_VisibleChanged;
				cbx.EnabledChanged += control_EnabledChanged;


				// The companion label "lbl" plus the check box name gets the localized text for
				// this form and control.
				if (basis.Controls.ContainsKey("lbl" + cbx.Name))
				{
					basis.Controls["lbl" + cbx.Name].Text = Taalmodule.GetInstance().ControlTekst(NaamFormulier, cbx.Name);
				}

				Label placeholderLbl = null;
				int locatieX = oldLocation.X - 3;
				int locatieY = oldLocation.Y - 3;
				string controlTekstChecked = "";
				string controlTekstNotChecked = "";
				// A Tag starting with "Maatwerk" leaves both captions empty, so no on/off labels
				// are created. Otherwise texts come from the "Lanlerix" entries, with "Aan" and
				// "Uit" as fallbacks.
				if (cbx.Tag == null || !cbx.Tag.ToString().StartsWith("Maatwerk"))
				{
					controlTekstChecked = Taalmodule.GetInstance().ControlTekst("Lanlerix", "CheckBoxAan");
					if (string.IsNullOrEmpty(controlTekstChecked)) controlTekstChecked = "Aan";

					controlTekstNotChecked = Taalmodule.GetInstance().ControlTekst("Lanlerix", "CheckBoxUit");
					if (string.IsNullOrEmpty(controlTekstNotChecked)) controlTekstNotChecked = "Uit";
				}



				// Bepalen achtergrondkleur van ouder
				Color basisAchtergrondKleur = Color.White;
				// "Overnemen" takes the check box's own back color for the captions and the
				// switch.
				if (control.Tag != null && control.Tag.ToString() == "Overnemen")
				{
					basisAchtergrondKleur = cbx.BackColor;
				}

				// Lege plek vormen links van checkbox
				if (!string.IsNullOrEmpty(controlTekstChecked))
				{
					// The left caption sits at the original Y, and the switch is placed after it
					// by advancing locatieX by the caption width.
					placeholderLbl = new Label();
					placeholderLbl.Name = "tkn" + cbx.Name + "Aan";
					placeholderLbl.TabIndex = cbx.TabIndex;
					placeholderLbl.Anchor = cbx.Anchor;
					placeholderLbl.Font = newFont;
					placeholderLbl.BackColor = basisAchtergrondKleur;
					placeholderLbl.Location = new Point(locatieX, locatieY + 3);
					placeholderLbl.AutoSize = true;
					placeholderLbl.Text = controlTekstChecked;
					placeholderLbl.Visible = cbx.Visible;
					placeholderLbl.Enabled = cbx.Enabled;
					basis.Controls.Add(placeholderLbl);

					locatieX += placeholderLbl.Width;
				}
				else
				{
					// Without a caption the switch still shifts 2 pixels, ending 1 pixel left of
					// the original X.
					locatieX += 2;
				}

				// Checkbox
				placeholderLbl = new Label();
				placeholderLbl.Name = "tkn" + cbx.Name;
				placeholderLbl.TabIndex = cbx.TabIndex;
				cbx.TabStop = false;
				placeholderLbl.Anchor = cbx.Anchor;
				placeholderLbl.BackColor = basisAchtergrondKleur;
				placeholderLbl.Location = new Point(locatieX, locatieY);
				placeholderLbl.AutoSize = false;
				placeholderLbl.Height = 20;
				placeholderLbl.Width = 40;
				placeholderLbl.Visible = cbx.Visible;
				placeholderLbl.Enabled = cbx.Enabled;

				placeholderLbl.Paint += label_Paint;
				placeholderLbl.Click += checkbox_Click;
				basis.Controls.Add(placeholderLbl);

				locatieX += placeholderLbl.Width;

				// Lege plek rechts van checkbox
				if (!string.IsNullOrEmpty(controlTekstNotChecked))
				{
					placeholderLbl = new Label();
					placeholderLbl.Name = "tkn" + cbx.Name + "Uit";
					placeholderLbl.TabIndex = cbx.TabIndex;
					placeholderLbl.Anchor = cbx.Anchor;
					placeholderLbl.Font = newFont;
					placeholderLbl.BackColor = basisAchtergrondKleur;
					placeholderLbl.Location = new Point(locatieX, locatieY + 3);
					placeholderLbl.AutoSize = true;
					placeholderLbl.Text = controlTekstNotChecked;
					placeholderLbl.Visible = cbx.Visible;
					placeholderLbl.Enabled = cbx.Enabled;
					basis.Controls.Add(placeholderLbl);
				}
			}
		}

		/// <summary>
		/// Returns 96 for every value of type.
		/// </summary>
		public static int BepaalBreedteCheckBox(int type = 0)
		{
			return 96;
		}

		static void combobox_Click(object sender, EventArgs e)
		{
			Control placeholder = sender as Control;
			ComboBox cbx = placeholder.Parent.Controls[placeholder.Name.Substring(3)] as ComboBox;
			cbx.DroppedDown = true;
		}

		static void combotreebox_Click(object sender, EventArgs e)
		{
			Control placeholder = sender as Control;
			ComboTreeBox cbx = placeholder.Parent.Controls[placeholder.Name.Substring(3)] as ComboTreeBox;
			cbx.DroppedDown = true;
		}

		/// <summary>
		/// Paints each list item and the edit area itself. Empty lists draw nothing.
		/// </summary>
		static void combobox_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox combo = sender as ComboBox;

			if (combo.Items.Count == 0) return;

			String tekst = "";
			// Index -1 draws the edit area with no text. An index past the list also draws empty.
			// Lists of Lanlerix types are read through the DisplayMember property by reflection. Any
			// other source uses ToString of the item.
			if (combo.DataSource != null && combo.DataSource.GetType().FullName.StartsWith("System.Collections.Generic.List`1[[Lanlerix"))
			{
				// Reading by reflection requires DisplayMember to name a public property on each
				// item.
				var lijst = (System.Collections.IList)combo.DataSource;
				if (e.Index != -1 && lijst.Count > e.Index)
				{
					tekst = lijst[e.Index].GetType().GetProperty(combo.DisplayMember).GetValue(lijst[e.Index]).ToString();
				}
			}
			else if (e.Index != -1 && combo.Items.Count > e.Index)
			{
				tekst = combo.Items[e.Index].ToString();
			}

			var kleur = Color.WhiteSmoke; // Dit is de achtergrondkleur in het veld en blijft onveranderd.
			// Colors are checked in order: selected gives the accent color, the edit area goes
			// back to WhiteSmoke, and a disabled box overrides both with Gainsboro.
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected) kleur = ColorTranslator.FromHtml("#26A8E1");

			// Check if combo box is in edit mode
			if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit) kleur = Color.WhiteSmoke; // Dit is de hover in het veld zelf en blijft onveranderd.

			// Check if combo box is disabled
			if (!combo.Enabled) kleur = Color.Gainsboro;


			// Draw combo box's item
			e.Graphics.FillRectangle(new SolidBrush(kleur), e.Bounds);
			// Use default text color
			TextRenderer.DrawText(e.Graphics, tekst, combo.Font, e.Bounds.Location, Color.Black);
		}

		public static void BijwerkenControl(Control control, int verschilbreedte)
		{
			Label placeholderLbl = control.Parent.Controls["tkn" + control.Name] as Label;
			placeholderLbl.Width += verschilbreedte + 1;
		}

		static void button_Click(object sender, EventArgs e)
		{
			Control placeholder = sender as Control;
			Button button = placeholder.Parent.Controls[placeholder.Name.Substring(3)] as Button;
			button.PerformClick();
		}

		static void label_Paint(object sender, PaintEventArgs e)
		{
			Control placeholder = sender as Control;
			Graphics graphics = e.Graphics;

			Control thisControl = placeholder.Parent.Controls[placeholder.Name.Substring(3)]; // verwijderen 'tkn'
			if (!thisControl.Visible) return;

			if (placeholder.Tag != null)
			{
				if (placeholder.Tag.ToString() == "File" || placeholder.Tag.ToString() == "SQLFile" || placeholder.Tag.ToString() == "Image")
				{
					Color selectionColor = Color.White;
					Brush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
					Brush borderBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					GraphicsExtension.FillRoundedRectangle(graphics, backgroundBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
					GraphicsExtension.DrawRoundedRectangle(graphics, new Pen(borderBrush), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);

					e.Graphics.DrawImage(
						OpvragenPlaatje(Plaatjes.verkenner),
						new Rectangle(new Point(8, 8), new Size(15, 10))
						);

					var buttontekst = BepaalButtontekst(thisControl);
					if (!string.IsNullOrEmpty(buttontekst))
					{
						if (thisControl.Tag.ToString() == "File" || thisControl.Tag.ToString() == "Image")
						{
							var grootte = e.Graphics.MeasureString(BepaalButtontekst(thisControl), BepaalFontTekst());
							TextRenderer.DrawText(e.Graphics, BepaalButtontekst(thisControl), BepaalFontTekst(), new Point(24, 6), selectionColor);
						}
					}

					return;
				}
			}

			if (thisControl.GetType().Name == "Button")
			{
				Button thisButton = thisControl as Button;
				Color selectionColor = Color.White;
				Brush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
				Brush borderBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

				// A full-height clip draws the shape. Partial clips from scrolling go through
				// DrawToBitmap below.
				if (e.ClipRectangle.Height >= placeholder.Height)
				{
					graphics.SmoothingMode = SmoothingMode.AntiAlias;
					GraphicsExtension.FillRoundedRectangle(graphics, backgroundBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
					GraphicsExtension.DrawRoundedRectangle(graphics, new Pen(borderBrush), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);

					var afmeting = e.Graphics.MeasureString(thisButton.Text, BepaalFontTekst());
					var x = (e.ClipRectangle.Width - afmeting.Width) / 2;
					var y = 6.0f;
					if (e.ClipRectangle.Height != 28)
					{
						y = (e.ClipRectangle.Height - afmeting.Height) / 2 + 1;
					}
					var locatieX = (int)Math.Round(x, 0);
					var locatieY = (int)Math.Round(y, 0);

					TextRenderer.DrawText(e.Graphics, thisButton.Text, BepaalFontTekst(), new Point(locatieX, locatieY), selectionColor);
				}
				else
				{
					Bitmap bitmap = new Bitmap(placeholder.Width, placeholder.Height);
					placeholder.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
					// Tekenen op huidige control o.b.v. tekening bepaald op de oorspronkelijke locatie
					graphics.DrawImage(
						bitmap,
						new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
						new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
						GraphicsUnit.Pixel);
				}
			}
			else
			{
				// Punt die naar links moet gaan worden bekeken
				int extraVoorLinks = 0; // bepaalde controls beginnen bij -30; zullen dan aan de rand van het scherm tekenen.
				int extraVoorRechts = 0; // bepaalde controls beginnen bij -30; zullen dan aan de rand van het scherm tekenen.
				// A partial clip widens the shape by 30 pixels on the right, and also on the left
				// when the clip does not start at 0, so rounded corners fall outside the visible
				// strip.
				if (e.ClipRectangle.X != 0 && e.ClipRectangle.Width < placeholder.Width)
				{
					extraVoorLinks = 30;
				}
				if (e.ClipRectangle.Width < placeholder.Width)
				{
					extraVoorRechts = 30;
				}

				Brush backgroundBrush = new SolidBrush(Color.WhiteSmoke);
				Brush borderBrush = new SolidBrush(Color.WhiteSmoke);

				if (!thisControl.Enabled)
				{
					backgroundBrush = Brushes.Gainsboro;
					// Disabling also recolors the real control, so the text box background matches
					// the gray frame.
					thisControl.BackColor = Color.Gainsboro;
				}

				if (thisControl.GetType().Name == "CheckBox") // Dit dient om het vinkje weer te geven.
				{
					var thisCheckBox = thisControl as CheckBox;
					Brush brushBolletje = null;
					Brush brushBolletjeOpCheck = null;
					// Switch geometry: the knob is a square of height minus 5, at X+3 on the left
					// or X+20 on the right. On a 20-pixel switch it is 15 pixels and ends at 35
					// inside the 40-pixel width.
					if (e.ClipRectangle.Height >= placeholder.Height)
					{
						backgroundBrush = Brushes.White;
						if (!thisControl.Enabled) backgroundBrush = Brushes.Gainsboro;

						borderBrush = new SolidBrush(ColorTranslator.FromHtml("#707070"));

						graphics.SmoothingMode = SmoothingMode.AntiAlias;
						GraphicsExtension.FillRoundedRectangle(graphics, backgroundBrush, e.ClipRectangle.X - extraVoorLinks, e.ClipRectangle.Y, e.ClipRectangle.Width - 2 + extraVoorRechts, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
						GraphicsExtension.DrawRoundedRectangle(graphics, new Pen(borderBrush), e.ClipRectangle.X - extraVoorLinks, e.ClipRectangle.Y, e.ClipRectangle.Width - 2 + extraVoorRechts, e.ClipRectangle.Height - 1, CornerRadiusTextBox);

						// A ":Database" Tag reverses the switch: checked puts the accent knob on
						// the right, and unchecked puts the other color on the left.
						if (thisControl.Tag != null && thisControl.Tag.ToString().Contains(":Database")) // Database
						{
							brushBolletje = new SolidBrush(ColorTranslator.FromHtml("#E84E14"));
							brushBolletjeOpCheck = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
							if (thisCheckBox.Checked)
							{
								GraphicsExtension.FillRoundedRectangle(graphics, brushBolletjeOpCheck, e.ClipRectangle.X + 20, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
							else
							{
								GraphicsExtension.FillRoundedRectangle(graphics, brushBolletje, e.ClipRectangle.X + 3, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
						}
						else // Reguliere checkbox
						{
							brushBolletje = new SolidBrush(ColorTranslator.FromHtml("#26A8E1")); // blauw
							brushBolletjeOpCheck = new SolidBrush(ColorTranslator.FromHtml("#E84E14")); // zalm
							// A regular switch shows checked as an accent knob on the left and
							// unchecked as the other color on the right.
							if (thisCheckBox.Checked)
							{
								GraphicsExtension.FillRoundedRectangle(graphics, brushBolletje, e.ClipRectangle.X + 3, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
							else
							{
								GraphicsExtension.FillRoundedRectangle(graphics, brushBolletjeOpCheck, e.ClipRectangle.X + 20, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
						}
					}
					else
					{
						Bitmap bitmap = new Bitmap(placeholder.Width, placeholder.Height);
						placeholder.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
						// Tekenen op huidige control o.b.v. tekening bepaald op de oorspronkelijke locatie
						graphics.DrawImage(
							bitmap,
							new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
							new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
							GraphicsUnit.Pixel);
					}
				}

				else // Voor tekeningen die geen knoppen zijn van een andere aard
				{
					if (placeholder.Tag != null && placeholder.Tag.ToString() == "Zoeken") backgroundBrush = Brushes.White;
					// "Overnemen" uses the control's own color for both fill and border, so the
					// frame edge disappears. "Zoeken" gets white with a gray border.
					if (placeholder.Tag != null && placeholder.Tag.ToString() == "Overnemen") backgroundBrush = new SolidBrush(thisControl.BackColor);

					if (placeholder.Tag != null && placeholder.Tag.ToString() == "Zoeken") borderBrush = new SolidBrush(ColorTranslator.FromHtml("#C3C3C3"));
					if (placeholder.Tag != null && placeholder.Tag.ToString() == "Overnemen") borderBrush = new SolidBrush(thisControl.BackColor);

					thisControl.BackColor = (backgroundBrush as SolidBrush).Color; // Hiermee proberen om geen andere kleur te gebruiken voor achtergrond (m.n. bij gewijzigde divisionkleur)
					if (e.ClipRectangle.Height >= placeholder.Height)
					{
						graphics.SmoothingMode = SmoothingMode.AntiAlias;
						GraphicsExtension.FillRoundedRectangle(graphics, backgroundBrush, e.ClipRectangle.X - extraVoorLinks, e.ClipRectangle.Y, e.ClipRectangle.Width - 2 + extraVoorRechts, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
						GraphicsExtension.DrawRoundedRectangle(graphics, new Pen(borderBrush), e.ClipRectangle.X - extraVoorLinks, e.ClipRectangle.Y, e.ClipRectangle.Width - 2 + extraVoorRechts, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
					}
					else
					{
						Bitmap bitmap = new Bitmap(placeholder.Width, placeholder.Height);
						placeholder.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
						// Tekenen op huidige control o.b.v. tekening bepaald op de oorspronkelijke locatie
						graphics.DrawImage(
							bitmap,
							new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
							new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)),
							GraphicsUnit.Pixel);
					}
				}
			}
		}

		/// <summary>
		/// Picks the caption for a file-type button. The folder text is used when the name contains
		/// map, pad, dir or locatie in any case, and an Image Tag overrides both. Each text has a
		/// fallback, so the result is never empty.
		/// </summary>
		private static string BepaalButtontekst(Control control)
		{
			string buttonFile = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonBestand");
			if (string.IsNullOrEmpty(buttonFile)) buttonFile = "Bestand";
			string buttonDirectory = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonMap");
			if (string.IsNullOrEmpty(buttonDirectory)) buttonDirectory = "Map";
			string buttonImage = Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonAfbeelding");
			if (string.IsNullOrEmpty(buttonImage)) buttonImage = "Afbeelding";

			var buttontekst = buttonFile;
			if (control.Name.ToLower().Contains("map") || control.Name.ToLower().Contains("pad") || control.Name.ToLower().Contains("dir") || control.Name.ToLower().Contains("locatie")) buttontekst = buttonDirectory;
			if (control.Tag != null && control.Tag.ToString() == "Image") buttontekst = buttonImage;
			return buttontekst;
		}

		static void checkbox_Click(object sender, EventArgs e)
		{
			Control placeholder = sender as Control;
			CheckBox cbd = placeholder.Parent.Controls[placeholder.Name.Substring(3)] as CheckBox;
			// Toggling raises CheckedChanged, which repaints the switch through
			// checkbox_CheckedChanged.
			cbd.Checked = !cbd.Checked;
		}

		static void checkbox_CheckedChanged(object sender, EventArgs e)
		{
			Control originConrol = sender as Control;
			Control placeholder = originConrol.Parent.Controls["tkn" + originConrol.Name];
			placeholder.Refresh();
		}

		static void control_VisibleChanged(object sender, EventArgs e)
		{
			Control originConrol = sender as Control;
			Control placeholder = originConrol.Parent.Controls["tkn" + originConrol.Name];
			placeholder.Visible = originConrol.Visible;

			if (originConrol.Parent.Controls.ContainsKey("tkn" + originConrol.Name + "Aan"))
			{
				originConrol.Parent.Controls["tkn" + originConrol.Name + "Aan"].Visible = originConrol.Visible;
			}
			if (originConrol.Parent.Controls.ContainsKey("tkn" + originConrol.Name + "Uit"))
			{
				originConrol.Parent.Controls["tkn" + originConrol.Name + "Uit"].Visible = originConrol.Visible;
			}

			placeholder.Refresh();

			if (originConrol.GetType().Name == "ComboTreeBox")
			{
				var cbx = originConrol as ComboTreeBox;

				if (cbx.Nodes.Count == 0) cbx.Visible = false; // Zorgt ervoor dat hij niet zichtbaar is als er geen waardes in staan. 
				cbx.Refresh();
			}
		}

		static void control_EnabledChanged(object sender, EventArgs e)
		{
			Control originConrol = sender as Control;
			Control placeholder = originConrol.Parent.Controls["tkn" + originConrol.Name];
			placeholder.Enabled = originConrol.Enabled;
			placeholder.Refresh();
		}

		/// <summary>
		/// Walks the control tree recursively. Each control gets Calibri at its own size and style
		/// (falling back to Verdana), grids get header and row styling, and LinkLabels keep their
		/// font. Children are handled before the control's own localized text is set.
		/// </summary>
		static void ZetControlTeksten(string naamFormulier, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				var thisClass = GlobalResources.ResourceManager;

				// Bepalen van lettertype
				var oudloader = control.Font;
				FontFamily fontFamily = null;
				Font newFont = null;
				try
				{
					fontFamily = new FontFamily("Calibri");
					newFont = new Font(fontFamily, oudloader.Size, oudloader.Style);
				}
				catch (Exception)
				{
					newFont = new Font("Verdana", oudloader.Size, oudloader.Style);
				}

				var dataGridView = control as DataGridView;
				if (dataGridView != null)
				{
					dataGridView.EnableHeadersVisualStyles = false;
					dataGridView.ColumnHeadersDefaultCellStyle.BackColor = kleur_tabelkop;
					dataGridView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
					dataGridView.ColumnHeadersDefaultCellStyle.Font = newFont;

					dataGridView.RowsDefaultCellStyle.BackColor = kleur_tabelrijomenom;
					dataGridView.AlternatingRowsDefaultCellStyle.BackColor = kleur_tabelrijomenom;
					dataGridView.RowsDefaultCellStyle.SelectionBackColor = Color.Gainsboro;
					dataGridView.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
					dataGridView.RowsDefaultCellStyle.Font = newFont;
				}

				if (control.GetType().Name != "LinkLabel") control.Font = newFont;

				if (control.HasChildren) ZetControlTeksten(naamFormulier, control.Controls);

				string labeltekst = Taalmodule.GetInstance().ControlTekst(naamFormulier, control.Name);
				if (!string.IsNullOrEmpty(labeltekst))
				{
					var teZettenTekst = string.Empty;
					// The split is on the literal two characters backslash and n, and empty pieces
					// are dropped. Example: "Naam\n\nAdres" becomes Naam and Adres on two lines.
					string[] delen = labeltekst.Split(new string[] { @"\n" }, StringSplitOptions.RemoveEmptyEntries);
					foreach (string deel in delen)
					{
						teZettenTekst += (string.IsNullOrEmpty(teZettenTekst) ? "" : Environment.NewLine) + deel;
					}

					control.Text = teZettenTekst;
				}
			}
		}

		/// <summary>
		/// Controls whose text is "*" are hidden, and a star is added to the matching label in the
		/// same collection. Example: txtNaamVerplicht gives lblNaam, whose text becomes "Naam*".
		/// </summary>
		static void ZetControlTextVerplichtingen(string naamFormulier, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control.Text == "*")
				{
					control.Visible = false;
					string lblverplicht = control.Name.Replace("txt", "lbl").Replace("Verplicht", "");
					if (controls.ContainsKey(lblverplicht))
					{
						controls[lblverplicht].Text = controls[lblverplicht].Text + "*";
					}
				}

				if (control.HasChildren)
					ZetControlTextVerplichtingen(naamFormulier, control.Controls);
			}
		}

		/// <summary>
		/// Replaces each validation rule's message with the localized one, with "@@" swapped for
		/// the linked label's text. Controls that are null or have no rule are skipped.
		/// </summary>
		public static void zetTekstenValidatieFoutmeldingen(string naamFormulier, ValidationProvider validationProvider, Dictionary<Label, Control> koppelingenLabelsAanControls)
		{
			if (validationProvider == null) return;

			foreach (var key in koppelingenLabelsAanControls.Keys)
			{
				var control = koppelingenLabelsAanControls[key];
				if (control == null) continue;

				var validationRule = validationProvider.GetValidationRule(control);
				if (validationRule == null) continue;
				var foutmelding = Taalmodule.GetInstance().Foutmelding(naamFormulier, control.Name);
				if (!string.IsNullOrEmpty(foutmelding))
				{
					validationRule.ErrorMessage = foutmelding.Replace("@@", key.Text);
				}
			}
		}

		static void TekenControls(Control.ControlCollection controls, Graphics graphics, Pen pen)
		{
			foreach (Control control in controls)
			{
				// Child containers draw on their own graphics from CreateGraphics. Rectangles use
				// each control's Location within its parent.
				if (control.HasChildren) TekenControls(control.Controls, control.CreateGraphics(), pen);

				if (control is TextBox || control is ComboBox)
				{
					graphics.DrawRectangle(pen, new Rectangle(control.Location, control.Size));
				}
			}
		}

		public static void ZetTeksten(Form formulier, ValidationProvider validationProvider, Dictionary<Label, Control> koppelingenLabelsAanControls)
		{
			formulier.Icon = GlobalResources.basisicon14;

			string naamFormulier = formulier.GetType().Name;
			formulier.Text = Taalmodule.GetInstance().ControlTekst(naamFormulier, naamFormulier);
			// Texts must be set before required markers, or the localized label text would
			// overwrite the appended star. Validation messages come last, so "@@" receives label
			// text that already includes the star.
			ZetControlTeksten(naamFormulier, formulier.Controls);
			ZetControlTextVerplichtingen(naamFormulier, formulier.Controls);

			zetTekstenValidatieFoutmeldingen(formulier.GetType().Name, validationProvider, koppelingenLabelsAanControls);
		}

		public static void ZetTeksten(UserControl userControl)
		{
			string naamFormulier = userControl.GetType().Name;
			// User controls get only texts and fonts, without required markers or validation
			// messages.
			ZetControlTeksten(naamFormulier, userControl.Controls);
		}

		public static bool ValideerControls(ValidationProvider validationProvider)
		{
			bool result = true;

			// Validate runs first. Its negated result is passed to ValidationMessages, and any
			// non-empty text is shown and makes the result false.
			var messages = validationProvider.ValidationMessages(!validationProvider.Validate());

			if (!string.IsNullOrEmpty(messages))
			{
				MessageBox.Show(messages);
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Computes target image size. Example: a 400 by 200 image in a 100 by 100 box with ratio
		/// kept scales by 0.5 to 200 by 100. That is too wide, so it scales again by 100/200 to 100
		/// by 50. Without keeping the ratio it fills the box, and an own factor of 0.5 gives 200 by
		/// 100. Results are truncated to whole pixels.
		/// </summary>
		public static Size BerekenNieuweAfmetingenPlaatje(int breedtePlaatje, int hoogtePlaatje, int breedtePictureBox, int hoogtePictureBox, bool verhoudingBewaren, double eigenSchaling)
		{
			double hoogte = hoogtePlaatje;
			double breedte = breedtePlaatje;

			if (eigenSchaling == GEEN_SCHALINGWAARDE)
			{
				// Gebruik de volledige breedte, tenzij het plaatje daardoor te breed wordt.
				if (verhoudingBewaren)
				{
					var ratio = (double)hoogtePictureBox / hoogtePlaatje; // Voor bewaren van de verhoudingen want die veranderen als je geforceerd weer geeft.
					hoogte *= ratio;
					breedte *= ratio;
					if (breedte > breedtePictureBox) // Plaatje wordt te breed; is bredere ruimte: zomer voor deze breedte.
					{
						ratio = breedtePictureBox / breedte;
						hoogte *= ratio;
						breedte *= ratio;
					}
				}
				else
				{
					hoogte = hoogtePictureBox;
					breedte = breedtePictureBox;
				}
			}
			else
			{
				hoogte *= eigenSchaling;
				breedte *= eigenSchaling;
			}

			return new Size((int)breedte, (int)hoogte);
		}

		public static void PasAfmetingenAfbeeldingAan(PictureBox pb, bool verhoudingBewaren, double eigenSchaling)
		{
			try
			{
				Image image = pb.Image;
				Size nieuweAfmeting = BerekenNieuweAfmetingenPlaatje(image.Width, image.Height, pb.Width, pb.Height, verhoudingBewaren, eigenSchaling);
				Bitmap bmp = new Bitmap(image, nieuweAfmeting.Width, nieuweAfmeting.Height);

				Graphics g = Graphics.FromImage(bmp);
				g.InterpolationMode = InterpolationMode.Low;

				// The image is cleared before switching to CenterImage, so the resized bitmap is
				// shown centered. Any exception, such as a missing image, is shown in a message
				// box.
				pb.Image = null;
				pb.SizeMode = PictureBoxSizeMode.CenterImage;
				pb.Image = bmp;
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		public static void ToonPlaatjeInPicturebox(System.Reflection.Assembly assembly, PictureBox pictureBox, string plaatjeVoorKnop, bool verhoudingBewaren, double eigenSchaling = GEEN_SCHALINGWAARDE)
		{
			// Only these three resource names are loaded. Any other name returns and leaves the
			// picture box unchanged.
			if (plaatjeVoorKnop != "Symbol_Refresh" && plaatjeVoorKnop != "check" && plaatjeVoorKnop != "error") return;

			var thisClass = GlobalResources.ResourceManager;
			var name = plaatjeVoorKnop;
			pictureBox.Image = (Bitmap)thisClass.GetObject(name);
			thisClass.ReleaseAllResources();
			PasAfmetingenAfbeeldingAan(pictureBox, verhoudingBewaren, eigenSchaling);
		}

		public static void VoegIconsToeAanImageList(System.Reflection.Assembly assembly, Dictionary<string, string> lijstMetIcons, ImageList imageList)
		{
			if (lijstMetIcons == null) return;
			if (imageList == null) return;

			ResourceManager thisClass = null;
			try
			{
				thisClass = GlobalResources.ResourceManager;

				foreach (KeyValuePair<string, string> kvp in lijstMetIcons)
				{
					// Each value names an icon resource, which is added under its dictionary key.
					var icon = (Icon)thisClass.GetObject(kvp.Value.ToString());
					imageList.Images.Add(kvp.Key, icon);
				}
			}
			finally
			{
				thisClass.ReleaseAllResources();
			}

		}

		public static Image OpvragenPlaatje(Plaatjes image)
		{
			Image result = null;
			ResourceManager thisClass = null;
			try
			{
				thisClass = GlobalResources.ResourceManager;
				// The enum member's name is used as the resource key.
				result = (Image)thisClass.GetObject(image.ToString());
			}
			finally
			{
				thisClass.ReleaseAllResources();
			}
			return result;
		}

		/// <summary>
		/// Paints a picture box as a button using the label stored in its Tag by
		/// SchermInitialisatie. A Tag containing "Wit" gives a white face with accent border and
		/// text. Clips under 20 pixels high get a plain rectangle. The label is hidden and its text
		/// is drawn centered, shifted by its padding. Example: a width of 120, text width 60 and
		/// left padding 4 give X 34.
		/// </summary>
		public static void Knop_Paint(object sender, PaintEventArgs e)
		{
			PictureBox pb = sender as PictureBox;
			Label lbl = pb.Tag as Label;

			Color selectieKleur = Color.White;
			Brush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
			Brush borderBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
			if (lbl.Tag != null && lbl.Tag.ToString().Contains("Wit"))
			{
				selectieKleur = ColorTranslator.FromHtml("#26A8E1");
				backgroundBrush = Brushes.White;
				borderBrush = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
			}

			Graphics thisGr = e.Graphics;
			thisGr.SmoothingMode = SmoothingMode.AntiAlias;
			if (e.ClipRectangle.Height < 20)
			{
				thisGr.FillRectangle(backgroundBrush, e.ClipRectangle.X - 1, e.ClipRectangle.Y - 1, e.ClipRectangle.Width + 1, e.ClipRectangle.Height + 1);
			}
			else
			{
				GraphicsExtension.FillRoundedRectangle(thisGr, backgroundBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
				GraphicsExtension.DrawRoundedRectangle(thisGr, new Pen(borderBrush), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
			}
			lbl.Visible = false;

			var afmeting = e.Graphics.MeasureString(lbl.Text, BepaalFontTekst());
			var locatieX = (int)Math.Round((float)((pb.Width - afmeting.Width) / 2 + lbl.Padding.Left), 0);
			var locatieY = (int)Math.Round((float)((pb.Height - afmeting.Height) / 2 + lbl.Padding.Top), 0);

			TextRenderer.DrawText(e.Graphics, lbl.Text, BepaalFontTekst(), new Point(locatieX, locatieY), selectieKleur);
		}

		public static void SchermInitialisatie(Form scherm, Dictionary<Label, PictureBox> plaatjesAlsKnoppen, bool CreateGradientBackground = true)
		{
			foreach (KeyValuePair<Label, PictureBox> kvp in plaatjesAlsKnoppen)
			{
				// Hides each caption label and links it to its picture box, which Knop_Paint then
				// reads back from Tag.
				kvp.Key.Visible = false;
				kvp.Value.Tag = kvp.Key;
				kvp.Value.Paint += Knop_Paint;
			}
		}

		/// <summary>
		/// Creates a new 9-point bold Calibri font on every call, falling back to Verdana.
		/// </summary>
		private static Font BepaalFontTekst()
		{
			FontFamily fontFamily = null;
			Font normalFont = null;
			try
			{
				fontFamily = new FontFamily($"Calibri");
				normalFont = new Font(fontFamily, 9F, FontStyle.Bold);
			}
			catch (Exception)
			{
				normalFont = new Font($"Verdana", 9F, FontStyle.Bold);
			}
			return normalFont;
		}

		/// <summary>
		/// Uses the first child's text, or the localized text when one exists, and rewrites it with
		/// only the first letter capitalized, so "KLANTGEGEVENS" becomes "Klantgegevens". Empty
		/// text or "SBR" is left unchanged. The control needs at least one child.
		/// </summary>
		public static void BepaalTabTekst(string naamformulier, Control control)
		{
			var tabpagina = control;
			var tekst = tabpagina.Controls[0].Text;

			string tabvelden = Taalmodule.GetInstance().ControlTekst(naamformulier, control.Name);
			if (!string.IsNullOrEmpty(tabvelden))
			{
				tekst = tabvelden;
			}

			if (string.IsNullOrEmpty(tekst) || tekst == "SBR") return;
			tabpagina.Controls[0].Text = tekst.Substring(0, 1) + tekst.Substring(1).ToLower();
		}
	}
}
