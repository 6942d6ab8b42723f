// Replacement for Noogen.Validation (not served): the rule that a ValidationProvider checks a
// control's text against: required, data type, regular expression and a custom check.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Noogen.Validation
{
	/// <summary>String does no type check.</summary>
	public enum ValidationDataType { String, Integer, Date }

	public class CustomValidationEventArgs : EventArgs
	{
		public CustomValidationEventArgs(object value)
		{
			Value = value;
			IsValid = true;
		}

		public object Value { get; private set; }
		public bool IsValid { get; set; }
		public string ErrorMessage { get; set; }
	}

	public delegate void CustomValidationEventHandler(object sender, CustomValidationEventArgs e);

	public class ValidationRule
	{
		public bool IsRequired { get; set; }
		public string ErrorMessage { get; set; }
		public string RegExPattern { get; set; }
		public ValidationDataType DataType { get; set; }

		/// <summary>Raised with the rule as sender, after the other checks have passed.</summary>
		public event CustomValidationEventHandler CustomValidationMethod;

		/// <summary>
		/// Null when the value passes, else the message. The type check skips an empty value; the
		/// pattern and the custom check see it too, so an optional pattern must allow "".
		/// </summary>
		internal string Controleer(string waarde)
		{
			bool geldig = !IsRequired || waarde.Trim().Length > 0;
			int getal;
			DateTime datum;

			if (geldig && waarde.Length > 0 && DataType == ValidationDataType.Integer)
				geldig = int.TryParse(waarde, NumberStyles.Integer, CultureInfo.CurrentCulture, out getal);
			if (geldig && waarde.Length > 0 && DataType == ValidationDataType.Date)
				geldig = DateTime.TryParse(waarde, CultureInfo.CurrentCulture, DateTimeStyles.None, out datum);
			if (geldig && !string.IsNullOrEmpty(RegExPattern))
				geldig = Regex.IsMatch(waarde, RegExPattern);

			string melding = ErrorMessage;
			if (geldig && CustomValidationMethod != null)
			{
				var e = new CustomValidationEventArgs(waarde);
				CustomValidationMethod(this, e);
				geldig = e.IsValid;
				if (!string.IsNullOrEmpty(e.ErrorMessage))
					melding = e.ErrorMessage;
			}

			return geldig ? null : melding ?? "";
		}
	}
}
