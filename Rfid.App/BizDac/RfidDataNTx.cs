/*
 * Lists RFID master records for a search screen by building an Oracle select as text and running
 * it. Both overloads start from the same base select and append an " and (...)" clause for each
 * filter the caller sets. They then run the text through an OracleDbExecuter built from the
 * inherited connectionConfig and number the rows 1..n in the SNO column. String filter values pass
 * through EscapeQuote before being spliced into quoted literals. Oracle errors are rethrown as
 * DbException, and the class is activated just in time and runs outside any COM+ transaction.
 */
using System;
using System.EnterpriseServices;
using System.Data;

using Rfid.Database;
using Rfid.Database.Oracle;
using Rfid.Data.User;
using Rfid.Data;
using Rfid.App.Exceptions;
using System.Data.SqlClient;

namespace Rfid.App.BizDac
{
    // Attribute를 지정한다
    [
    JustInTimeActivation(true)			  		  ,
    Transaction(TransactionOption.NotSupported)
    ]
    // Inheritance를 지정한다
    public class RfidDataNTx : AbstractBizDac
    {
        //생성자
        public RfidDataNTx( DatabaseConfig config)
            : base( config )
        {
        }

        #region 쿼리
        private struct Query
        {
            /// <summary>
            /// Item and spec are inner joins, so a master row whose category, or category plus
            /// size, has no match is dropped. Department and the two common-code lookups use Oracle
            /// (+) outer joins, so a missing row there gives nulls instead. NVL turns a missing
            /// name into a single space, decode turns a null chg_amt into 0, and sno is a constant
            /// 0 that is renumbered after the query.
            /// </summary>
            internal const string Select_NonTagRfidList = @"select distinct 0 as sno, a.purc_sno, a.tag_id, a.atcl_cat_no, NVL(b.atcl_cat_nm,' ') as atcl_cat_nm, NVL(c.atcl_siz_nm,' ') as atcl_siz_nm, d.dept_nm, f.code_ctn, a.tag_form, a.chg_ymd, decode(a.chg_amt,NULL,0,to_number(a.chg_amt)) as chg_amt, a.purc_ymd, c.atcl_siz_no, a.update_date, a.depo_plc, g.code_ctn as chg_code   
															from slfanrfidmaster a, slfanrfiditem b, slfanrfidspec c, slfanrfiddept d, (select * from slfanrfidcommon e where e.code_id='SLF003') f, (select * from slfanrfidcommon where code_id='SLF017') g 
															where a.atcl_cat_no = b.atcl_cat_no and (a.atcl_cat_no = c.atcl_cat_no and a.atcl_siz_no = c.atcl_siz_no) and a.dept_code = d.dept_code(+) and a.tag_form = f.code(+) and a.chg_code = g.code(+) ";
        }
        #endregion

