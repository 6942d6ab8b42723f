using System;
using System.Windows.Forms;

namespace MelveVik
{
	/// <summary>
	/// Clicks a control from outside it, as a user would: the control's own OnClick runs, so a
	/// CheckBox toggles and raises Click. The form itself is never shown.
	/// </summary>
	public class ClickForm : Form
	{
		private readonly Control control;

		public ClickForm(Control control)
		{
			this.control = control;
		}

		public void PerformClick()
		{
			InvokeOnClick(control, EventArgs.Empty);
		}
	}
}
