/*
 * Exception that carries the identifier of the export that failed, along with the usual message
 * and an optional inner exception.
 */
namespace TorroNia
{
    using System;

    public class ExportException : Exception
    {
        public ExportException(string exportID, string message, Exception inner) : base(message, inner)
        {
            this.ExportID = exportID;
        }

        public ExportException(string exportID, string message) : base(message)
        {
            this.ExportID = exportID;
        }

        /// <summary>
        /// Set only by the constructors.
        /// </summary>
        public string ExportID { get; private set; }
    }
}
