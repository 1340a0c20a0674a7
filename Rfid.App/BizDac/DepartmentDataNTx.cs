/*
 * Returns every undeleted department as a DataTable of indented names and codes, built with an
 * Oracle hierarchical query on the connection from ConfigManager.DatabaseConfig.
 */
using Rfid.Data.User;
using Rfid.Database;
using Rfid.Database.Oracle;
using System.Data;

namespace Rfid.App.BizDac
{
  public class DepartmentDataNTx
  {
    public DataTable GetAllDepartmentItem()
    {
      OracleDbExecuter executer = new OracleDbExecuter(ConfigManager.DatabaseConfig);
      // Each level below a root adds two spaces, so level 3 names start with four spaces.
      string SQL = "SELECT (lpad(' ',(level-1)*2, ' ') || dept_nm) as dept_nm, dept_code \r\n                           FROM slfanrfiddept \r\n                           WHERE del_ymd is null  \r\n                           START WITH dept_nm IN (SELECT dept_nm FROM slfanrfiddept WHERE up_dept_code IS NULL or up_dept_code = '0' or up_dept_code = '' or (LENGTH(up_dept_code) < 6))\r\n                           CONNECT BY up_dept_code = PRIOR dept_code ";

      return executer.ExecuteQuery(SQL, CommandType.Text);
    }
  }
}
