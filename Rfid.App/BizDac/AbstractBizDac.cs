/*
 * Base for data-access classes: stores the DatabaseConfig passed at construction and exposes it
 * through the IDatabaseConnect property.
 */
using Rfid.Database;

namespace Rfid.App.BizDac
{
    public abstract class AbstractBizDac : IDatabaseConnect
    {
        protected DatabaseConfig connectionConfig;

        public AbstractBizDac(DatabaseConfig config)
        {
            connectionConfig = config;
        }

        #region IDatabaseConnect 멤버

        public DatabaseConfig ConnectionConfig
        {
            get
            {
                return connectionConfig;
            }
            // Assigning here replaces the config that subclasses read through the protected field.
            set
            {
                connectionConfig = value;
            }
        }

        #endregion
    
    }
}
