/*
 * Enterprise Library exception handler for the GUI: it logs the exception, shows its message in an
 * error dialog, and closes the application once the dialog returns OK. It is set up through
 * CustomHandlerData configuration.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System;
using System.Collections.Specialized;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;
using System.Windows.Forms;

namespace BelvaRix
{
    /// <summary>
    /// Eigen exception handling in geval van GUI
    /// 
    /// <u>Records previous revision history</u>
    /// <p>
    /// revision 20080923: Aanmaak van de class
    /// </p>
    /// </summary>
    [ConfigurationElementType(typeof(CustomHandlerData))]
    public class GUIExceptionHandler : IExceptionHandler
    {
        private static DialogResult ToonDialoogFoutmelding(Exception exception)
        {
            string toonFoutmelding = exception.Message + Environment.NewLine + Environment.NewLine;
            return MessageBox.Show(toonFoutmelding, "Application Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public Exception HandleException(Exception exception, Guid handlingInstanceId)
        {
            // Logging
            Logger.Write(exception);

            // Dialoog
            DialogResult dr = ToonDialoogFoutmelding(exception);
            // The dialog offers only an OK button, so acknowledging it calls Application.Exit.
            if (dr == DialogResult.OK)
                Application.Exit();

            // The same exception is returned unchanged to the policy.
            return exception;
        }

        /// <summary>
        /// Configured custom handlers are built through this constructor, and its attributes are
        /// ignored.
        /// </summary>
        public GUIExceptionHandler(NameValueCollection ignore)
        {
        }
    }
}
