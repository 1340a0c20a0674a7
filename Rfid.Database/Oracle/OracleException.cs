using System;

namespace Rfid.Database.Oracle
{
    /// <summary>
    /// Every error of the Oracle client, as OracleDbExecuter hands it to its callers.
    /// </summary>
    public class OracleException : AbstractDbException
    {
        public OracleException(string errorMsg, Exception innerException)
            : base(errorMsg, innerException)
        {
        }
    }
}
