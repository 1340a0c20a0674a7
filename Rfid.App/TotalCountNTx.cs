/*
 * Caches the row count of slfanrfidmaster in a static field. Initialize runs a count query through
 * ConfigManager.DatabaseConfig and stores the result, while TotalCount reads or overwrites the
 * cache without touching the database. The value stays as last set until Initialize or the setter
 * runs again.
 */
using System;
using System.EnterpriseServices;

using Rfid.Database;
using Rfid.Database.Oracle;
using Rfid.App.BizDac;
using System.Data;

namespace Rfid.App
{
    internal class TotalCountNTx
    {
        internal static void Initialize()
        {
            totalCount = getTotalCount();
        }

        #region public member

        /// <summary>
        /// 채총총수
        /// </summary>
        public static int TotalCount
        {
            get
            {
                return totalCount;
            }
            set
            {
                totalCount = value;
            }
        }

        #endregion

        #region private member

        private static int totalCount = 0;

        #endregion

        #region private method

        /// <summary>
        /// count(*) returns one row; the loop keeps its CNT, leaves 0 if no row comes back, and
        /// database errors propagate unwrapped.
        /// </summary>
        private static int getTotalCount()
        {
            OracleDbExecuter exec = new OracleDbExecuter(ConfigManager.DatabaseConfig);

            string queryStr = "select count(*) cnt from slfanrfidmaster";
            DataRow[] dr = exec.ExecuteQuery(queryStr, CommandType.Text).Select();
            int cnt = 0;
            for (int i = 0; i < dr.Length; i++)
            {
                cnt = Convert.ToInt32(dr[i]["CNT"]);
            }
            return cnt;
        }

        #endregion
    }
}
