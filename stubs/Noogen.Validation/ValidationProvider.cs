// Replacement for Noogen.Validation (not served): a component that keeps one ValidationRule per
// control, checks them all on Validate(), shows an error icon beside each failing control and
// returns the failures' messages, one per line.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Noogen.Validation
{
	public class ValidationProvider : Component
	{
		private readonly Dictionary<Control, ValidationRule> regels = new Dictionary<Control, ValidationRule>();
		private readonly Dictionary<Control, string> fouten = new Dictionary<Control, string>();
		private readonly ErrorProvider errorProvider = new ErrorProvider();

		public ValidationProvider(IContainer container)
		{
			if (container != null)
				container.Add(this);
		}

		public Icon Icon
		{
			get { return errorProvider.Icon; }
			set { if (value != null) errorProvider.Icon = value; }
		}

		public ErrorBlinkStyle BlinkStyle
		{
			get { return errorProvider.BlinkStyle; }
			set { errorProvider.BlinkStyle = value; }
		}

		/// <summary>A null rule removes the control's rule and its error icon.</summary>
		public void SetValidationRule(Control control, ValidationRule rule)
		{
			if (rule == null)
			{
				if (regels.Remove(control))
				{
					control.Validating -= Control_Validating;
					fouten.Remove(control);
					errorProvider.SetError(control, "");
				}
				return;
			}

			if (!regels.ContainsKey(control))
				control.Validating += Control_Validating;
			regels[control] = rule;
		}

		public ValidationRule GetValidationRule(Control control)
		{
			ValidationRule rule;
			regels.TryGetValue(control, out rule);
			return rule;
		}

		/// <summary>Checks every control that has a rule; true when all pass.</summary>
		public bool Validate()
		{
			fouten.Clear();
			foreach (Control control in regels.Keys)
			{
				string melding = Controleer(control);
				if (melding != null)
					fouten[control] = melding;
			}
			return fouten.Count == 0;
		}

		/// <summary>
		/// The messages of the failures of the last Validate(), one per line; with showErrorIcon the
		/// error icons are set beside the controls (and cleared beside the others).
		/// </summary>
		public string ValidationMessages(bool showErrorIcon)
		{
			if (showErrorIcon)
				foreach (Control control in regels.Keys)
					errorProvider.SetError(control, fouten.ContainsKey(control) ? fouten[control] : "");

			return string.Join(Environment.NewLine, fouten.Values.ToArray());
		}

		/// <summary>"%ControlName%" in a message, or an empty message, stands for the control's name.</summary>
		private string Controleer(Control control)
		{
			string melding = regels[control].Controleer(control.Text ?? "");
			if (melding == null)
				return null;
			return (melding.Length == 0 ? "%ControlName%" : melding).Replace("%ControlName%", control.Name);
		}

		/// <summary>Leaving a field (where CausesValidation is on) shows or clears its icon at once.</summary>
		private void Control_Validating(object sender, CancelEventArgs e)
		{
			Control control = (Control)sender;
			errorProvider.SetError(control, Controleer(control) ?? "");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				errorProvider.Dispose();
			base.Dispose(disposing);
		}
	}
}