        /// <summary>
        /// Doubles every single quote so the value stays one Oracle string literal inside '...',
        /// e.g. ab'c becomes ab''c; null is returned as null.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        #region RFID 목록조회
        /// <summary>
        /// RFID 미발행 목록조회
        /// </summary>
        /// <returns>RFID 목록데이터</returns>
        public DataTable GetNonTagRfidList(long[] cost, AbstractDepartment department, AbstractAcquisition acquisition, DateRange dateRange, string atclName, bool isPrinted, bool isNotPrinted, string pSerialNo, string atclNo, string sortColumn, string sortDirection)
        {
            // Trim dereferences these strings, so pSerialNo and atclNo must not be null; atclName,
            // cost, department and acquisition are dereferenced below as well. Trimming makes a
            // blank entry count as empty, so it adds no filter.
            pSerialNo = pSerialNo.Trim();
            atclNo = atclNo.Trim();

            // The bounds are rendered as the same eight-digit text that to_date(...,'yyyymmdd')
            // parses in the date clause below.
            string convertDTFormat = "yyyyMMdd";
            string startDate = "";
            string endDate = "";
            if (dateRange != null)
            {
                startDate = dateRange.FromDate.ToString(convertDTFormat);
                endDate = dateRange.ToDate.ToString(convertDTFormat);
            }

            string queryStr = @"select distinct 0 as sno, a.purc_sno, a.tag_id, a.atcl_cat_no, NVL(b.atcl_cat_nm,' ') as atcl_cat_nm, NVL(c.atcl_siz_nm,' ') as atcl_siz_nm, d.dept_nm, f.code_ctn, a.tag_form, a.chg_ymd, decode(a.chg_amt,NULL,0,to_number(a.chg_amt)) as chg_amt, a.purc_ymd, c.atcl_siz_no, a.update_date, a.depo_plc, g.code_ctn as chg_code   
															from slfanrfidmaster a, slfanrfiditem b, slfanrfidspec c, slfanrfiddept d, (select * from slfanrfidcommon e where e.code_id='SLF003') f, (select * from slfanrfidcommon where code_id='SLF017') g 
															where a.atcl_cat_no = b.atcl_cat_no and (a.atcl_cat_no = c.atcl_cat_no and a.atcl_siz_no = c.atcl_siz_no) and a.dept_code = d.dept_code(+) and a.tag_form = f.code(+) and a.chg_code = g.code(+) ";

            // Printed only adds "tag_id is not null", not-printed only adds the null-or-blank
            // test, and both flags or neither add nothing. In Oracle an empty string is already
            // null, and "trim(...) is null" also catches an ID made only of spaces.
            if (isPrinted && !isNotPrinted)
            {
                queryStr += " and a.tag_id is not null";
            }
            else if(!isPrinted){
                if (isNotPrinted) { 
                    queryStr += " and (a.tag_id is null or a.tag_id = '' or trim(a.tag_id) is null)";
                }
            }
            // cost needs at least two elements, and the range applies only when both bounds are
            // non-zero. For example, {1000, 5000} adds "a.chg_amt between 1000 and 5000"
            // (inclusive), while {0, 5000} adds no amount filter.
            if (cost[0] != 0 && cost[1] != 0) 
            {
                queryStr += " and (a.chg_amt between " + cost[0] + " and " + cost[1] + ")";
            
            }
            // A name of "" or " " means no department. Otherwise the subquery starts at
            // DepartmentNo and follows up_dept_code downward, so records of that department and of
            // all its descendants match.
            if (department.Name != "" && department.Name != " ") 
            {
                queryStr += " and (a.dept_code IN (select dept_code from slfanrfiddept start with dept_code = '" + EscapeQuote(department.DepartmentNo) + "' connect by up_dept_code = prior dept_code))";
            }
            // "00" disables this filter. The test is on the outer-joined g row, so once a code is
            // chosen, a record whose chg_code has no matching SLF017 row is excluded.
            if (acquisition.AcquisitionNo != "00") 
            {
                queryStr += " and g.code = '" + EscapeQuote(acquisition.AcquisitionNo) + "' ";
            }
            if (atclName.Length != 0)
            {
                queryStr += " and (b.atcl_cat_nm like '%" + EscapeQuote(atclName) + "%')";
            }
            if (pSerialNo.Length != 0)
            {
                queryStr += " and (a.purc_sno like '%" + EscapeQuote(pSerialNo) + "%') ";
            }
            if (atclNo.Length != 0)
            {
                queryStr += " and (a.atcl_cat_no = '" + EscapeQuote(atclNo) + "')";
            }
            // between is inclusive at both ends, and chg_ymd must hold yyyymmdd text or to_date
            // raises an Oracle error, which surfaces as DbException.
            if (dateRange != null)
            {
                queryStr += " and (to_date(a.chg_ymd,'yyyymmdd') between to_date('" + startDate + "','yyyymmdd') and to_date('" + endDate + "','yyyymmdd')) ";
            }
            try
            {
                OracleDbExecuter exec = new OracleDbExecuter(connectionConfig);
                DataTable result = exec.ExecuteQuery(queryStr, CommandType.Text);
                // No ORDER BY is added, so SNO follows the order Oracle returns. Because sno is 0
                // in every row, it never stops DISTINCT from merging duplicates, and Oracle
                // upper-cases the alias to match "SNO".
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    result.Rows[i]["SNO"] = i + 1;
                }
                return result;
            }
            catch (OracleException err)
            {
                // Only OracleException is wrapped; any other exception reaches the caller
                // unchanged.
                throw new DbException("RFID 목록을 조회하는 중 오류가 발생하였습니다.", err);
            }
        }

