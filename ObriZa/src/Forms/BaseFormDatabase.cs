using System;
using System.Windows.Forms;

namespace ObriZa.Forms
{
    public partial class BaseFormDatabase : Form
    {
        /// <summary>
        /// Vul de Tag van het object aan met "[DB]".
        /// </summary>
        public void Setting(Control control)
        {
            // Appends the marker once only. A null tag counts as empty, so repeated calls leave a
            // single "[DB]".
            if (control != null && !(control.Tag as string ?? "").Contains("[DB]"))
                control.Tag += "[DB]";
        }

        /// <summary>
        /// Dit event wordt aangeroepen wanneer de gebruiker de de instellingen in het scherm heeft gewijzigd.
        /// </summary>
        public event EventHandler OnSettingsChanged;

        public void SettingChanged()
        {
            // Without subscribers nothing happens.
            if (OnSettingsChanged != null)
            {
                OnSettingsChanged(this, EventArgs.Empty);
            }
        }
    }
}
