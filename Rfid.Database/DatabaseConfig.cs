/*
 * Holds the settings a database executer is built from: server, port, connection method, SID, user
 * ID and password. All of them are set together through the constructor, and each can be read or
 * replaced later through its property.
 */
namespace Rfid.Database
{
    public class DatabaseConfig
    {
        /// <summary>
        /// This field holds the server argument of the constructor.
        /// </summary>
        private string database;
        private string dbPort;
        private string sid;
        private string userId;
        private string userPassword;
        private string connMethod;

        public string Database { 
            get { return database; }
            set { database = value; }
        }

        public string DbPort {
            get { return dbPort;}
            set{ dbPort = value;}
        }

        public string Sid 
        { 
            get { return sid; } 
            set { sid = value;}
        }

        public string UserId { 
            get { return userId;}
            set { userId = value;}
        }

        public string UserPassword { 
            get { return userPassword;}
            set { userPassword = value;} 
        }

        public string ConnMethod {
            get { return connMethod; }
            set { connMethod = value; }
        }

        /// <summary>
        /// The arguments are stored as given, with no checks, so null or empty values pass through.
        /// Their order (port before method before SID) differs from the field order, and since all
        /// are strings, swapped arguments still compile.
        /// </summary>
        public DatabaseConfig(string server, string port, string connMethod, string sid, string userid, string password)
        {
            this.database = server;
            this.dbPort = port;
            this.connMethod = connMethod;
            this.sid = sid;
            this.userId = userid;
            this.userPassword = password;
        }

    }
}
