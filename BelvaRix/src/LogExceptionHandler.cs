/*
 * Enterprise Library exception handler that only writes the exception to the log and returns it
 * unchanged. A policy can use it to record a failure without replacing or wrapping the exception.
 */
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using System;
using System.Collections.Specialized;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration;

namespace BelvaRix
{
    /// <summary>
    /// Exception logging
    /// 
    /// <u>Records previous revision history</u>
    /// <p>
    /// revision 20080923: Aanmaak van de class
    /// </p>
    /// </summary>
    [ConfigurationElementType(typeof(CustomHandlerData))]
    public class LogExceptionHandler : IExceptionHandler
    {
        public Exception HandleException(Exception exception, Guid correlationID)
        {
            Logger.Write(exception);
            return exception;
        }

        /// <summary>
        /// Configured custom handlers are built through this constructor, and its attributes are
        /// ignored.
        /// </summary>
        public LogExceptionHandler(NameValueCollection ignore)
        {
        }
    }
}
