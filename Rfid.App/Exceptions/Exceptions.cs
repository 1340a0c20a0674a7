using System;

namespace Rfid.App.Exceptions
{
    /// <summary>
    /// A database step failed; the message says which, the inner exception holds the cause.
    /// </summary>
    public class DbException : Exception
    {
        public DbException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A tag value broke a rule of the tag format, such as a code that is too long.
    /// </summary>
    public class RfidException : Exception
    {
        public RfidException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// RFIDConfig.xml could not be created or read.
    /// </summary>
    public class InitializeException : Exception
    {
        public InitializeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
