/*
 * A dialog where the user chooses an office group, a legal form and an SBI code. The caller fills
 * the three lists through the write-only array properties before showing the dialog, and reads the
 * choices back through the typed getters afterwards. OK returns DialogResult.OK only when all
 * three boxes have a selection. So a caller that gets OK can count on Kantoor, LegalForm and
 * SBICode being non-null.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValbeVel;
using TorroNia.FinConnect.SharedTypes;

namespace TorroNia
{
	/// <summary>
	/// Screen for a customer that FinConnect does not know yet: the user picks the office (group),
	/// the legal form and the SBI code from the lists that the service gives.
	/// </summary>
	public class FrmFinanKeuzes : Form
	{
		/// <summary>
		/// DropDownList blocks free typing, so SelectedItem is either one of the added items or
		/// null; DisplayMember picks the member of each item that is shown.
		/// </summary>
		private readonly ComboBox cmbKantoor = new ComboBox { Name = "cmbKantoor", DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, DisplayMember = "name" };
		private readonly ComboBox cmbRechtsvorm = new ComboBox { Name = "cmbRechtsvorm", DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, DisplayMember = "name" };
		private readonly ComboBox cmbSBICode = new ComboBox { Name = "cmbSBICode", DropDownStyle = ComboBoxStyle.DropDownList, Width = 300, DisplayMember = "shortDescription" };

		public FrmFinanKeuzes()
		{
			Name = "FrmFinanKeuzes";
			Width = 460;
			Height = 200;
			StartPosition = FormStartPosition.CenterParent;
			var pnlVelden = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
			// Each tuple gives the label's control name, the fallback label text and the combo
			// box. Label and combo are added one after the other, so in the two-column panel each
			// pair fills one row.
			foreach (var veld in new[] { Tuple.Create("lblKantoor", "Kantoor", cmbKantoor), Tuple.Create("lblRechtsvorm", "Rechtsvorm", cmbRechtsvorm), Tuple.Create("lblSBICode", "SBI-code", cmbSBICode) })
			{
				pnlVelden.Controls.Add(new Label { Name = veld.Item1, Text = Taalmodule.GetInstance().ControlTekst(Name, veld.Item1, veld.Item2), AutoSize = true });
				pnlVelden.Controls.Add(veld.Item3);
			}
			var btnOk = new Button { Name = "btnOk", Text = "OK", Dock = DockStyle.Bottom };
			btnOk.Click += (sender, e) =>
			{
				// Leaves the dialog open, with no message, while any of the three choices is still
				// empty.
				if (Kantoor == null || LegalForm == null || SBICode == null) return;
				DialogResult = DialogResult.OK;
			};
			Controls.Add(pnlVelden);
			Controls.Add(btnOk);
			Text = Taalmodule.GetInstance().ControlTekst(Name, "Titel", "Fyndoo Advise");
		}

		/// <summary>
		/// AddRange appends, so assigning twice lists the items twice; null adds nothing.
		/// </summary>
		public Group[] Groups { set { cmbKantoor.Items.AddRange((value ?? new Group[0]).Cast<object>().ToArray()); } }

		public LegalForm[] LegalForms { set { cmbRechtsvorm.Items.AddRange((value ?? new LegalForm[0]).Cast<object>().ToArray()); } }

		public SBICode[] SBICodes { set { cmbSBICode.Items.AddRange((value ?? new SBICode[0]).Cast<object>().ToArray()); } }

		/// <summary>
		/// The "as" cast yields null when nothing is selected.
		/// </summary>
		public Group Kantoor { get { return cmbKantoor.SelectedItem as Group; } }

		public LegalForm LegalForm { get { return cmbRechtsvorm.SelectedItem as LegalForm; } }

		public SBICode SBICode { get { return cmbSBICode.SelectedItem as SBICode; } }
	}
}