        /// <summary>
        /// RFID 미발행 목록조회
        /// </summary>
        /// <returns>RFID 목록데이터</returns>
        public DataTable GetNonTagRfidList(long[] cost, AbstractDepartment department, AbstractAcquisition acquisition, DateRange dateRange, DateRange dateRange2, string atclName, bool isPrinted, bool isNotPrinted, string pSerialNo, string atclNo, string atclSizNo, string atclSizName, string sortColumn, string sortDirection)
        {
            // Same flow as the overload above, plus a second date range on purc_ymd and filters on
            // size number and size name. Here the article number is a substring match and the
            // acquisition code is tested on a.chg_code. atclSizNo and atclSizName are not trimmed
            // and must not be null.
            pSerialNo = pSerialNo.Trim();
            atclNo = atclNo.Trim();

            string convertDTFormat = "yyyyMMdd";
            string startDate = "";
            string endDate = "";
            string startDate2 = "";
            string endDate2 = "";
            if (dateRange != null)
            {
                startDate = dateRange.FromDate.ToString(convertDTFormat);
                endDate = dateRange.ToDate.ToString(convertDTFormat);
            }
            if (dateRange2 != null)
            {
                startDate2 = dateRange2.FromDate.ToString(convertDTFormat);
                endDate2 = dateRange2.ToDate.ToString(convertDTFormat);
            }
            string queryStr = @"select distinct 0 as sno, a.purc_sno, a.tag_id, a.atcl_cat_no, NVL(b.atcl_cat_nm,' ') as atcl_cat_nm, NVL(c.atcl_siz_nm,' ') as atcl_siz_nm, d.dept_nm, f.code_ctn, a.tag_form, a.chg_ymd, decode(a.chg_amt,NULL,0,to_number(a.chg_amt)) as chg_amt, a.purc_ymd, c.atcl_siz_no, a.update_date, a.depo_plc, g.code_ctn as chg_code   
															from slfanrfidmaster a, slfanrfiditem b, slfanrfidspec c, slfanrfiddept d, (select * from slfanrfidcommon e where e.code_id='SLF003') f, (select * from slfanrfidcommon where code_id='SLF017') g 
															where a.atcl_cat_no = b.atcl_cat_no and (a.atcl_cat_no = c.atcl_cat_no and a.atcl_siz_no = c.atcl_siz_no) and a.dept_code = d.dept_code(+) and a.tag_form = f.code(+) and a.chg_code = g.code(+) ";

            if (isPrinted && !isNotPrinted)
            {
                queryStr += " and a.tag_id is not null";
            }
            else if (!isPrinted)
            {
                if (isNotPrinted)
                {
                    queryStr += " and (a.tag_id is null or a.tag_id = '' or trim(a.tag_id) is null)";
                }
            }
            if (cost[0] != 0 && cost[1] != 0)
            {
                queryStr += " and (a.chg_amt between " + cost[0] + " and " + cost[1] + ")";

            }
            if (department.Name != "" && department.Name != " ")
            {
                queryStr += " and (a.dept_code IN (select dept_code from slfanrfiddept start with dept_code = '" + EscapeQuote(department.DepartmentNo) + "' connect by up_dept_code = prior dept_code))";
            }
            if (acquisition.AcquisitionNo != "00")
            {
                // Tested on the master column, so a record with a chosen chg_code still matches
                // when no SLF017 code row exists for it.
                queryStr += " and a.chg_code = '" + EscapeQuote(acquisition.AcquisitionNo) + "' ";
            }
            if (atclName.Length != 0)
            {
                queryStr += " and (b.atcl_cat_nm like '%" + EscapeQuote(atclName) + "%')";
            }
            if (pSerialNo.Length != 0)
            {
                queryStr += " and (a.purc_sno like '%" + EscapeQuote(pSerialNo) + "%') ";
            }
            if (atclNo.Length != 0)
            {
                queryStr += " and (a.atcl_cat_no like '%" + EscapeQuote(atclNo) + "%')";
            }
            if (atclSizNo.Length != 0)
            {
                queryStr += " and (a.atcl_siz_no like '%" + EscapeQuote(atclSizNo) + "%')";
            }
            if (atclSizName.Length != 0)
            {
                queryStr += " and (c.atcl_siz_nm like '%" + EscapeQuote(atclSizName) + "%')";
            }
            if (dateRange != null)
            {
                queryStr += " and (to_date(a.chg_ymd,'yyyymmdd') between to_date('" + startDate + "','yyyymmdd') and to_date('" + endDate + "','yyyymmdd')) ";
            }
            if (dateRange2 != null)
            {
                // The two ranges are independent: null skips its clause, and when both are set a
                // row must fall inside both.
                queryStr += " and (to_date(a.purc_ymd,'yyyymmdd') between to_date('" + startDate2 + "','yyyymmdd') and to_date('" + endDate2 + "','yyyymmdd')) ";
            }
            try
            {
                OracleDbExecuter exec = new OracleDbExecuter(connectionConfig);
                DataTable result = exec.ExecuteQuery(queryStr, CommandType.Text);
                for (int i = 0; i < result.Rows.Count; i++)
                {
                    result.Rows[i]["SNO"] = i + 1;
                }
                return result;
            }
            catch (OracleException err)
            {
                throw new DbException("RFID 목록을 조회하는 중 오류가 발생하였습니다.", err);
            }
        }
        #endregion
    }
}
