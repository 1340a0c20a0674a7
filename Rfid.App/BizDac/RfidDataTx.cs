/*
 * Records tag printing and requests tag removal by calling two Oracle stored procedures inside a
 * COM+ transaction that each call joins or starts. Each method builds a named parameter array from
 * its arguments, runs the procedure through an OracleDbExecuter built from the inherited
 * connectionConfig, and returns the executer's bool result. [AutoComplete] votes to commit when a
 * method returns and to abort when it throws. Failures are rethrown as DbException carrying the
 * original message.
 */
using System;
using System.EnterpriseServices;

using Rfid.Database;
using Rfid.Database.Oracle;
using System.Data.SqlClient;

namespace Rfid.App.BizDac
{
	// Attribute를 지정한다
	[
		JustInTimeActivation(true)			  		  ,
		Transaction(TransactionOption.Required)
	]
    // Inheritance를 지정한다
    public class RfidDataTx : AbstractBizDac
    {
        //생성자
        public RfidDataTx(DatabaseConfig config)
            : base(config)
        {
        }

        #region 쿼리
        private struct Query
        {
            internal const string Update_PrintedTagSerialNo = "SP_SLARFIDB_TAG_PRINT";
            internal const string Remove_RFIDTagID = "SP_SLARFIDB_TAG_REMOVE";
        }
        #endregion

        #region 물품태그 발행할서식, ID 업데이트
        /// <summary>
        /// 물품태그 발행할서식, ID 업데이트
        /// </summary>        
        [AutoComplete]
		public bool UpdateRfidSerialNo(string printerId, string tagId, string machineIp, string buySequence,  string tagType, string memberId)
        {
            try
            {
                SqlParameter[] pParam =
                {
                    new SqlParameter("PDAID", printerId),
                    new SqlParameter("TAGID", tagId),
                    new SqlParameter("IPADDR",  machineIp),
                    new SqlParameter("PSNO",  buySequence),
                    new SqlParameter("TFORM", tagType),
                    new SqlParameter("TUSER", memberId)
                };
                // CommandType.StoredProcedure makes the executer call the named procedure from
                // Query rather than run it as SQL text.
                return new OracleDbExecuter(connectionConfig).ExecuteNonQuery(Query.Update_PrintedTagSerialNo, System.Data.CommandType.StoredProcedure, pParam);
            }
            catch (OracleException err)
            {
                System.Console.WriteLine(err.StackTrace);
                throw new Rfid.App.Exceptions.DbException("발행된 태그의 RFID 일련번호를 저장하는 중 오류가 발생하였습니다.\r\nORACLE ERROR : \r\n" + err.Message, err);
            }
            catch (Exception err)
            {
                // Non-Oracle failures get the same message and stack-trace print, so every failure
                // reaches the caller as DbException.
                System.Console.WriteLine(err.StackTrace);
                throw new Rfid.App.Exceptions.DbException("발행된 태그의 RFID 일련번호를 저장하는 중 오류가 발생하였습니다.\r\nORACLE ERROR : \r\n" + err.Message, err);
            }
        }
        #endregion

        #region RFID 삭제요청(프로시져)


        [AutoComplete]
        public bool RemoveRfidTagID(string printerId, string tagId, string machineIp, string twhy, string memberId)
        {
            try
            {
                SqlParameter[] pParam =
                {
                    new SqlParameter("PDAID", printerId),
                    new SqlParameter("TAGID", tagId),
                    new SqlParameter("IPADDR",  machineIp),
                    new SqlParameter("TWHY",  twhy),
                    new SqlParameter("TUSER", memberId)
                };
                // Same wrapping as UpdateRfidSerialNo, but no stack trace is printed.
                return new OracleDbExecuter(connectionConfig).ExecuteNonQuery(Query.Remove_RFIDTagID, System.Data.CommandType.StoredProcedure, pParam);
            }
            catch (OracleException err)
            {
                throw new Rfid.App.Exceptions.DbException("태그정보 삭제요청 프로시져 처리 중 오류가 발생하였습니다.\r\nORACLE ERROR : \r\n" + err.Message, err);
            }
            catch (Exception err)
            {
                throw new Rfid.App.Exceptions.DbException("태그정보 삭제요청 프로시져 처리 중 오류가 발생하였습니다.\r\nORACLE ERROR : \r\n" + err.Message, err);
            }
        }
        #endregion
    }
}
