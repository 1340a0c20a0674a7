using System.EnterpriseServices;

using Rfid.Database;
using Rfid.Database.Oracle;
using System.Data.SqlClient;
using Rfid.Data.User;

namespace Rfid.App.BizDac
{
	// Attribute를 지정한다
	[
		JustInTimeActivation(true)			  		  ,
		Transaction(TransactionOption.NotSupported)
	]
    // Inheritance를 지정한다
    public class UserBizDacNTx : AbstractBizDac
    {
        //생성자
        public UserBizDacNTx(DatabaseConfig config)
			: base( config )
		{
		}

        #region 쿼리
        private struct Query
        {
            internal const string Select_MemberInfo = @"";
            internal const string Select_MemberCountById = @"";
        }
        #endregion

        #region 회원정보 조회
        public Member GetMemberInfo( string userid )
		{
            return null;
        }
        #endregion

        #region 패스워드 검사
		// The register keeps no passwords (Query above is empty), so no pair can be verified and
		// none is let in; the program logs in through Login.checkAuth.
		public bool IsAuthorized( string userid, string password )
		{
			return false;
		}
		#endregion
    }
}
