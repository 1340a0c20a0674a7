/*
 * Tells whether a user id appears in the slfanrfidauth table, using the database settings held by
 * ConfigManager.
 */
using Rfid.Database;
using Rfid.Database.Oracle;
using System;
using System.Data;

namespace Rfid.App.BizDac
{
  public class Login
  {
    private string userID = "";

    public Login()
    {
    }

    public Login(string userID)
    {
      this.userID = userID;
    }

    public bool checkAuth()
    {
      // The parameterless constructor leaves the id empty, so checkAuth returns false without
      // querying.
      if (this.userID.Equals(""))
        return false;
      bool authorized = false;
      try
      {
        OracleDbExecuter executer = new OracleDbExecuter(ConfigManager.DatabaseConfig);

        // Single quotes are doubled so an id such as a'b stays inside the string literal.
        string SQL = "SELECT COUNT(DISTINCT(usr_sid)) AS usr_cnt FROM slfanrfidauth WHERE usr_sid = '" + userID.Replace("'", "''") + "'";

        foreach (DataRow row in executer.ExecuteQuery(SQL, CommandType.Text).Select())
        {
          // COUNT always yields exactly one row, so the loop assigns authorized once.
          authorized = Convert.ToInt32(row["USR_CNT"]) > 0;
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return authorized;
    }
  }
}
