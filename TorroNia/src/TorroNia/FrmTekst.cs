/*
 * A dialog for editing a multi-line text through the Tekst property, which reads and writes the
 * text box directly. OK and Annuleren close the dialog through their DialogResult values, and
 * Escape cancels.
 */
using System;
using System.Windows.Forms;
using MelveVik;
using ValbeVel;

namespace TorroNia
{
	/// <summary>
	/// Screen to enter a longer text for an SBR text element; OK takes the text over.
	/// </summary>
	public class FrmTekst : Form
	{
		private TextBox txtTekst = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true, Dock = DockStyle.Fill, Name = "txtTekst" };

		public FrmTekst()
		{
			Name = "FrmTekst";
			Width = 600;
			Height = 400;
			StartPosition = FormStartPosition.CenterParent;
			// With right-to-left flow, Annuleren, added first, sits at the right edge and OK to
			// its left.
			var pnlKnoppen = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
			var btnAnnuleren = new Button { Name = "btnAnnuleren", Text = "Annuleren", DialogResult = DialogResult.Cancel };
			var btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
			pnlKnoppen.Controls.Add(btnAnnuleren);
			pnlKnoppen.Controls.Add(btnOk);
			Controls.Add(txtTekst);
			Controls.Add(pnlKnoppen);
			// With no accept button, Enter together with AcceptsReturn inserts a line break
			// instead of closing the dialog.
			AcceptButton = null;
			CancelButton = btnAnnuleren;
			Text = Taalmodule.GetInstance().ControlTekst(Name, "Titel", "Tekst");
		}

		public string Tekst
		{
			get { return txtTekst.Text; }
			set { txtTekst.Text = value; }
		}
	}
}
