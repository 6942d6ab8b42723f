// Replacement of Enterprise Library Logging and Exception Handling (not served): the members the parts call only.
// Logger.Write appends a line to <exe name>.log beside the exe; ExceptionPolicy.HandleException logs the exception
// under its policy and returns true (rethrow), as the absent configuration's policies did.
using System;
using System.IO;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public static class Logger
    {
        private static readonly object slot = new object();

        private static string LogBestand
        {
            get
            {
                Assembly exe = Assembly.GetEntryAssembly();
                string naam = exe == null ? "Lanlerix" : Path.GetFileNameWithoutExtension(exe.Location);
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, naam + ".log");
            }
        }

        public static void Write(object message)
        {
            string regel = string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}", DateTime.Now, message, Environment.NewLine);
            lock (slot)
            {
                try { File.AppendAllText(LogBestand, regel); }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public interface IExceptionHandler
    {
        Exception HandleException(Exception exception, Guid handlingInstanceId);
    }

    public static class ExceptionPolicy
    {
        public static bool HandleException(Exception exceptionToHandle, string policyName)
        {
            Logging.Logger.Write(policyName + ": " + exceptionToHandle);
            return true;
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.Configuration
{
    public class CustomHandlerData
    {
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationElementTypeAttribute : Attribute
    {
        public ConfigurationElementTypeAttribute(Type configurationType) { }
    }
}
