namespace Rfid.Database.Oracle
{
    /// <summary>
    /// Connection setting for an Oracle server. The connect descriptor names the database by SID,
    /// or by SERVICE_NAME when the method says so.
    /// </summary>
    public class OracleDatabaseConfig : DatabaseConfig
    {
        public OracleDatabaseConfig(string server, string port, string connMethod, string sid, string userid, string password)
            : base(server, port, connMethod, sid, userid, password)
        {
        }

        public string ConnectionString
        {
            get
            {
                string connectData = ConnMethod == "SERVICE_NAME" ? "SERVICE_NAME" : "SID";
                return string.Format("Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=({2}={3})));User Id={4};Password={5};",
                    Database, DbPort, connectData, Sid, UserId, UserPassword);
            }
        }
    }
}
