using System.Linq;
using System.Text;
using Rfid;
using System.Windows.Forms;
using Rfid.Database.Oracle;
using System.Data;
using Rfid.Database;

// 입고 이력 데이터(보여주기용)

namespace Rfid.App.BizDac
{
    public class AcquisitionDataNTx
    {

        #region GetAllAcquisitionItem
        /// <summary> 입고 품목 구분 코드 목록을 불러온다. 맨 앞에 '전체' 항목을 추가한다.
        /// <example>
        /// <code>
        /// DataTable dtTemp = GetAllAcquisitionItem();  
        /// </code>
        /// </example>
        /// </summary>
        /// <returns>코드 목록</returns>
        public DataTable GetAllAcquisitionItem()
        {
            // Connects with the shared ConfigManager setting; this class does not derive from
            // AbstractBizDac.
            OracleDbExecuter dbExec = new OracleDbExecuter(ConfigManager.DatabaseConfig);

            StringBuilder sbQuery = new StringBuilder();

            sbQuery.Append(" select CODE, CODE_CTN ");
            sbQuery.Append(" FROM slfanrfidcommon ");
            sbQuery.Append(" where CODE_ID = 'SLF017' order by CODE ASC  ");  

            DataTable dtTemp = dbExec.ExecuteQuery(sbQuery.ToString(), CommandType.Text);

            // Added after the query and inserted at index 0, so the 'all' row always comes first,
            // even when no codes are stored.
            DataRow dr = dtTemp.NewRow();
            dr["CODE"] = "00";
            dr["CODE_CTN"] = "전체";
            dtTemp.Rows.InsertAt(dr, 0);

            return dtTemp;
        }


        #endregion
    }
}
