/*
 * Exception that wraps a caught exception as its inner cause and uses one error key as both
 * message and ErrorKey.
 */
using System;

namespace ObriZa
{
    public class DBException : Exception
    {
        public string ErrorKey
        {
            get { return _errorKey; }
            private set { _errorKey = value; }
        }
        private string _errorKey;

        public DBException(Exception ex, string errorKey) : base(errorKey, ex)
        {
            ErrorKey = errorKey;
        }
    }
}
