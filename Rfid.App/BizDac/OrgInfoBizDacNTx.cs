/*
 * Builds an OrgInfo from two lookups in slfanrfidcommon as soon as the class is constructed, so
 * ConfigManager.Initialize must have set DatabaseConfig first.
 */
using Rfid.Data.User;
using Rfid.Database;
using Rfid.Database.Oracle;
using System;
using System.Data;

namespace Rfid.App.BizDac
{
  public class OrgInfoBizDacNTx
  {
    private OrgInfo orgInfo;

    public OrgInfoBizDacNTx()
    {
      this.orgInfo = this.makeOrgInfoData();
    }

    public OrgInfo OrgInfo
    {
      get
      {
        return this.orgInfo;
      }
      // Copies the three values into the existing instance instead of replacing it, so references
      // obtained from the getter see the change.
      set
      {
        this.orgInfo.OrgCode = value.OrgCode;
        this.orgInfo.OrgName = value.OrgName;
        this.orgInfo.BizCode = value.BizCode;
      }
    }

    public OrgInfo makeOrgInfoData()
    {
      string name = "";
      string code = "";
      string bizcode = "";
      try
      {
        OracleDbExecuter executer = new OracleDbExecuter(ConfigManager.DatabaseConfig);
        // Oracle rejects the scalar subquery if more than one undeleted top-level department
        // exists; with one, its first four code characters pick the SLF005 rows, and the last row
        // read supplies the name.
        string sqlOrgCode = @"select code, code_ctn from slfanrfidcommon 
                                    where code_id = 'SLF005' and substr(code,1,4)= 
                                    substr((select dept_code from slfanrfiddept where 1=1 and del_ymd is null and (up_dept_code IS NULL or up_dept_code = '0' or up_dept_code = '' or (LENGTH(up_dept_code) < 6))), 1, 4)";
        // Example: code "ABC1234567" gives org_code "123" and biz_code "45"; no rows leave both
        // values empty.
        string sqlBizCode = "select substr(code,4,3) as org_code, substr(code,7,2) as biz_code from slfanrfidcommon where code_id = 'SLF001'";
        foreach (DataRow row in executer.ExecuteQuery(sqlOrgCode, CommandType.Text).Select())
        {
          name = row["CODE_CTN"].ToString();
        }
        foreach (DataRow row in executer.ExecuteQuery(sqlBizCode, CommandType.Text).Select())
        {
          code = row["ORG_CODE"].ToString();
          bizcode = row["BIZ_CODE"].ToString();
        }
      }
      catch (OracleException ex)
      {
        throw ex;
      }
      catch (Exception ex)
      {
        throw ex;
      }
      return new OrgInfo(code, name, bizcode);
    }
  }
}
