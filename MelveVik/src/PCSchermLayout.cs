/*
 * Gives WinForms forms and panels a flat, rounded look by restyling standard controls and drawing
 * a companion label behind each one, and adds helpers for texts, validation messages, images and
 * colours. UitlijnenVelden packs rows of controls vertically, then TekenVelden runs TekenControl
 * on each child, which creates a label named "tkn" plus the control's name and attaches
 * label_Paint and click handlers to it. Every handler finds its partner through that naming rule:
 * dropping the first three characters of a label name gives the control, and prefixing "tkn" to a
 * control name gives the label, both looked up in the same parent. Buttons and checkboxes are
 * parked at (-600, -600) and used through their labels, while text boxes and combo boxes stay on
 * top of their painted label. Markers appended to Tag strings ("|Uitgelijnd", "|Getekend",
 * "Kleur(...)") record work already done or values to restore later.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Noogen.Validation;
using BelvaRix;
using ZenriMex;
using System.Reflection;
using System.Resources;
using ValbeVel;
using System.Data;
using System.Drawing.Text;

namespace MelveVik
{
	public class PCSchermLayout
	{
		/// <summary>
		/// Used by ZetControlTeksten as the back colour of both normal and alternating grid rows,
		/// so rows do not alternate in colour.
		/// </summary>
		public static Color kleur_tabelrijomenom
		{
			get
			{
				return Color.WhiteSmoke;
			}
		}
		/// <summary>
		/// Applied by ZetControlTeksten to column headers after it turns EnableHeadersVisualStyles
		/// off, which is what lets these colours show.
		/// </summary>
		public static Color kleur_tabelkop_achtergrond
		{
			get
			{
				return Color.White;
			}
		}
		public static Color kleur_tabelkop_voorgrond
		{
			get
			{
				return Color.Black;
			}
		}
		/// <summary>
		/// Evaluated on every read, so the result follows the ConfigMgr version flag as it is at
		/// that moment: a fixed RGB value when the flag is set, LightGray otherwise.
		/// </summary>
		public static Color kleur_tabelrijgeselectie
		{
			get
			{
				if (ConfigMgr.CynetoVersie)
					return Color.FromArgb(0, 173, 187);
				else
					return Color.LightGray;
			}
		}
		/// <summary>
		/// Frame 0 of a fresh StackTrace is this getter itself, so ReflectedType is the declaring
		/// class and the result is always "PCSchermLayout".
		/// </summary>
		private static string NaamKlasse
		{
			get
			{
				var st = new StackTrace();
				var sf = st.GetFrame(0);

				var currentMethodName = sf.GetMethod();
				return currentMethodName.ReflectedType.Name;
			}
		}

		/// <summary>
		/// Sentinel for "no own scale". BerekenNieuweAfmetingenPlaatje compares eigenSchaling with
		/// it exactly, so every other value, including 0 or 1, is used as a multiplier.
		/// </summary>
		public const double GEEN_SCHALINGWAARDE = -1;

		#region VORMGEVING

		/// <summary>
		/// Re-stacks the children of basis into evenly spaced rows starting at Y 11 + correctie,
		/// then shrinks basis to the lowest bottom edge unless form is true; meant to run before
		/// TekenVelden, whose labels are placed at the positions set here.
		/// </summary>
		public static void UitlijnenVelden(Control basis, int correctie = 0, bool form = false)
		{
			// The "|Uitgelijnd" marker makes a second call a no-op. Tag is rewritten as a string,
			// so a non-string Tag is replaced by its ToString text plus the marker.
			if (basis.Tag != null && basis.Tag.ToString().Contains("|Uitgelijnd"))
				return;
			else
				basis.Tag = (basis.Tag == null ? "" : basis.Tag.ToString()) + "|Uitgelijnd";

			//plekken controles bepalen

			List<int> rijhoogten = new List<int>();
			// Only left-column controls (X below 30), radio buttons and the login controls define
			// a row; other fields join whichever row their Y falls into. Off-screen,
			// Verbergen-tagged, below-the-bottom and PictureBox controls (except pctbInloggen)
			// never define one.
			foreach (Control control in basis.Controls)
			{
				if (control.Location.X >= 0)
					if (control.Tag == null || !control.Tag.ToString().Contains("Verbergen"))
						if (!(control.GetType().Name == "PictureBox" && control.Name != "pctbInloggen"))
							if (control.Location.Y <= basis.Height)
								if (control.Location.X < 30 || control.GetType().Name == "RadioButton" || control.Name.Contains("butInloggen")||control.Name.Contains("pctbInloggen"))
									rijhoogten.Add(control.Location.Y);
			}

			// Distinct merges anchors at exactly the same Y; sorting makes the rows run top to
			// bottom, which the running currentY depends on.
			rijhoogten = rijhoogten.Distinct().OrderBy(x => x).ToList();

			//controls hiernaartoe verplaatsen

			double currentY = 11 + correctie;
			// Lowest bottom edge plus a 5-pixel margin of any moved control; it becomes the new
			// height of basis.
			int grootste = 0;

			// Rows closer than 14 pixels share a band, so names already moved are skipped to stop
			// a control from being moved twice. Controls with equal names, such as several with an
			// empty Name, are only moved once in total.
			List<string> gedaan = new List<string>();

			foreach (var rij in rijhoogten)
			{
				int grootste_in_rij = 32; //altijd 32 zodat er wat ruimte tussen staat

				foreach (Control control in basis.Controls)
				{
					if (control.Tag == null || !control.Tag.ToString().Contains("Verbergen"))
					{
						if (!gedaan.Contains(control.Name))
						{
							// Band of strictly less than 7 pixels either side of the anchor: with
							// rij 100, a control at Y 94 to 106 belongs to this row.
							if (control.Location.Y > rij - 7 && control.Location.Y < rij + 7)
							{
								// The offset within the row is kept: with currentY 11 and rij 100,
								// a control at Y 103 moves to Y 14.
								int y = (int)currentY + (control.Location.Y - rij);

								control.Location = new Point(control.Location.X, y);

								// Only a login button can make a row taller: a 30-pixel button
								// gives 30 + 5 > 32, so the row becomes 40 pixels high.
								if (control.Name.Contains("butInloggen") && control.Height + 5 > grootste_in_rij)
									grootste_in_rij = control.Height + 10;

								if (y + control.Height + 5 > grootste)
									grootste = y + control.Height + 5;

								gedaan.Add(control.Name);
							}
						}
					}
				}

				// Row spacing comes only from grootste_in_rij, not from the heights of other
				// controls in the row.
				currentY += grootste_in_rij;
			}

			if (!form)
				basis.Height = grootste; //hoogte opnieuw aanmaken				

			// The required-field label is put 10 pixels under the new bottom and 30 pixels are
			// added: with a height of 200 it lands at Y 210 and basis becomes 230 high.
			if (basis.Controls.ContainsKey("lblVerplichtVeld"))
			{
				var lblverplicht = basis.Controls["lblVerplichtVeld"];
				lblverplicht.Location = new Point(lblverplicht.Location.X, basis.Height + 10);
				basis.Height += 30;
			}
		}

		/// <summary>
		/// Converts every child of basis through TekenControl, hooks repaints on panel scroll and
		/// form resize, widens fields that sit left of a file button and reorders the children so
		/// each control lies above its label.
		/// </summary>
		public static void TekenVelden(Control basis)
		{
			Control ouder = basis;

			// Stops at the first ancestor whose direct base type is named "Form", so only classes
			// derived straight from Form match; its type name becomes the form name used for text
			// lookups, or "" when none is found.
			while (ouder != null && ouder.GetType().BaseType.Name != "Form")
			{
				ouder = ouder.Parent;
			}

			string naamformulier = ouder != null ? ouder.GetType().Name : "";

			// The "|Getekend" marker keeps the labels and event handlers from being added twice
			// when TekenVelden runs again on the same container.
			if (basis.Tag != null && basis.Tag.ToString().Contains("|Getekend"))
				return;
			else
				basis.Tag = (basis.Tag == null ? "" : basis.Tag.ToString()) + "|Getekend";

			foreach (Control control in basis.Controls)
			{
				TekenControl(naamformulier, basis, control);
			}

			// Exact type-name check, so subclasses of Panel get no scroll handler. Refreshing on
			// scroll makes the labels repaint with a full clip rectangle instead of only the newly
			// exposed strip.
			if (basis.GetType().Name == "Panel")
			{
				var pnl = (basis as Panel);
				pnl.Scroll += new ScrollEventHandler(panel_Scroll);
			}

			if (ouder != null)
			{
				// One handler is added per TekenVelden call, so a form with several drawn
				// containers refreshes once per container on each resize.
				ouder.Resize += new EventHandler(form_Resize);
			}


			Control controlData;
			int lengte = 0;

			// For each paperclip label (File, SQL or Image), finds a "tkn" label on the same row
			// (Y within 4 pixels) to its left and widens it and its data control so the field ends
			// 5 pixels before the button. Example: button label at X 300, field label at X 100
			// with width 150 gives lengte 300 - 100 - 5 - 150 = 45, so both grow by 45.
			foreach (Control control in basis.Controls)
			{
				if (control.Name.StartsWith("tkn") && control.Tag != null && !control.Tag.ToString().Contains("Verbergen"))
				{
					if (control.Tag.ToString().Contains("File") || control.Tag.ToString().Contains("SQL") || control.Tag.ToString().Contains("Image"))
					{
						foreach (Control mogelijkControlData in basis.Controls)
						{
							if (mogelijkControlData.Name.StartsWith("tkn"))
								if (mogelijkControlData.Location.Y > control.Location.Y - 5 && mogelijkControlData.Location.Y < control.Location.Y + 5)
									if (mogelijkControlData.Location.X < control.Location.X)
									{
										controlData = basis.Controls[mogelijkControlData.Name.Substring(3)];

										lengte = control.Location.X - mogelijkControlData.Location.X - 5 - mogelijkControlData.Width;

										mogelijkControlData.Width += lengte;
										controlData.Width += lengte;

										// The Region set in TekenControl used the old width, so it
										// must be rebuilt after widening or the extra width would
										// stay clipped.
										if (controlData.GetType().Name == "ComboBox")
											controlData.Region = new Region(new Rectangle(3, 3, controlData.Width - 3, controlData.Height - 7)); //De width en height wordt met 3 verlaagd om "over de border te tekenen". Daardoor worden in het midden rechts van de combobox de border niet mee getekend. Vandaar de Region.

										// Only the first left neighbour in Controls order is
										// widened.
										break;
									}
						}
					}
				}
			}

			// Reverse buffers the whole sequence before the loop, so changing child indexes inside
			// it does not disturb iteration. Each label is brought to the front first and its
			// control after it, which leaves the control above its painted label.
			foreach (Control control in basis.Controls.Cast<Control>().AsEnumerable<Control>().Reverse())
			{
				if (control.Name.StartsWith("tkn"))
				{
					basis.Controls.SetChildIndex(control, 0);
					if (basis.Controls.ContainsKey(control.Name.Substring(3)))
						basis.Controls.SetChildIndex(basis.Controls[control.Name.Substring(3)], 0);
				}
			}
		}

		/// <summary>
		/// A full form Refresh makes every label repaint with a full clip rectangle, so the rounded
		/// shapes are redrawn at the new size.
		/// </summary>
		private static void form_Resize(object sender, EventArgs e)
		{
			Form form = (sender) as Form;

			form.Refresh();
		}

		private static void panel_Scroll(object sender, ScrollEventArgs e)
		{
			Panel pnl = (sender) as Panel;

			pnl.Refresh();
		}

		/// <summary>
		/// Builds the companion "tkn" label for one control, chosen by exact type name, so
		/// subclasses of Button, TextBox, ComboBox or CheckBox are left as they are. The form name
		/// is only used for the checkbox caption lookup.
		/// </summary>
		public static void TekenControl(string NaamFormulier, Control basis, Control control)
		{
			Point currentPoint = Point.Empty;

			// A control already parked at (-600, -600) by an earlier pass has a negative X and is
			// skipped here.
			if (control.Location.X < 0)
				return;

			if (control.Tag != null)
				if (control.Tag.ToString().Contains("Verbergen") || control.Tag.ToString().Contains("Vast"))
					return;

			//Maak labels en knoppen voor alle controls	

			if (control.GetType().Name == "Label")
			{
				var lbl = (control as Label);
				lbl.BackColor = Color.White;
			}

			if (control.GetType().Name == "Button")
			{
				var btn = (control as Button);

				// File, SQL and Image buttons become a small button label at the right end of the
				// area the original button covered.
				if (control.Tag != null && (control.Tag.ToString().Contains("File") || control.Tag.ToString().Contains("SQL") || control.Tag.ToString().Contains("Image")))
				{
					currentPoint = btn.Location;
					btn.Location = new Point(-600, -600);

					btn.VisibleChanged += new EventHandler(control_VisibleChanged);
					btn.EnabledChanged += new EventHandler(control_EnabledChanged);

					// Looks for a non-label control on the same row left of the button; if its
					// name contains "sql" in any case, the button Tag is replaced by "SQL", which
					// drops other markers such as File or Static.
					foreach (Control mogelijkControlData in basis.Controls)
					{

						if (mogelijkControlData.Location.X >= 0)
							if (control.Tag == null || !control.Tag.ToString().Contains("Verbergen"))
								if (mogelijkControlData.GetType().Name != "Label")
									if (mogelijkControlData.Location.Y > currentPoint.Y - 5 && mogelijkControlData.Location.Y < currentPoint.Y + 5)
										if (mogelijkControlData.Location.X < currentPoint.X)
										{
											if (mogelijkControlData.Name.ToLower().Contains("sql"))
												control.Tag = "SQL";

											break;
										}
					}

					// Example: a button at X 400 with width 100 and a text 50 pixels wide gives X
					// 400 + 100 - 30 - 50 = 420 and width 80, ending where the button did; with
					// Static the X stays 400. SQL or an empty text gives a 30-pixel square at X
					// 470.
					int xbutton = currentPoint.X;
					int widthbutton = control.Width;

					string buttontekst = BepaalButtontekst(control);

					if (!string.IsNullOrEmpty(buttontekst))
					{
						if (control.Tag.ToString().Contains("File") || control.Tag.ToString().Contains("Image"))
						{
							// Throwaway label used only to measure the preferred width of the
							// button text in the bold font that label_Paint draws it with.
							Label lblTest = new Label();

							lblTest.Text = buttontekst;
							lblTest.Font = BepaalFontTekst();

							if (!control.Tag.ToString().Contains("Static"))
								xbutton = xbutton + widthbutton - 30 - lblTest.PreferredWidth;
							widthbutton = 30 + lblTest.PreferredWidth;
						}
						else
						{
							xbutton = xbutton + widthbutton - 30;
							widthbutton = 30;
						}
					}
					else
					{
						xbutton = xbutton + widthbutton - 30;
						widthbutton = 30;
					}

					// The label takes over the tab order of the button, which leaves the tab order
					// because it sits off screen.
					Label lblButton = new Label();
					lblButton.Name = "tkn" + btn.Name;
					lblButton.TabIndex = btn.TabIndex;
					btn.TabStop = false;

					lblButton.Location = new Point(xbutton, currentPoint.Y - 2);
					lblButton.AutoSize = false;
					lblButton.Height = 29;
					lblButton.Width = widthbutton;
					// Copying the Tag sends label_Paint into its paperclip branch for this label.
					lblButton.Tag = btn.Tag;
					lblButton.Paint += new PaintEventHandler(label_Paint);
					lblButton.Click += new EventHandler(button_Click);

					basis.Controls.Add(lblButton);
				}
				else
				{
					// A plain button is replaced by a label of the same width, 4 pixels taller and
					// 2 pixels higher; Tag "Button" keeps it out of the paperclip branch, and
					// label_Paint draws it by the type of the button.
					currentPoint = btn.Location;
					btn.Location = new Point(-600, -600);

					btn.VisibleChanged += new EventHandler(control_VisibleChanged);
					btn.EnabledChanged += new EventHandler(control_EnabledChanged);

					Label lblButton = new Label();
					lblButton.Name = "tkn" + btn.Name;
					lblButton.TabIndex = btn.TabIndex;
					btn.TabStop = false;

					lblButton.Location = new Point(currentPoint.X, currentPoint.Y - 2);
					lblButton.Anchor = btn.Anchor;
					lblButton.AutoSize = false;
					lblButton.Height = control.Height + 4;
					lblButton.Width = btn.Width;
					lblButton.Tag = "Button";
					lblButton.Paint += new PaintEventHandler(label_Paint);
					lblButton.Click += new EventHandler(button_Click);

					basis.Controls.Add(lblButton);
				}
			}
			// Text boxes lose their border and sit 10 pixels inside a white label that draws the
			// rounded background. With Overnemen the own back colour is stored in the Tag as
			// "Kleur(html-colour)" for label_Paint; otherwise the box turns WhiteSmoke.
			if (control.GetType().Name == "TextBox")
			{
				var txt = (control as TextBox);
				if (control.Tag == null || !control.Tag.ToString().Contains("Overnemen"))
					control.BackColor = Color.WhiteSmoke;
				else
					control.Tag = control.Tag.ToString() + "Kleur(" + ColorTranslator.ToHtml(control.BackColor) + ")";
				txt.BorderStyle = BorderStyle.None;

				// Example: a text box at (100, 50) with width 200 moves to (110, 53) with width
				// 180; the label then starts at (100, 46) and is 200 wide, covering the original
				// area. Widths under 40 are raised to 40.
				txt.Location = new Point(txt.Location.X + 10, txt.Location.Y + 3); //Omdat de control geenborder heeft, moet de ontstaande textbox iets worden verplaatst
				txt.Width = txt.Width - 20; //idem

				if (txt.Width < 40)
					txt.Width = 40;

				txt.VisibleChanged += new EventHandler(control_VisibleChanged);
				txt.EnabledChanged += new EventHandler(control_EnabledChanged);

				PictureBox pctb = null;

				if (control.Tag != null && control.Tag.ToString().Contains("Zoeken"))
				{
					txt.BackColor = Color.White;
					txt.Width = txt.Width - 25;
				}

				Label lbl = new Label();
				lbl.Name = "tkn" + txt.Name;
				lbl.TabIndex = txt.TabIndex;
				lbl.Anchor = txt.Anchor;
				lbl.BackColor = Color.White;
				lbl.Location = new Point(txt.Location.X - 10, txt.Location.Y - 7);

				lbl.AutoSize = false;
				lbl.Height = txt.Height + 13;
				lbl.Width = txt.Width + 20;
				lbl.Tag = txt.Tag;

				// Visibility and enabled state are copied once here; later changes reach the label
				// through control_VisibleChanged and control_EnabledChanged.
				lbl.Visible = txt.Visible;
				lbl.Enabled = txt.Enabled;

				lbl.Paint += new PaintEventHandler(label_Paint);

				if (control.Tag != null && control.Tag.ToString().Contains("Zoeken"))
				{
					lbl.BackColor = Color.White;
					lbl.Location = new Point(txt.Location.X - 10, txt.Location.Y - 6);

					lbl.Height = txt.Height + 12;
					lbl.Width = lbl.Width + 25;

					pctb = new PictureBox();
					pctb.Anchor = txt.Anchor;
					pctb.BackColor = Color.White;

					// The picture box is a child of the label, so X is in label coordinates: the
					// text box starts at 10 in the label, which puts the magnifier 5 pixels right
					// of its right edge.
					pctb.Location = new Point(txt.Width + 15, 6);
					pctb.Size = new Size(15, 15);
					pctb.Image = OpvragenPlaatje(Plaatjes.loep);
					pctb.SizeMode = PictureBoxSizeMode.StretchImage;

					lbl.Controls.Add(pctb);
				}
				if (control.Tag != null && control.Tag.ToString().Contains("Overnemen"))
				{
					lbl.BackColor = basis.BackColor;
				}
				// Multiline boxes and their labels both shrink by 6 pixels so the text keeps its
				// inset.
				if (txt.Multiline)
				{
					txt.Height = txt.Height - 6;
					lbl.Height = lbl.Height - 6;
				}

				basis.Controls.Add(lbl);
			}
			// Combo boxes move 5 pixels right and lose 15 pixels of width, with 60 as the minimum,
			// and the label is placed back at the original X with the original width, 4 pixels
			// higher and 6 pixels taller.
			if (control.GetType().Name == "ComboBox")
			{
				ComboBox cmbx = (control as ComboBox);

				if (control.Tag == null || !control.Tag.ToString().Contains("Overnemen"))
					control.BackColor = Color.WhiteSmoke;
				else
					control.Tag = control.Tag.ToString() + "Kleur(" + ColorTranslator.ToHtml(control.BackColor) + ")";
				cmbx.FlatStyle = FlatStyle.Flat;

				cmbx.Location = new Point(cmbx.Location.X + 5, cmbx.Location.Y); //Omdat de control geenborder heeft, moet de ontstaande combobox iets worden verplaatst
				cmbx.Width = cmbx.Width - 15; //idem

				if (cmbx.Width < 60)
					cmbx.Width = 60;

				cmbx.MaxDropDownItems = 25;

				// Owner drawing lets combobox_DrawItem paint items and the edit part in the flat
				// colours.
				cmbx.DrawMode = DrawMode.OwnerDrawFixed;

				cmbx.Region = new Region(new Rectangle(3, 3, cmbx.Width - 3, cmbx.Height - 7)); //De width en height wordt met 3 verlaagd om "over de border te tekenen". Daardoor worden in het midden rechts van de combobox de border niet mee getekend. Vandaar de Region.

				cmbx.DrawItem += new DrawItemEventHandler(combobox_DrawItem);
				cmbx.VisibleChanged += new EventHandler(control_VisibleChanged);
				cmbx.EnabledChanged += new EventHandler(control_EnabledChanged);
				// The clipping Region depends on width and height, so it is rebuilt whenever the
				// combo box resizes.
				cmbx.Resize += new EventHandler(combobox_Resize);

				Label lbl = new Label();
				lbl.Name = "tkn" + cmbx.Name;
				lbl.TabIndex = cmbx.TabIndex;
				lbl.Anchor = cmbx.Anchor;
				lbl.BackColor = Color.White;
				lbl.Location = new Point(cmbx.Location.X - 5, cmbx.Location.Y - 4);

				lbl.AutoSize = false;
				lbl.Height = cmbx.Height + 6;
				lbl.Width = cmbx.Width + 15;
				lbl.Tag = cmbx.Tag;

				lbl.Visible = cmbx.Visible;
				lbl.Enabled = cmbx.Enabled;

				// A click on the rounded border area opens the drop-down of the partner combo box.
				lbl.Click += new EventHandler(combobox_Click);

				lbl.Paint += new PaintEventHandler(label_Paint);
				if (control.Tag != null && control.Tag.ToString().Contains("Overnemen"))
				{
					lbl.BackColor = basis.BackColor;
				}
				basis.Controls.Add(lbl);
			}

			// ComboTreeBox gets the same frame as ComboBox with an 8-pixel inset and 21 pixels
			// less width, but no Region and no owner drawing.
			if (control.GetType().Name == "ComboTreeBox")
			{
				ComboTreeBox cmbx = (control as ComboTreeBox);

				if (control.Tag == null || !control.Tag.ToString().Contains("Overnemen"))
					control.BackColor = Color.WhiteSmoke;
				else
					control.Tag = control.Tag.ToString() + "Kleur(" + ColorTranslator.ToHtml(control.BackColor) + ")";

				cmbx.Location = new Point(cmbx.Location.X + 8, cmbx.Location.Y); //Omdat de control geenborder heeft, moet de ontstaande combobox iets worden verplaatst
				cmbx.Width = cmbx.Width - 21;

				if (cmbx.Width < 60)
					cmbx.Width = 60;

				cmbx.VisibleChanged += new EventHandler(control_VisibleChanged);
				cmbx.EnabledChanged += new EventHandler(control_EnabledChanged);

				Label lbl = new Label();
				lbl.Name = "tkn" + cmbx.Name;
				lbl.TabIndex = cmbx.TabIndex;
				lbl.Anchor = cmbx.Anchor;
				lbl.BackColor = Color.White;
				lbl.Location = new Point(cmbx.Location.X - 8, cmbx.Location.Y - 3);

				lbl.AutoSize = false;
				lbl.Height = cmbx.Height + 7;
				lbl.Width = cmbx.Width + 21;
				lbl.Tag = cmbx.Tag;

				lbl.Visible = cmbx.Visible;
				lbl.Enabled = cmbx.Enabled;

				lbl.Click += new EventHandler(combotreebox_Click);

				lbl.Paint += new PaintEventHandler(label_Paint);
				if (control.Tag != null && control.Tag.ToString().Contains("Overnemen"))
				{
					lbl.BackColor = basis.BackColor;
				}
				basis.Controls.Add(lbl);

			}
			// Checkboxes become a 52 by 20 switch label with optional "on" and "off" caption
			// labels inside it; the checkbox itself is parked off screen and changed through
			// checkbox_Click.
			if (control.GetType().Name == "CheckBox")
			{
				Font fontcontrol = control.Font;

				FontFamily fontFamily = null;
				Font fontbold = null;

				try
				{
					// If the preferred family cannot be created, the fallback family is used at
					// the same size.
					fontFamily = new FontFamily("Calibri");
					fontbold = new Font(fontFamily, fontcontrol.Size, FontStyle.Regular);
				}
				catch (Exception)
				{
					fontbold = new Font("Verdana", fontcontrol.Size, FontStyle.Regular);
				}

				CheckBox chkb = (control as CheckBox);

				currentPoint = chkb.Location;
				chkb.Location = new Point(-600, -600);

				chkb.CheckedChanged += new EventHandler(checkbox_CheckedChanged);
				chkb.VisibleChanged += new EventHandler(control_VisibleChanged);
				chkb.EnabledChanged += new EventHandler(control_EnabledChanged);

				// Replaces the text of the matching "lbl" caption only when the form-specific
				// lookup gives a non-empty text.
				if (basis.Controls.ContainsKey("lbl" + chkb.Name))
				{
					string textekskoppeling = ValbeVel.Taalmodule.GetInstance().ControlTekst(NaamFormulier, chkb.Name, "");

					if (!string.IsNullOrEmpty(textekskoppeling))
						basis.Controls["lbl" + chkb.Name].Text = textekskoppeling;
				}

				Label lbl = null;

				string naam_aan = "";
				string naam_uit = "";
				// A Maatwerk tag leaves both captions empty, so no child labels are created and
				// the switch shows only its knob.
				if (chkb.Tag == null || !chkb.Tag.ToString().Contains("Maatwerk"))
				{
					naam_aan = ValbeVel.Taalmodule.GetInstance().ControlTekst("Lanlerix", "CheckBoxAan", "");
					if (string.IsNullOrEmpty(naam_aan))
						naam_aan = "Aan";

					naam_uit = ValbeVel.Taalmodule.GetInstance().ControlTekst("Lanlerix", "CheckBoxUit", "");

					if (string.IsNullOrEmpty(naam_uit))
						naam_uit = "Uit";
				}

				Color color = Color.White; if (control.Tag != null && control.Tag.ToString().Contains("Overnemen")) { color = chkb.BackColor; }

				lbl = new Label();
				lbl.Name = "tkn" + chkb.Name;
				lbl.TabIndex = chkb.TabIndex;
				chkb.TabStop = false;
				lbl.Anchor = chkb.Anchor;
				lbl.BackColor = color;
				lbl.Location = new Point(currentPoint.X, currentPoint.Y - 3);
				lbl.AutoSize = false;
				lbl.Height = 20;
				lbl.Width = 52;
				lbl.Visible = chkb.Visible;
				lbl.Enabled = chkb.Enabled;
				lbl.Paint += new PaintEventHandler(label_Paint);
				lbl.Click += new EventHandler(checkbox_Click);

				basis.Controls.Add(lbl);

				// Child names contain "|Aan" or "|Uit", which checkbox_Click and the state
				// handlers use to find them. The "on" caption sits at X 19, right of the knob
				// drawn for the checked state, and is only visible when checked.
				if (naam_aan != "")
				{
					var naam_aan_label = new Label();
					naam_aan_label.Name = "tkn" + chkb.Name + "|Aan";
					naam_aan_label.TabIndex = chkb.TabIndex;
					naam_aan_label.Anchor = chkb.Anchor;
					naam_aan_label.Font = fontbold;
					naam_aan_label.BackColor = color;
					naam_aan_label.Location = new Point(19, 3);
					naam_aan_label.AutoSize = true;
					naam_aan_label.Text = naam_aan;

					naam_aan_label.Visible = chkb.Checked ? chkb.Visible : false;
					naam_aan_label.Enabled = chkb.Enabled;
					naam_aan_label.Click += new EventHandler(checkbox_Click);

					lbl.Controls.Add(naam_aan_label);
				}

				// The "off" caption sits at X 5, left of the knob drawn for the unchecked state,
				// and is only visible when unchecked.
				if (naam_uit != "")
				{
					var naam_uit_label = new Label();
					naam_uit_label.Name = "tkn" + chkb.Name + "|Uit";
					naam_uit_label.TabIndex = chkb.TabIndex;
					naam_uit_label.Anchor = chkb.Anchor;
					naam_uit_label.Font = fontbold;
					naam_uit_label.BackColor = color;
					naam_uit_label.Location = new Point(5, 3);
					naam_uit_label.AutoSize = true;
					naam_uit_label.Text = naam_uit;

					naam_uit_label.Visible = chkb.Checked ? false : chkb.Visible;
					naam_uit_label.Enabled = chkb.Enabled;
					naam_uit_label.Click += new EventHandler(checkbox_Click);

					lbl.Controls.Add(naam_uit_label);
				}
			}
		}
		private static void combobox_Resize(object sender, EventArgs e)
		{
			ComboBox cmb = (sender) as ComboBox;
			cmb.Region = new Region(new Rectangle(3, 3, cmb.Width - 3, cmb.Height - 7)); //De width en height wordt met 3 verlaagd om "over de border te tekenen". Daardoor worden in het midden rechts van de combobox de border niet mee getekend. Vandaar de Region.
		}
		/// <summary>
		/// Returns 96 whatever the type argument is.
		/// </summary>
		public static int BepaalBreedteCheckBox(int type = 0)
		{
			return 96;
		}
		/// <summary>
		/// The label name minus "tkn" is the combo box name in the same parent.
		/// </summary>
		private static void combobox_Click(object sender, EventArgs e)
		{
			Control lbl = (sender) as Control;
			ComboBox cmb = lbl.Parent.Controls[lbl.Name.Substring(3)] as ComboBox;

			cmb.DroppedDown = true;
		}
		private static void combotreebox_Click(object sender, EventArgs e)
		{
			Control lbl = (sender) as Control;
			ComboTreeBox cmb = lbl.Parent.Controls[lbl.Name.Substring(3)] as ComboTreeBox;

			cmb.DroppedDown = true;
		}
		/// <summary>
		/// Item text comes from ToString when DisplayMember is empty or "Value", otherwise from the
		/// property of that name read by reflection; index -1 paints an empty text. Selected items
		/// get white text on the highlight colour, the edit part always uses the normal colours,
		/// and a disabled box only changes the background.
		/// </summary>
		private static void combobox_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox cmb = (sender) as ComboBox;

			string tekst = "";
			if (e.Index != -1)
			{
				if (string.IsNullOrEmpty(cmb.DisplayMember) || cmb.DisplayMember == "Value")
					tekst = cmb.Items[e.Index].ToString();
				else
					tekst = cmb.Items[e.Index].GetType().GetProperty(cmb.DisplayMember).GetValue(cmb.Items[e.Index]).ToString();
			}

			Color tekstkleur = Color.Black;
			Color achtergrondkleur = Color.WhiteSmoke;

			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				tekstkleur = Color.White;
				achtergrondkleur = ColorTranslator.FromHtml("#26A8E1");
			}
			if ((e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
			{
				tekstkleur = Color.Black;
				achtergrondkleur = Color.WhiteSmoke;
			}

			if (!cmb.Enabled)
				achtergrondkleur = Color.Gainsboro;

			e.Graphics.FillRectangle(new SolidBrush(achtergrondkleur), e.Bounds);
			TextRenderer.DrawText(e.Graphics, tekst, cmb.Font, e.Bounds.Location, tekstkleur, TextFormatFlags.NoPrefix);
		}
		/// <summary>
		/// Needs the "tkn" label made by TekenControl in the same parent. Widens it by the
		/// difference plus one: 20 gives 21 extra pixels.
		/// </summary>
		public static void BijwerkenControl(Control control, int verschilbreedte)
		{
			Label lblbasis = (control.Parent.Controls["tkn" + control.Name] as Label);
			lblbasis.Width = lblbasis.Width + verschilbreedte + 1;
		}
		/// <summary>
		/// Forwards a click on the label to the hidden button, so Click handlers on the button
		/// still run.
		/// </summary>
		private static void button_Click(object sender, EventArgs e)
		{
			Control lbl = (sender) as Control;
			Button btn = lbl.Parent.Controls[lbl.Name.Substring(3)] as Button;

			btn.PerformClick();
		}
		/// <summary>
		/// Paints every "tkn" label according to its partner control. When the clip covers the
		/// whole label it draws the rounded shapes; otherwise DrawToBitmap paints the whole label
		/// again, which takes the full-size branch, and only the clipped part of that bitmap is
		/// copied.
		/// </summary>
		private static void label_Paint(object sender, PaintEventArgs e)
		{
			Control basis = (sender) as Control;

			Graphics graphics = e.Graphics;

			Control control = basis.Parent.Controls[(basis.Name).Substring(3)];

			// Nothing is drawn while the partner is hidden.
			if (!control.Visible)
				return;

			//Uitzondering paperclips

			if (basis.Tag != null)
				if (basis.Tag.ToString().Contains("File") || basis.Tag.ToString().Contains("SQL") || basis.Tag.ToString().Contains("Image"))
				{
					var colorTextControl = Color.White;
					var brushControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
					var penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

					if (e.ClipRectangle.Width >= basis.Width && e.ClipRectangle.Height >= basis.Height)
					{
						graphics.SmoothingMode = SmoothingMode.AntiAlias;

						// Width and height minus 2 keep the rounded border inside the label
						// bounds.
						graphics.FillRoundedRectangle(brushControl, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
						graphics.DrawRoundedRectangle(new Pen(penBorderControl), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);

						e.Graphics.DrawImage(OpvragenPlaatje(Plaatjes.verkenner), new Rectangle(new Point(8, 9), new Size(15, 10)));

						string buttontekst = BepaalButtontekst(control);
						// The text check reads the Tag of the button, which may have been turned
						// into "SQL" by TekenControl; SQL buttons only show the icon.
						if (!string.IsNullOrEmpty(buttontekst) && (control.Tag.ToString().Contains("File") || control.Tag.ToString().Contains("Image")))
						{
							var size = e.Graphics.MeasureString(BepaalButtontekst(control), BepaalFontTekst()); //berekenen breedte string
							TextRenderer.DrawText(e.Graphics, BepaalButtontekst(control), BepaalFontTekst(), new Point(24, 7), colorTextControl, TextFormatFlags.NoPrefix);
						}
					}
					else
					{
						Bitmap bmp = new Bitmap(basis.Width, basis.Height);
						basis.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));

						graphics.DrawImage(bmp, new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), GraphicsUnit.Pixel);
					}

					return; //klaar
				}

			//normale controls is hieronder klaar
			if (control.GetType().Name == "Button")
			{
				Button btn = (control as Button);

				var colorTextControl = Color.White;
				var brushControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
				var penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

				if (e.ClipRectangle.Width >= basis.Width && e.ClipRectangle.Height >= basis.Height)
				{
					graphics.SmoothingMode = SmoothingMode.AntiAlias;

					graphics.FillRoundedRectangle(brushControl, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
					graphics.DrawRoundedRectangle(new Pen(penBorderControl), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);

					//Berekenen plaats tekst

					var size = e.Graphics.MeasureString(btn.Text, BepaalFontTekst()); //berekenen breedte string
					// Example: a label 100 wide with text 40 wide gives x 30.
					float x = (e.ClipRectangle.Width - size.Width) / 2;
					float y = 6; //Hoe hoger dit is hoe lager de tekst komt te staan.

					// A 24-pixel button gets a 28-pixel label, so its text is put at a fixed y of
					// 6; other heights centre the text plus one pixel.
					if (e.ClipRectangle.Height != 28) //Wanneer het een inlogknop is dan wil je de tekst centreren, anders moet hij gewoon 6px naar beneden.
					{
						y = (e.ClipRectangle.Height - size.Height) / 2 + 1;
					}

					int stringXvalue = (int)Math.Round(x);
					int stringYvalue = (int)Math.Round(y);

					TextRenderer.DrawText(e.Graphics, btn.Text, BepaalFontTekst(), new Point(stringXvalue, stringYvalue), colorTextControl, TextFormatFlags.NoPrefix);
				}
				else
				{
					Bitmap bmp = new Bitmap(basis.Width, basis.Height);
					basis.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
					graphics.DrawImage(bmp, new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), GraphicsUnit.Pixel);
				}

			}
			else
			{
				Brush backgroungControlBrush = new SolidBrush(Color.WhiteSmoke);
				Brush penBorderControl = new SolidBrush(Color.WhiteSmoke);

				// The partner control is also set to Gainsboro so a disabled field blends with its
				// painted background.
				if (!control.Enabled)
				{
					backgroungControlBrush = Brushes.Gainsboro;
					control.BackColor = Color.Gainsboro;
				}

				#region Checkbox
				if (control.GetType().Name == "CheckBox")
				{
					CheckBox chkb = (control as CheckBox);

					SolidBrush switchKleur = null;
					SolidBrush ellipseKleur = null;

					if (e.ClipRectangle.Width >= basis.Width && e.ClipRectangle.Height >= basis.Height)
					{
						backgroungControlBrush = Brushes.White;
						if (!control.Enabled)
							backgroungControlBrush = Brushes.Gainsboro;

						penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#707070"));

						graphics.SmoothingMode = SmoothingMode.AntiAlias;
						graphics.FillRoundedRectangle(backgroungControlBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
						graphics.DrawRoundedRectangle(new Pen(penBorderControl), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 1, CornerRadiusTextBox);

						// The ":Database" tag swaps the colours and the knob side: checked puts
						// the knob at X + 32, unchecked at X + 3.
						if (control.Tag != null && control.Tag.ToString().Contains(":Database"))
						{
							#region CheckboxIsDatabase
							switchKleur = new SolidBrush(ColorTranslator.FromHtml("#E84E14"));
							ellipseKleur = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

							if (chkb.Checked)
							{
								// The knob is a square of label height minus 5: a 20-pixel label
								// gives 15 by 15, and at X + 32 it ends at 47 inside the 52-pixel
								// label.
								graphics.FillRoundedRectangle(ellipseKleur, e.ClipRectangle.X + 32, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
							else
							{
								graphics.FillRoundedRectangle(switchKleur, e.ClipRectangle.X + 3, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
							#endregion
						}
						else
						{
							#region Alle overige Checkboxen
							switchKleur = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
							ellipseKleur = new SolidBrush(ColorTranslator.FromHtml("#E84E14"));

							Control labelAan = basis.Controls[basis.Name + "|Aan"];
							Control labelUit = basis.Controls[basis.Name + "|Uit"];

							// The on/off labels get the new background and only the one for the current
							// state is shown. They are not hidden and shown again around the knob: under
							// Mono every change of Visible paints the switch again, without end.
							if (chkb.Checked)
							{
								graphics.FillRoundedRectangle(switchKleur, e.ClipRectangle.X + 3, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}
							else
							{
								graphics.FillRoundedRectangle(ellipseKleur, e.ClipRectangle.X + 32, e.ClipRectangle.Y + 2, e.ClipRectangle.Height - 5, e.ClipRectangle.Height - 5, CornerRadiusTextBox);
							}

							// Only the "on" caption is checked for null; both captions are either
							// created together or, with Maatwerk, not at all.
							if (labelAan != null)
							{
								labelAan.BackColor = (backgroungControlBrush as SolidBrush).Color;
								labelUit.BackColor = (backgroungControlBrush as SolidBrush).Color;

								labelAan.Visible = chkb.Checked ? true : false;
								labelUit.Visible = chkb.Checked ? false : true;
							}
							#endregion
						}
					}
					else
					{							
						Bitmap bmp = new Bitmap(basis.Width, basis.Height);
						basis.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
						graphics.DrawImage(bmp, new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), GraphicsUnit.Pixel);						
					}
				}
				#endregion
				else
				{
					// Search fields are painted white with a grey border.
					if (basis.Tag != null && basis.Tag.ToString().Contains("Zoeken"))
					{
						backgroungControlBrush = Brushes.White;
						penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#C3C3C3"));
					}

					if (basis.Tag != null && basis.Tag.ToString().Contains("Overnemen"))
					{
						if (control.Enabled)
						{
							// Example: a Tag "OvernemenKleur(White)" splits into two parts, the
							// second split on ")" gives "White", which becomes both brush colours.
							// A Tag with no marker or with it twice keeps the default colours.
							var kleur = basis.Tag.ToString().Split(new string[] { "Kleur(" }, StringSplitOptions.None);
							if (kleur.Count() == 2)
							{
								kleur = kleur[1].Split(')');

								backgroungControlBrush = new SolidBrush(ColorTranslator.FromHtml(kleur[0]));
								penBorderControl = new SolidBrush(ColorTranslator.FromHtml(kleur[0]));
							}
						}
						else
						{
							backgroungControlBrush = new SolidBrush(control.BackColor);
							penBorderControl = new SolidBrush(control.BackColor);
						}
					}

					// Set on every paint so the field behind the painted frame always has the same
					// colour as the frame.
					control.BackColor = (backgroungControlBrush as SolidBrush).Color;

					if (e.ClipRectangle.Width >= basis.Width && e.ClipRectangle.Height >= basis.Height)
					{
						graphics.SmoothingMode = SmoothingMode.AntiAlias;
						graphics.FillRoundedRectangle(backgroungControlBrush, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
						graphics.DrawRoundedRectangle(new Pen(penBorderControl), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 1, CornerRadiusTextBox);
					}
					else
					{
						Bitmap bmp = new Bitmap(basis.Width, basis.Height);
						basis.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
						graphics.DrawImage(bmp, new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), GraphicsUnit.Pixel);
					}
				}
			}
		}

		/// <summary>
		/// Returns the file, folder or image caption, each looked up under "Lanlerix" with a
		/// built-in default. A name containing map, pad, dir or locatie in any case, such as
		/// "butSelecteerPad", gives the folder caption; an Image tag overrides both.
		/// </summary>
		private static string BepaalButtontekst(Control control)
		{
			string buttonFile = ValbeVel.Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonBestand", "");
			if (string.IsNullOrEmpty(buttonFile))
				buttonFile = "Bestand";

			string buttonDir = ValbeVel.Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonMap", "");
			if (string.IsNullOrEmpty(buttonDir))
				buttonDir = "Map";

			string buttonImage = ValbeVel.Taalmodule.GetInstance().ControlTekst("Lanlerix", "ButtonAfbeelding", "");
			if (string.IsNullOrEmpty(buttonImage))
				buttonImage = "Afbeelding";

			string buttonnaam = buttonFile;

			if (control.Name.ToLower().Contains("map") || control.Name.ToLower().Contains("pad") || control.Name.ToLower().Contains("dir") || control.Name.ToLower().Contains("locatie"))
				buttonnaam = buttonDir;

			if (control.Tag != null && control.Tag.ToString().Contains("Image"))
				buttonnaam = buttonImage;

			return buttonnaam;
		}
		/// <summary>
		/// The sender is either the switch label or one of its caption children; a caption has the
		/// switch label as parent, so the checkbox is looked up one level higher after removing
		/// "|Aan" or "|Uit" from the name.
		/// </summary>
		private static void checkbox_Click(object sender, EventArgs e)
		{
			Control lbl = (sender) as Control;
			CheckBox chkb = lbl.Parent.Controls[lbl.Name.Substring(3)] as CheckBox;

			if (lbl.Name.Contains("|Aan") || lbl.Name.Contains("|Uit"))
				chkb = lbl.Parent.Parent.Controls[lbl.Name.Substring(3).Replace("|Aan", "").Replace("|Uit", "")] as CheckBox;


			// The checkbox is handed to a ClickForm, clicked through it and the ClickForm is
			// closed right after.
			ClickForm clickForm = new ClickForm(chkb);
			clickForm.PerformClick();
			clickForm.Close();
		}
		/// <summary>
		/// Repaints the switch so knob position and caption visibility follow the new Checked
		/// state.
		/// </summary>
		private static void checkbox_CheckedChanged(object sender, EventArgs e)
		{
			Control control = (sender) as Control;
			Control lbl = (control.Parent.Controls["tkn" + control.Name]);

			lbl.Refresh();
		}
		/// <summary>
		/// Mirrors visibility onto the label and both captions; both captions follow Visible here,
		/// and the next full paint of the switch hides the one that does not match the Checked
		/// state.
		/// </summary>
		private static void control_VisibleChanged(object sender, EventArgs e)
		{
			Control control = (sender) as Control;

			Control lbl = (control.Parent.Controls["tkn" + control.Name]);
			lbl.Visible = control.Visible;

			if (lbl.Controls.ContainsKey("tkn" + control.Name + "|Aan"))
				lbl.Controls["tkn" + control.Name + "|Aan"].Visible = control.Visible;

			if (lbl.Controls.ContainsKey("tkn" + control.Name + "|Uit"))
				lbl.Controls["tkn" + control.Name + "|Uit"].Visible = control.Visible;

			if (control.GetType().Name == "Button")
				lbl.Refresh();

			if (control.GetType().Name == "ComboTreeBox")
			{
				var combotreebox = (control as ComboTreeBox);

				// A ComboTreeBox with no nodes is forced hidden; that raises VisibleChanged again,
				// which hides its label too and then stops because nothing changes further.
				if (combotreebox.Nodes.Count == 0) combotreebox.Visible = false;

				combotreebox.Refresh();
			}
		}
		/// <summary>
		/// Mirrors the enabled state onto the label and captions and repaints so the disabled
		/// background appears.
		/// </summary>
		private static void control_EnabledChanged(object sender, EventArgs e)
		{
			Control control = (sender) as Control;

			Control lbl = (control.Parent.Controls["tkn" + control.Name]);
			lbl.Enabled = control.Enabled;

			if (lbl.Controls.ContainsKey("tkn" + control.Name + "|Aan"))
				lbl.Controls["tkn" + control.Name + "|Aan"].Enabled = control.Enabled;

			if (lbl.Controls.ContainsKey("tkn" + control.Name + "|Uit"))
				lbl.Controls["tkn" + control.Name + "|Uit"].Enabled = control.Enabled;

			lbl.Refresh();
		}
		/// <summary>
		/// Walks all controls depth first, setting the font, styling grids and replacing texts from
		/// the lookup for the form name; children are handled before the text of their parent is
		/// set.
		/// </summary>
		private static void ZetControlTeksten(string naamFormulier, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				Font fontcontrol = control.Font;

				FontFamily fontFamily = null;
				Font fontbold = null;
				Font font = null;

				try
				{
					fontFamily = new FontFamily("Calibri");
					fontbold = new Font(fontFamily, fontcontrol.Size, FontStyle.Bold);
					font = new Font(fontFamily, fontcontrol.Size, fontcontrol.Style);
				}
				catch (Exception)
				{
					font = new Font("Verdana", fontcontrol.Size, fontcontrol.Style);
				}

				DataGridView grid = (control as DataGridView);

				if (grid != null)
				{
					grid.EnableHeadersVisualStyles = false;

					grid.ColumnHeadersDefaultCellStyle.BackColor = PCSchermLayout.kleur_tabelkop_achtergrond;
					grid.ColumnHeadersDefaultCellStyle.ForeColor = PCSchermLayout.kleur_tabelkop_voorgrond;
					grid.ColumnHeadersDefaultCellStyle.Font = fontbold;

					grid.RowsDefaultCellStyle.BackColor = PCSchermLayout.kleur_tabelrijomenom;
					grid.AlternatingRowsDefaultCellStyle.BackColor = PCSchermLayout.kleur_tabelrijomenom;

					grid.RowsDefaultCellStyle.SelectionBackColor = Color.Gainsboro;
					grid.RowsDefaultCellStyle.SelectionForeColor = Color.Black;
					grid.RowsDefaultCellStyle.Font = font;
				}

				// LinkLabel keeps its own font.
				if (control.GetType().Name != "LinkLabel")
					control.Font = font;

				if (control.HasChildren)
					ZetControlTeksten(naamFormulier, control.Controls);

				string textekskoppeling = ValbeVel.Taalmodule.GetInstance().ControlTekst(naamFormulier, control.Name, "");                    

				if (string.IsNullOrEmpty(textekskoppeling))
					continue;

				// Splits on the two characters backslash and n and joins the parts with real line
				// breaks, dropping empty parts: "Regel1\nRegel2" in the lookup gives two lines.
				var tekstkoppelingen = textekskoppeling.Split(new string[] { "\\n" }, StringSplitOptions.RemoveEmptyEntries);

				string tekst = string.Empty;

				foreach (var tekstkoppeling in tekstkoppelingen)
					tekst += (string.IsNullOrEmpty(tekst) ? "" : System.Environment.NewLine) + tekstkoppeling;

				control.Text = tekst;
			}
		}

		/// <summary>
		/// A control whose text is exactly "*" marks a required field: it is hidden and "*" is
		/// appended to the label named by replacing "txt" with "lbl" and removing "Verplicht".
		/// Example: "txtNaamVerplicht" marks "lblNaam". Only the same collection is searched for
		/// that label.
		/// </summary>
		private static void ZetControlTextVerplichtingen(string naamFormulier, Control.ControlCollection controls)
		{
			foreach (Control control in controls)
			{
				if (control.Text == "*")
				{
					control.Visible = false;

					string lblname = control.Name.Replace("txt", "lbl").Replace("Verplicht", "");

					if (controls.ContainsKey(lblname))
						controls[lblname].Text += "*";

					// Names with Klantrelatie also mark the matching Consolidatie label.
					if (lblname.Contains("Klantrelatie"))
					{
						lblname = lblname.Replace("Klantrelatie", "Consolidatie");

						if (controls.ContainsKey(lblname))
							controls[lblname].Text += "*";
					}
				}

				if (control.HasChildren)
					ZetControlTextVerplichtingen(naamFormulier, control.Controls);
			}
		}

		/// <summary>
		/// Sets the message of each validation rule from the Foutmelding lookup, with "@@" replaced
		/// by the text of the paired label. When called from ZetTeksten the label already carries
		/// its asterisk: "@@ is verplicht" with "Naam*" gives "Naam* is verplicht".
		/// </summary>
		public static void zetTekstenValidatieFoutmeldingen(string naamFormulier, ValidationProvider validationProvider, Dictionary<Label, Control> koppelingenLabelsAanControls)
		{
			if (validationProvider == null)
				return;

			ValidationRule validationRule;
			string validatieFoutmelding;

			foreach (Label lbl in koppelingenLabelsAanControls.Keys)
			{
				Control control = koppelingenLabelsAanControls[lbl];

				if (control != null)
				{
					validationRule = validationProvider.GetValidationRule(control);

					if (validationRule != null)
					{
						validatieFoutmelding = ValbeVel.Taalmodule.GetInstance().Foutmelding(naamFormulier, control.Name);

						if (!string.IsNullOrEmpty(validatieFoutmelding))
							validationRule.ErrorMessage = validatieFoutmelding.Replace("@@", lbl.Text);
					}
				}
			}
		}


		/// <summary>
		/// Draws an outline around every TextBox and ComboBox; Location is relative to the parent,
		/// so children are drawn with the Graphics of their own container.
		/// </summary>
		private static void TekenControls(Control.ControlCollection controls, Graphics graphics, Pen pen)
		{
			foreach (Control control in controls)
			{
				if (control.HasChildren)
					TekenControls(control.Controls, control.CreateGraphics(), pen);

				if (control is TextBox || control is ComboBox)
					graphics.DrawRectangle(pen, new Rectangle(control.Location, control.Size));
			}
		}
		/// <summary>
		/// Order matters: texts first, then the asterisks on required labels, then the validation
		/// messages that copy those label texts. The title takes the lookup result as it comes,
		/// without the empty check used for other controls.
		/// </summary>
		public static void ZetTeksten(Form formulier, ValidationProvider validationProvider, Dictionary<Label, Control> koppelingenLabelsAanControls)
		{
			formulier.Icon = ZenriMex.GlobalResources.basisicon14;

			string naamFormulier = formulier.GetType().Name;

			formulier.Text = ValbeVel.Taalmodule.GetInstance().ControlTekst(naamFormulier, naamFormulier, "");

			ZetControlTeksten(naamFormulier, formulier.Controls);
			ZetControlTextVerplichtingen(naamFormulier, formulier.Controls);

			if (validationProvider != null)
				zetTekstenValidatieFoutmeldingen(formulier.GetType().Name, validationProvider, koppelingenLabelsAanControls);
		}
		public static void ZetTeksten(UserControl userControl)
		{
			string naamFormulier = userControl.GetType().Name;

			ZetControlTeksten(naamFormulier, userControl.Controls);
		}
		/// <summary>
		/// Shows all validation messages in one message box and returns false when there is any
		/// message text; true otherwise.
		/// </summary>
		public static bool ValideerControls(ValidationProvider validationProvider)
		{
			bool retval = true;

			var foutmeldingen = validationProvider.ValidationMessages(!validationProvider.Validate());

			if (!string.IsNullOrEmpty(foutmeldingen))
			{
				MessageBox.Show(foutmeldingen);
				retval = false;
			}

			return retval;
		}
		/// <summary>
		/// Example: a 200 by 100 image in a 150 by 150 box with the ratio kept scales by 1.5 to 300
		/// by 150, then by 0.5 to fit the width, giving 150 by 75. Without keeping it gives 150 by
		/// 150; an own scale of 0.5 gives 100 by 50. Results are truncated to whole pixels.
		/// </summary>
		public static Size BerekenNieuweAfmetingenPlaatje(int breedtePlaatje, int hoogtePlaatje, int breedtePictureBox, int hoogtePictureBox, bool verhoudingBewaren, double eigenSchaling)
		{
			double hoogteAfbeelding = hoogtePlaatje;
			double breedteAfbeelding = breedtePlaatje;

			if (eigenSchaling == GEEN_SCHALINGWAARDE)
			{

				if (verhoudingBewaren)
				{
					double ratio = (double)hoogtePictureBox / (double)hoogtePlaatje;
					hoogteAfbeelding = hoogteAfbeelding * ratio;
					breedteAfbeelding = breedteAfbeelding * ratio;

					//breedte van plaatje mag niet groter worden dan de picture box
					if (breedteAfbeelding > breedtePictureBox)
					{
						ratio = breedtePictureBox / breedteAfbeelding;
						hoogteAfbeelding = hoogteAfbeelding * ratio;
						breedteAfbeelding = breedteAfbeelding * ratio;
					}
				}
				else
				{
					hoogteAfbeelding = hoogtePictureBox;
					breedteAfbeelding = breedtePictureBox;
				}
			}
			else
			{
				hoogteAfbeelding = hoogteAfbeelding * eigenSchaling;
				breedteAfbeelding = breedteAfbeelding * eigenSchaling;
			}

			return new Size((int)breedteAfbeelding, (int)hoogteAfbeelding);
		}

		/// <summary>
		/// Resizes the current image with the Bitmap(Image, width, height) constructor and centres
		/// it; any exception, such as an empty picture box, is shown in a message box instead of
		/// being thrown.
		/// </summary>
		public static void PasAfmetingenAfbeeldingAan(PictureBox pb, bool verhoudingBewaren, double eigenSchaling)
		{
			try
			{
				//Lees image in picturebox

				Image bestaand = pb.Image;

				//Bepaal nieuwe grootte

				Size nieuweGrootte = BerekenNieuweAfmetingenPlaatje(bestaand.Width, bestaand.Height, pb.Width, pb.Height, verhoudingBewaren, eigenSchaling);

				//Bepaal nieuwe afbeelding

				Bitmap nieuweafbeelding = new Bitmap(bestaand, nieuweGrootte.Width, nieuweGrootte.Height);

				//Apply the change

				Graphics gp = Graphics.FromImage(nieuweafbeelding);
				gp.InterpolationMode = InterpolationMode.Low;

				// The box is cleared first so the new bitmap is assigned as a fresh image.
				pb.Image = null;

				pb.SizeMode = PictureBoxSizeMode.CenterImage;
				pb.Image = nieuweafbeelding;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		/// <summary>
		/// Only three resource names are accepted; any other leaves the picture box unchanged. When
		/// the ConfigMgr version flag is set, the "cyneto_" variant of the resource is loaded, then
		/// the image is resized.
		/// </summary>
		public static void ToonPlaatjeInPicturebox(Assembly assembly, PictureBox pictureBox, string plaatjeVoorKnop, bool verhoudingBewaren = false, double eigenSchaling = GEEN_SCHALINGWAARDE)
		{
			List<string> plaatjes = new List<string>() { "Symbol_Refresh", "check", "error" };
			if (!plaatjes.Contains(plaatjeVoorKnop))
				return; //pas je resources aan als je hieraan iets wilt toevoegen

			ResourceManager manager = GlobalResources.ResourceManager;

			try
			{
				string resurceStringObject = plaatjeVoorKnop;
				// The Cyneto build uses the resource with the "cyneto_" prefix.
				if (ConfigMgr.CynetoVersie)
					resurceStringObject = "cyneto_" + resurceStringObject;

				pictureBox.Image = (Bitmap)manager.GetObject(resurceStringObject);
			}
			finally
			{
				manager.ReleaseAllResources();
			}

			PasAfmetingenAfbeeldingAan(pictureBox, verhoudingBewaren, eigenSchaling);
		}
		/// <summary>
		/// Each key becomes the image key in the list, and each value names an Icon resource; empty
		/// input lists or a missing ImageList return at once.
		/// </summary>
		public static void VoegIconsToeAanImageList(Assembly assembly, Dictionary<string, string> lijstMetIcons, ImageList imageList)
		{
			if (lijstMetIcons == null)
				return;

			if (imageList == null)
				return;

			ResourceManager manager = null;

			try
			{
				manager = GlobalResources.ResourceManager;

				foreach (var currIcon in lijstMetIcons)
				{
					Icon icon = (Icon)manager.GetObject(currIcon.Value.ToString());
					imageList.Images.Add(currIcon.Key, icon);
				}
			}
			finally
			{
				manager.ReleaseAllResources();
			}
		}
		/// <summary>
		/// The enum member name is used as the resource name.
		/// </summary>
		public static Image OpvragenPlaatje(Plaatjes image)
		{
			Image retval = null;

			ResourceManager manager = null;

			try
			{
				manager = GlobalResources.ResourceManager;
				retval = (Image)manager.GetObject(image.ToString());
			}
			finally
			{
				manager.ReleaseAllResources();
			}

			return retval;
		}

		/// <summary>
		/// Copies the resource image and replaces every pixel within 2 of the reference colour in
		/// each of R, G and B with the given colour, keeping the alpha of the pixel; a pixel 3 away
		/// in any channel is left alone. The copy keeps the resource itself unchanged.
		/// </summary>
		public static Bitmap OpvragenPlaatje(Plaatjes image, Color vervangendoor)
		{
			Bitmap retval = null;

			ResourceManager manager = null;

			try
			{
				manager = GlobalResources.ResourceManager;
				Image plaatje = (Image)manager.GetObject(image.ToString());

				retval = new Bitmap(plaatje);

				Color vervangen = ColorTranslator.FromHtml("#26A8E1");

				for (int x = 0; x < retval.Width; x++)
				{
					for (int y = 0; y < retval.Height; y++)
					{
						Color pixel = retval.GetPixel(x, y);

						if (pixel.R >= vervangen.R - 2 && pixel.R <= vervangen.R + 2 && pixel.G >= vervangen.G - 2 && pixel.G <= vervangen.G + 2 && pixel.B >= vervangen.B - 2 && pixel.B <= vervangen.B + 2)
						{
							retval.SetPixel(x, y, Color.FromArgb(pixel.A, vervangendoor.R, vervangendoor.G, vervangendoor.B));
						}
					}
				}
			}
			finally
			{
				manager.ReleaseAllResources();
			}

			return retval;
		}

		public static string CornerRadiusPanel = "8";

		/// <summary>
		/// Radius of all rounded rectangles painted here; being a mutable static, a change affects
		/// every later paint.
		/// </summary>
		public static int CornerRadiusTextBox = 16;
		/// <summary>
		/// Paints a picture box as a rounded button, using the Label stored in its Tag by
		/// SchermInitialisatie for text and padding; a "Wit" tag on that label gives a white body
		/// with coloured text. The label is hidden on every paint.
		/// </summary>
		public static void Knop_Paint(object sender, PaintEventArgs e)
		{
			PictureBox basis = (sender) as PictureBox;
			Label lbl = basis.Tag as Label;

			var colorTextControl = Color.White;
			Brush brushControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
			var penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));

			if (lbl.Tag != null && lbl.Tag.ToString().Contains("Wit"))
			{
				colorTextControl = ColorTranslator.FromHtml("#26A8E1");
				brushControl = Brushes.White;
				penBorderControl = new SolidBrush(ColorTranslator.FromHtml("#26A8E1"));
			}

			Graphics graphics = e.Graphics;

			if (e.ClipRectangle.Width >= basis.Width && e.ClipRectangle.Height >= basis.Height)
			{
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				graphics.FillRoundedRectangle(brushControl, e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
				graphics.DrawRoundedRectangle(new Pen(penBorderControl), e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 2, e.ClipRectangle.Height - 2, CornerRadiusTextBox);
			}
			else
			{
				Bitmap bmp = new Bitmap(basis.Width, basis.Height);
				basis.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
				graphics.DrawImage(bmp, new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), new Rectangle(new Point(e.ClipRectangle.X, e.ClipRectangle.Y), new Size(e.ClipRectangle.Width, e.ClipRectangle.Height)), GraphicsUnit.Pixel);
			}

			lbl.Visible = false;

			var size = e.Graphics.MeasureString(lbl.Text, BepaalFontTekst());

			// Example: a 120 by 30 box with text 60 by 15 and left padding 4 gives x 34 and y 7.5,
			// rounded to 8.
			int stringXvalue = (int)Math.Round((basis.Width - size.Width) / 2 + lbl.Padding.Left);
			int stringYvalue = (int)Math.Round((basis.Height - size.Height) / 2 + lbl.Padding.Top);

			TextRenderer.DrawText(e.Graphics, lbl.Text, BepaalFontTekst(), new Point(stringXvalue, stringYvalue), colorTextControl, TextFormatFlags.NoPrefix);
		}
		/// <summary>
		/// Each label becomes the Tag and text source of its picture box. The form and the third
		/// flag are not used here.
		/// </summary>
		public static void SchermInitialisatie(Form scherm, Dictionary<Label, PictureBox> plaatjesAlsKnoppen, bool blnOpenWindowGlobalSearch = true)
		{
			// Each call adds another Paint handler, so initialising the same picture box twice
			// paints it twice.
			foreach (var currImageAndLabel in plaatjesAlsKnoppen)
			{
				currImageAndLabel.Key.Visible = false;

				currImageAndLabel.Value.Tag = currImageAndLabel.Key;
				currImageAndLabel.Value.Paint += new PaintEventHandler(Knop_Paint);
			}
		}
		/// <summary>
		/// A new 9-point bold font is made on every call, with the fallback family when the
		/// preferred one cannot be created.
		/// </summary>
		private static Font BepaalFontTekst()
		{
			FontFamily fontFamily = null;
			Font font = null;

			try
			{
				fontFamily = new FontFamily("Calibri");
				font = new Font(fontFamily, 9, FontStyle.Bold);
			}
			catch (Exception)
			{
				font = new Font("Verdana", 9, FontStyle.Bold);
			}
			return font;
		}

		/// <summary>
		/// Reads and writes the text of the first child of the control. A lookup text overrides it;
		/// "SBR" or an empty text is left unchanged; otherwise the first letter is kept and the
		/// rest lowercased, so "ALGEMEEN" becomes "Algemeen".
		/// </summary>
		public static void BepaalTabTekst(string naamformulier, Control control)
		{
			string tekst = control.Controls[0].Text;

			string textekskoppeling = ValbeVel.Taalmodule.GetInstance().ControlTekst(naamformulier, control.Name, "");

			if (!string.IsNullOrEmpty(textekskoppeling))
				tekst = textekskoppeling;

			if (string.IsNullOrEmpty(tekst) || tekst == "SBR")
				return;

			control.Controls[0].Text = tekst.Substring(0, 1) + tekst.Substring(1).ToLower();
		}

		/// <summary>
		/// Builds a WPF brush from the RGB channels only, so the alpha of the colour is dropped.
		/// </summary>
		public static System.Windows.Media.Brush ConverteerColorNaarBrush(System.Drawing.Color color)
		{
			return new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(color.R, color.G, color.B));
		}
		#endregion
	}
}
