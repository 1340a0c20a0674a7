/*
 * Searches asset records, shows them in a grid and sends the selected rows to tag printing, test
 * printing, reprinting, tag-removal and Excel export dialogs. SetRfidList reads the search
 * control's conditions and validates them. It then queries through RfidDataNTx, can narrow the
 * result to purchase serial numbers from an Excel table, binds the result to dgRfidList and
 * records whether the search was for printed tags only. The print, test-print, reprint and removal
 * handlers share selectedGridRowIndexs: each one clears it, fills it with the selected rows'
 * indexes, builds a TagParameter array from those rows, shows a modal dialog and then calls
 * SetRfidList to refresh the grid. Sort changes made by header clicks reach the database only on
 * the next search. Load must run first, because it creates the shared index list and exits when no
 * user is logged in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Rfid.Data;
using Rfid.App.BizDac;
using Rfid.App.TagPrint;
using Rfid.Data.Tag;
using System.Text.RegularExpressions;
using RKLib.ExportData;
using System.Linq;

namespace Rfid.App
{
    public partial class RFIDTagManager : Form
    {
        /// <summary>
        /// Column names of the bound asset table, which the grid and the tag builders read by name.
        /// TAG_V02 (chg_amt) is parsed as an amount and TAG_V03 (purc_ymd) as a yyyyMMdd date when
        /// tags are built.
        /// </summary>
        private const string TAG_V00 = "atcl_cat_no";
        private const string TAG_V01 = "atcl_cat_nm";
        private const string TAG_V02 = "chg_amt";
        private const string TAG_V03 = "purc_ymd";
        private const string TAG_V04 = "atcl_siz_nm";
        private const string TAG_V05 = "";
        private const string TAG_V06 = "";
        private const string TAG_V07 = "";

        private const string TAG_ATCL_SIZ_NO = "atcl_siz_no";
        private const string TAG_PURC_SNO = "purc_sno";
        private const string TAG_FORM = "tag_type";
        /// <summary>
        /// None of the designer's grid columns is named tag_id. Grid lookups by this name reach the
        /// column that the bound table adds to the grid.
        /// </summary>
        private const string TAG_ID = "tag_id";
        private const string TAG_HD = "tag_hd";

        /// <summary>
        /// Grid row indexes picked for the current print, test-print, reprint or removal. It is
        /// created in RFIDTagManager_Load, so those handlers need Load to have run, and each
        /// handler clears it on entry.
        /// </summary>
        private List<int> selectedGridRowIndexs;
        /// <summary>
        /// Mode of the last completed search. SetRfidList sets REWRITE only when the search asked
        /// for printed tags alone, and WRITE otherwise. btnRePrint_Click refuses to run unless it
        /// is REWRITE.
        /// </summary>
        private short searchMode = TagPrintMethod.PRINT_MODE_WRITE;

        /// <summary>
        /// Mode set by whichever print button was pressed last, just before the tags are built.
        /// </summary>
        private short printMode;
        /// <summary>
        /// Sort state changed by dgRfidList_ColumnHeaderMouseClick and passed to GetNonTagRfidList
        /// on the next search. Both strings stay empty until a header is clicked. sameColumnClicks
        /// counts clicks on the same header and is reset to 0 after every completed search.
        /// </summary>
        private int sameColumnClicks;
        private string sortColumn = "";
        private string sortDirection = "";
        /// <summary>
        /// Cap on rows per print, test-print or reprint request. A selection of 2000 rows is
        /// accepted and 2001 is rejected with a warning. Tag removal has no such cap.
        /// </summary>
        private const int MAX_PRINTABLE_COUNT = 2000;

        /// <summary>
        /// Tag-type setting handed to every TagPrintingForm opened from this window; nothing in
        /// this class assigns it.
        /// </summary>
        public static Rfid.Data.Tag.TagTypes tagTypes;
        public static bool isAccessoryTag2;

        public RFIDTagManager() { InitializeComponent(); }

        /// <summary>
        /// Runs a search and binds the result to dgRfidList. It returns before querying when
        /// validation fails or when the Excel mode's table has no serial-number column. On success
        /// it shows the row count twice (queryCount and a message box), updates searchMode and
        /// resets sameColumnClicks. The print and removal handlers call it after their dialogs
        /// close, so the count message appears then as well.
        /// </summary>
        private void SetRfidList()
        {
            long[] cost = this.ucSearchCondition.ucCost.Cost;
            DateRange dateRange = null;
            DateRange dateRange2 = null;
            // A date range is only used when its checkbox is on. Otherwise null is passed, and
            // validation skips a null range.
            if (this.ucSearchCondition.ucDateRange.ChkUseEnabled)
            {
                dateRange = this.ucSearchCondition.ucDateRange.EnteredDate;
            }
            if (this.ucSearchCondition.ucDateRange2.ChkUseEnabled)
            {
                dateRange2 = this.ucSearchCondition.ucDateRange2.EnteredDate;
            }

            Rfid.Data.User.AbstractDepartment department = this.ucSearchCondition.ucDepartment.SelectedDepartment;
            Rfid.Data.User.AbstractAcquisition acquisition = this.ucSearchCondition.ucAcquisitionClassControl.SelectedAcquisition;
            string atclName = this.ucSearchCondition.ucAtclCategory.AtclName;
            bool printedTag = this.ucSearchCondition.ucPrintCondition.PrintedTag;
            bool notPrintedTag = this.ucSearchCondition.ucPrintCondition.NotPrintedTag;
            bool purcSNOUsd = this.ucSearchCondition.ucPurchaseSerialNo.ExcelUsed;
            string atclNum = this.ucSearchCondition.ucAtclCategoryNum.AtclNum;
            string atclSizNm = this.ucSearchCondition.ucAtclSiz.AtclSizName;
            string atclSizNum = this.ucSearchCondition.ucAtclSizNum.AtclSizNum;

            // When validation fails the method returns before the grid is touched, so the previous
            // result stays on screen.
            if (!searchConditionValidation(cost, dateRange, dateRange2, atclName, printedTag, notPrintedTag)) { return; }

            statusLabel.Text = "데이터베이스로부터 정보를 조회중 ...";

            RfidDataNTx dac = new RfidDataNTx(ConfigManager.DatabaseConfig);

            dgRfidList.ClearSelection();

            // With ExcelUsed off, the single serial number P_SNO goes into the query. With it on,
            // the query gets an empty serial and the result is filtered in memory against the
            // Excel rows.
            if (!purcSNOUsd)
            {
                string purcSNO = this.ucSearchCondition.ucPurchaseSerialNo.P_SNO;

                var rfidList = dac.GetNonTagRfidList(cost, department, acquisition, dateRange, dateRange2, atclName, printedTag, notPrintedTag,
                    purcSNO, atclNum, atclSizNum, atclSizNm, sortColumn, sortDirection);
                this.dgRfidList.DataSource = rfidList;

            }
            else
            {
                // In Excel mode the uploaded table must have a column named "구입일련번호" or
                // "purc_sno"; the Korean name is used when both exist.
                string purc_sno_column_name = "구입일련번호";
                DataTable excelData = this.ucSearchCondition.ucPurchaseSerialNo.PurcSNO_DataTable;
                var serialColumnExists = excelData.Columns.Contains("구입일련번호");
                var purcSnoColumnExists = excelData.Columns.Contains(TAG_PURC_SNO);
                if (!serialColumnExists && !purcSnoColumnExists)
                {
                    MessageBox.Show("엑셀 데이터에 '구입일련번호' 또는 'purc_sno' 열이 존재하지 않습니다.", "경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    return;
                }


                // The empty serial-number argument lets the Excel list filter the full result of
                // the other conditions.
                var rfidList = dac.GetNonTagRfidList(cost, department, acquisition, dateRange, dateRange2, atclName, printedTag, notPrintedTag,
                "", atclNum, atclSizNum, atclSizNm, sortColumn, sortDirection);

                // Clone copies only the schema, which gives an empty table with the same columns
                // to receive the matched rows.
                var filteredList = rfidList.Clone();

                if (excelData.Columns.Contains("구입일련번호"))
                {
                    purc_sno_column_name = "구입일련번호";
                }
                else if (excelData.Columns.Contains(TAG_PURC_SNO))
                {
                    purc_sno_column_name = TAG_PURC_SNO;
                }

                // This is an inner join on purc_sno. Asset rows with no Excel match are dropped,
                // and a serial listed twice in Excel yields its asset row twice. Output follows
                // the query's order, not the Excel order: query rows A, B, C with Excel rows C, A,
                // A give A, A, C.
                var joinedRows =
                    from rfidmaster in rfidList.AsEnumerable()
                    join purc in excelData.AsEnumerable()
                    on rfidmaster.Field<String>(TAG_PURC_SNO) equals purc.Field<String>(purc_sno_column_name)
                    select new
                    {
                        // Field<T> reads sno and chg_amt as Decimal and the rest as String; it
                        // throws InvalidCastException when a column's stored type differs.
                        sno = rfidmaster.Field<Decimal>("sno"),
                        purc_sno = rfidmaster.Field<String>(TAG_PURC_SNO),
                        tag_id = rfidmaster.Field<String>(TAG_ID),
                        atcl_cat_no = rfidmaster.Field<String>(TAG_V00),
                        atcl_cat_nm = rfidmaster.Field<String>(TAG_V01),
                        atcl_siz_nm = rfidmaster.Field<String>(TAG_V04),
                        dept_nm = rfidmaster.Field<String>("dept_nm"),
                        code_ctn = rfidmaster.Field<String>("code_ctn"),
                        tag_form = rfidmaster.Field<String>("tag_form"),
                        chg_ymd = rfidmaster.Field<String>("chg_ymd"),
                        chg_amt = rfidmaster.Field<Decimal>(TAG_V02),
                        purc_ymd = rfidmaster.Field<String>(TAG_V03),
                        atcl_siz_no = rfidmaster.Field<String>(TAG_ATCL_SIZ_NO),
                        update_date = rfidmaster.Field<String>("update_date"),
                        depo_plc = rfidmaster.Field<String>("depo_plc"),
                        chg_code = rfidmaster.Field<String>("chg_code"),
                    };

                // The filtered rows are renumbered from 1 in join order, so A, A, C above show 1,
                // 2, 3 instead of the query's own sequence numbers.
                int sno = 0;

                foreach (var target in joinedRows)
                {
                    DataRow newRow = filteredList.NewRow();

                    newRow["sno"] = ++sno;
                    newRow[TAG_PURC_SNO] = target.purc_sno;
                    newRow[TAG_ID] = target.tag_id;
                    newRow[TAG_V00] = target.atcl_cat_no;
                    newRow[TAG_V01] = target.atcl_cat_nm;
                    newRow[TAG_V04] = target.atcl_siz_nm;
                    newRow["dept_nm"] = target.dept_nm;
                    newRow["code_ctn"] = target.code_ctn;
                    newRow["tag_form"] = target.tag_form;
                    newRow["chg_ymd"] = target.chg_ymd;
                    newRow[TAG_V02] = target.chg_amt;
                    newRow[TAG_V03] = target.purc_ymd;
                    newRow[TAG_ATCL_SIZ_NO] = target.atcl_siz_no;
                    newRow["update_date"] = target.update_date;
                    newRow["depo_plc"] = target.depo_plc;
                    newRow["chg_code"] = target.chg_code;

                    filteredList.Rows.Add(newRow);
                }
                this.dgRfidList.DataSource = filteredList;

                // The unfiltered result is emptied once its matching rows have been copied into
                // filteredList.
                rfidList.Clear();
                rfidList = null;
            }


            // Initialize is called before TotalCount is read. The label shows shown rows over
            // total, e.g. "120건 / 3500건". AllowUserToAddRows is off, so RowCount counts data rows
            // only.
            TotalCountNTx.Initialize();
            var totalCount = TotalCountNTx.TotalCount;
            this.queryCount.DisplayCount = this.dgRfidList.RowCount.ToString() + "건 / " + totalCount.ToString() + "건";

            statusLabel.Text = "데이터베이스 조회 완료";
            MessageBox.Show(string.Format("{0}건이 조회되었습니다.", dgRfidList.RowCount.ToString()), "검색결과",
                MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Only a printed-only search enables reprint; checking both boxes counts as WRITE.
            // Both unchecked never gets here, because validation rejects it.
            if (printedTag && !notPrintedTag)
            {
                this.searchMode = TagPrintMethod.PRINT_MODE_REWRITE;
            }
            else
            {
                this.searchMode = TagPrintMethod.PRINT_MODE_WRITE;
            }

            this.sameColumnClicks = 0;

        }

        /// <summary>
        /// Checks the conditions in a fixed order, shows only the first failing message and returns
        /// true only when all pass. The cost range must have start ≤ end: 1000 to 5000 passes, 5000
        /// to 1000 fails and equal values pass.
        /// </summary>
        private bool searchConditionValidation(long[] cost, DateRange dateRange, DateRange dateRange2,
            string atclName, bool printedTag, bool notPrintedTag)
        {
            string costStart = cost[0].ToString(); // 取得金額 始
            string costEnd = cost[1].ToString(); // 取得金額 終            

            bool result = false;

            if (string.IsNullOrEmpty(costStart.Trim()) || string.IsNullOrEmpty(costEnd.Trim()))
            {
                MessageBox.Show("취득금액 또는 구입금액 조건에 공백은 허용되지 않습니다");
            }
            else if (cost[0] > cost[1])
            {
                MessageBox.Show("취득금액 조건지정이 잘못되었습니다.");
            }
            else if (dateRange != null && dateRange.FromDate > dateRange.ToDate || dateRange2 != null && dateRange2.FromDate > dateRange2.ToDate)
            {
                MessageBox.Show("검색기간의 시작일은 종료일보다 클 수 없습니다.");
            }
            else if (!printedTag && !notPrintedTag)
            {
                MessageBox.Show("기발행 구분에 따른 태그검색 조건지정이 안되어 있습니다.");
            }
            else
            {
                result = true;
            }
            return result;

        }

        private void btnSearch_Click(object sender, EventArgs e) { SetRfidList(); }

        /// <summary>
        /// Prints new tags for the selected rows. Only selected rows with a purc_sno value count.
        /// The whole batch is aborted if any of them already has a tag_id, so issued rows must go
        /// through reprint. The organization code, organization name and business code must be
        /// configured.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            this.selectedGridRowIndexs.Clear();
            printMode = TagPrintMethod.PRINT_MODE_WRITE;

            int dgrid_count = this.dgRfidList.RowCount;

            int selectedItemsCount = 0;
            // This check catches an empty result. The check after the loop catches rows that exist
            // but where none is selected or none has a serial.
            if (dgrid_count <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.", "태그발행 대상 지정 경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            // SelectedRows comes in selection order, not grid order; row.Cells[1].RowIndex is just
            // that row's index.
            foreach (DataGridViewRow row in this.dgRfidList.SelectedRows)
            {
                if (row.Cells[TAG_PURC_SNO].Value != null)
                {
                    this.selectedGridRowIndexs.Add(row.Cells[1].RowIndex);
                }
            }

            if (this.selectedGridRowIndexs == null || (selectedItemsCount = this.selectedGridRowIndexs.Count) <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.", "태그발행 대상 지정 경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            if (selectedItemsCount > MAX_PRINTABLE_COUNT)
            {
                MessageBox.Show(string.Format("한번에 발행가능한 최대 태그수는 {0}장으로 제한되어 있습니다.\r\n{0}장 이하로 선택하시고 다시 시도하여 주십시요 !!",
                    MAX_PRINTABLE_COUNT), "태그발행 허용수량 초과", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Sorting puts the tag array in top-to-bottom grid order: selecting rows 7, 2 and 5
            // gives indexes 2, 5, 7.
            this.selectedGridRowIndexs.Sort();

            if (ConfigManager.OrgConfig.OrgCode == "" || ConfigManager.OrgConfig.OrgName == "" || ConfigManager.OrgConfig.BizCode == "")
            {
                MessageBox.Show("태그발행에 필요한 기관코드,업무코드,기관명 정보가 설정되어 있지 않습니다.\r\n환경설정 버튼을 클릭하여 관련설정 후 다시 시도하여 주십시오.",
                    "환경설정 경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            TagParameter[] tag = new TagParameter[selectedItemsCount];
            for (int i = 0; i < selectedItemsCount; i++)
            {
                int index = this.selectedGridRowIndexs[i];

                // Rows are checked in sorted order, and the first one with a tag_id stops the
                // whole request before any dialog opens.
                if (!string.IsNullOrEmpty(dgRfidList[TAG_ID, index].Value.ToString().Trim()))
                {
                    MessageBox.Show("이미 발행된 자산이 포함되어 있습니다. 기존에 발행한 자산에 대하여 재발행을 원하시면\r\n"
                        + "재발행 기능을 이용하세요!!");
                    return;

                }
                // A value that does not parse as a whole number leaves 0. The "#,#" format groups
                // thousands, so 1234567 becomes "1,234,567" and 0 becomes an empty string.
                long itemCost = 0;
                long.TryParse(dgRfidList[TAG_V02, index].Value.ToString(), out itemCost);
                // purc_ymd is read as yyyyMMdd: characters 0–3 are the year, 4–5 the month and 6–7
                // the day, then it is reformatted with ConfigManager.DATETIME_FORMAT. An empty
                // value stays empty; a shorter or invalid string throws.
                string incomeDate = dgRfidList[TAG_V03, index].Value.ToString();
                incomeDate = !string.IsNullOrEmpty(incomeDate)
                    ? new DateTime(int.Parse(incomeDate.Substring(0, 4)), int.Parse(incomeDate.Substring(4, 2)), int.Parse(incomeDate.Substring(6, 2))).ToString(ConfigManager.DATETIME_FORMAT) : string.Empty;

                // serialNo joins the category and spec numbers with a hyphen, so "100" and "25"
                // give "100-25". Both comment and titleDesc take ConfigManager.TitleDesc.
                tag[i] = new TagParameter
                {
                    itemClsNumber = dgRfidList[TAG_V00, index].Value.ToString(),
                    specNumber = dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    serialNo = dgRfidList[TAG_V00, index].Value.ToString() + "-" + dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    productName = dgRfidList[TAG_V01, index].Value.ToString(),
                    cost = itemCost.ToString("#,#"),
                    incomeDate = incomeDate,
                    modelName = dgRfidList[TAG_V04, index].Value.ToString(),
                    note = "",
                    rfidCode = "",
                    agencyName = ConfigManager.OrgConfig.OrgName,
                    comment = ConfigManager.TitleDesc,
                    purchaseSequence = dgRfidList[TAG_PURC_SNO, index].Value.ToString(),
                    titleDesc = ConfigManager.TitleDesc,
                    splitTitle = "",
                    retTagID = ""
                };
            }


            this.selectedGridRowIndexs.Clear();

            // false marks a normal run here, where btnTestPrint_Click passes true. The grid is
            // searched again after the dialog so it shows the new print state.
            TagPrintingForm frm = new TagPrintingForm(tag, false, printMode, tagTypes);
            frm.ShowDialog();
            frm.Dispose();

            SetRfidList();
        }

        #region 시험발행 구현
        /// <summary>
        /// Uses the same selection, limits and field mapping as btnPrint_Click, but with
        /// PRINT_MODE_TEST and true as the second TagPrintingForm argument. Rows that already have
        /// a tag_id are not rejected. A device serial number must be configured as well as the
        /// organization settings.
        /// </summary>
        private void btnTestPrint_Click(object sender, EventArgs e)
        {
            this.selectedGridRowIndexs.Clear();
            printMode = TagPrintMethod.PRINT_MODE_TEST;

            int dgrid_count = this.dgRfidList.RowCount;

            int selectedItemsCount = 0;
            if (dgrid_count <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.", "태그발행 대상 지정 경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            foreach (DataGridViewRow row in this.dgRfidList.SelectedRows)
            {
                if (row.Cells[TAG_PURC_SNO].Value != null)
                {
                    this.selectedGridRowIndexs.Add(row.Cells[1].RowIndex);
                }
            }

            if (this.selectedGridRowIndexs == null || (selectedItemsCount = this.selectedGridRowIndexs.Count) <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.", "태그발행 대상 지정 경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            if (selectedItemsCount > MAX_PRINTABLE_COUNT)
            {
                MessageBox.Show(string.Format("한번에 발행가능한 최대 태그수는 {0}장으로 제한되어 있습니다.\r\n{0}장 이하로 선택하시고 다시 시도하여 주십시요 !!",
                    MAX_PRINTABLE_COUNT), "태그발행 허용수량 초과", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            selectedGridRowIndexs.Sort();

            if (ConfigManager.OrgConfig.OrgCode == "" || ConfigManager.OrgConfig.OrgName == "" || ConfigManager.OrgConfig.BizCode == "")
            {
                MessageBox.Show("태그발행에 필요한 기관코드,업무코드,기관명 정보가 설정되어 있지 않습니다.\r\n"
                    + "환경설정 버튼을 클릭하여 관련설정 후 다시 시도하여 주십시오.");
                return;
            }

            if (string.IsNullOrEmpty(ConfigManager.DeviceConfig.SerialNo))
            {
                MessageBox.Show("태그발행에 필요한 출력장치 일련번호가 설정되어 있지 않습니다.\r\n"
                    + "환경설정 버튼을 클릭하여 관련설정 후 다시 시도하여 주십시오.");
                return;
            }

            TagParameter[] tag = new TagParameter[selectedItemsCount];
            for (int i = 0; i < selectedItemsCount; i++)
            {
                int index = this.selectedGridRowIndexs[i];

                long itemCost = 0;
                long.TryParse(dgRfidList[TAG_V02, index].Value.ToString(), out itemCost);

                string incomeDate = dgRfidList[TAG_V03, index].Value.ToString();
                incomeDate = !string.IsNullOrEmpty(incomeDate)
                    ? new DateTime(int.Parse(incomeDate.Substring(0, 4)), int.Parse(incomeDate.Substring(4, 2)), int.Parse(incomeDate.Substring(6, 2))).ToString(ConfigManager.DATETIME_FORMAT) : string.Empty;

                tag[i] = new TagParameter
                {
                    itemClsNumber = dgRfidList[TAG_V00, index].Value.ToString(),
                    specNumber = dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    serialNo = dgRfidList[TAG_V00, index].Value.ToString() + "-" + dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    productName = dgRfidList[TAG_V01, index].Value.ToString(),
                    cost = itemCost.ToString("#,#"),
                    incomeDate = incomeDate,
                    modelName = dgRfidList[TAG_V04, index].Value.ToString(),
                    note = "",
                    rfidCode = "",
                    agencyName = ConfigManager.OrgConfig.OrgName,
                    comment = ConfigManager.TitleDesc,
                    purchaseSequence = dgRfidList[TAG_PURC_SNO, index].Value.ToString(),
                    titleDesc = ConfigManager.TitleDesc,
                    splitTitle = "",
                    retTagID = ""
                };
            }

            this.selectedGridRowIndexs.Clear();

            TagPrintingForm frm = new TagPrintingForm(tag, true, printMode, tagTypes);
            frm.ShowDialog();
            frm.Dispose();

            SetRfidList();
        }
        #endregion

        /// <summary>
        /// Reissues tags for rows found by a printed-only search. Each row's existing tag_id goes
        /// into currentTagID. It calls the TagPrintingForm overload that takes a label string:
        /// ConfigManager.RewriteStr when UseRewriteLabel is on, otherwise empty. It checks the
        /// device serial number but not the organization settings.
        /// </summary>
        private void btnRePrint_Click(object sender, EventArgs e)
        {
            this.selectedGridRowIndexs.Clear();
            printMode = TagPrintMethod.PRINT_MODE_REWRITE;

            int dgrid_count = this.dgRfidList.RowCount;

            int selectedItemsCount = 0;
            if (dgrid_count <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.", "태그발행 대상 지정 경고", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                return;
            }

            // searchMode comes from the last completed search, so changing the print checkboxes
            // without searching again leaves it unchanged.
            if (this.searchMode != TagPrintMethod.PRINT_MODE_REWRITE)
            {
                MessageBox.Show("재발행을 원하시면 검색조건의 발행완료 체크박스에만 체크하고 데이터를 조회한 후\r\n"
                    + "발행대상을 다시 지정하고 시험발행 버튼을 클릭하세요 !!");
                return;
            }

            foreach (DataGridViewRow row in this.dgRfidList.SelectedRows)
            {
                if (row.Cells[TAG_PURC_SNO].Value != null)
                {
                    this.selectedGridRowIndexs.Add(row.Cells[1].RowIndex);

                }
            }

            if (this.selectedGridRowIndexs == null || (selectedItemsCount = this.selectedGridRowIndexs.Count) <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다.\r\n인쇄대상을 선택한 후 다시시도하여 주십시오.");
                return;
            }

            if (selectedItemsCount > MAX_PRINTABLE_COUNT)
            {
                MessageBox.Show(string.Format("한번에 발행가능한 최대 태그수는 {0}장으로 제한되어 있습니다.\r\n{0}장 이하로 선택하시고 다시 시도하여 주십시요 !!",
                    MAX_PRINTABLE_COUNT), "태그발행 허용수량 초과", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            selectedGridRowIndexs.Sort();

            if (string.IsNullOrEmpty(ConfigManager.DeviceConfig.SerialNo))
            {
                MessageBox.Show("태그발행에 필요한 출력장치 일련번호가 설정되어 있지 않습니다.\r\n"
                    + "환경설정 버튼을 클릭하여 관련설정 후 다시 시도하여 주십시오.");
                return;
            }

            TagParameter[] tag = new TagParameter[selectedItemsCount];
            for (int i = 0; i < selectedItemsCount; i++)
            {
                int index = this.selectedGridRowIndexs[i];

                string tagId = dgRfidList[TAG_ID, index].Value.ToString();
                long itemCost = 0;
                long.TryParse(dgRfidList[TAG_V02, index].Value.ToString(), out itemCost);

                string incomeDate = dgRfidList[TAG_V03, index].Value.ToString();
                incomeDate = !string.IsNullOrEmpty(incomeDate)
                    ? new DateTime(int.Parse(incomeDate.Substring(0, 4)), int.Parse(incomeDate.Substring(4, 2)), int.Parse(incomeDate.Substring(6, 2))).ToString(ConfigManager.DATETIME_FORMAT) : string.Empty;

                tag[i] = new TagParameter
                {
                    itemClsNumber = dgRfidList[TAG_V00, index].Value.ToString(),
                    specNumber = dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    serialNo = dgRfidList[TAG_V00, index].Value.ToString() + "-" + dgRfidList[TAG_ATCL_SIZ_NO, index].Value.ToString(),
                    productName = dgRfidList[TAG_V01, index].Value.ToString(),
                    cost = itemCost.ToString("#,#"),
                    incomeDate = incomeDate,
                    modelName = dgRfidList[TAG_V04, index].Value.ToString(),
                    note = "",
                    rfidCode = "",
                    agencyName = ConfigManager.OrgConfig.OrgName,
                    comment = ConfigManager.TitleDesc,
                    purchaseSequence = dgRfidList[TAG_PURC_SNO, index].Value.ToString(),
                    titleDesc = ConfigManager.TitleDesc,
                    splitTitle = "",
                    retTagID = "",
                    currentTagID = tagId
                };
            }

            this.selectedGridRowIndexs.Clear();

            // The REWRITE constant is passed directly here; the printMode field set above holds
            // the same value.
            TagPrintingForm frm = new TagPrintingForm(tag, false, TagPrintMethod.PRINT_MODE_REWRITE,
                ConfigManager.UseRewriteLabel ? ConfigManager.RewriteStr : "", tagTypes);
            frm.ShowDialog();
            frm.Dispose();

            SetRfidList();

        }

        /// <summary>
        /// When no login is recorded, it calls Close and Application.Exit and returns so nothing
        /// else loads. Otherwise it fills the department and acquisition lists from the database,
        /// sets the first date range's end to now and creates selectedGridRowIndexs.
        /// </summary>
        private void RFIDTagManager_Load(object sender, EventArgs e)
        {

            //  로그인 확인
            if (!this.CheckLogged())
            {
                this.Close();
                System.Windows.Forms.Application.Exit();
                return;
            }

            ucSearchCondition.ucDepartment.DepartmentsTable = new DepartmentDataNTx().GetAllDepartmentItem();
            ucSearchCondition.ucAcquisitionClassControl.AcquisitionTable = new AcquisitionDataNTx().GetAllAcquisitionItem();

            ucSearchCondition.ucDateRange.ToDate = DateTime.Now;

            selectedGridRowIndexs = new List<int>();

            // The version comes from the executing assembly. The label takes the form width minus
            // the status label and 35 pixels; Resize later uses 30.
            this.lblVerStr.Text = "Ver." + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            this.lblVerStr.Width = this.Width - this.statusLabel.Width - 35;

        }

        /// <summary>
        /// Points TagPrinter at the configured connection before SetUp. USB uses the port name
        /// "USB", and Ethernet sets the IP and then the port number as text. Any other port type
        /// shows a message and skips SetUp.
        /// </summary>
        private void btnSetup_Click(object sender, EventArgs e)
        {
            if (ConfigManager.DeviceConfig.PortType == (int)PortType.USB)
            {
                TagPrinter.setPrintPort("USB");
            }
            else if (ConfigManager.DeviceConfig.PortType == (int)PortType.ETHERNET)
            {
                TagPrinter.setPrintIP(ConfigManager.DeviceConfig.EthIp);
                TagPrinter.setPrintPort(ConfigManager.DeviceConfig.EthPort.ToString());
            }
            else
            {
                MessageBox.Show("연결포트 지정이 잘못되었습니다.\n환경설정에서 포트지정을 확인하여 주십시오.");
                return;
            }
            TagPrinter.SetUp();

        }

        /// <summary>
        /// Opens the settings dialog modally. The organization and device values that the print
        /// handlers check are read from ConfigManager.
        /// </summary>
        private void btnEnvSetup_Click(object sender, EventArgs e)
        {
            RfidTagConfig tagConfig = new RfidTagConfig();
            tagConfig.ShowDialog();
        }

        /// <summary>
        /// CheckedChanged fires when a radio button is checked and also when it is unchecked. Range
        /// mode clears the selection and enables the From and To boxes and the choose button; rows
        /// are selected only when btnChoice is clicked.
        /// </summary>
        private void radioTarget3_CheckedChanged(object sender, EventArgs e)
        {
            this.dgRfidList.ClearSelection();
            this.mtbTo.Enabled = true;
            this.mtbFrom.Enabled = true;
            this.btnChoice.Enabled = true;
        }

        /// <summary>
        /// Manual mode clears the selection and disables the range inputs, so the user selects rows
        /// by hand.
        /// </summary>
        private void radioTarget2_CheckedChanged(object sender, EventArgs e)
        {
            this.dgRfidList.ClearSelection();
            if (this.mtbFrom.Enabled ||
                this.mtbTo.Enabled)
            {
                this.mtbFrom.Enabled = false;
                this.mtbTo.Enabled = false;
                this.btnChoice.Enabled = false;
            }
        }

        /// <summary>
        /// "All" selects every row, so a following print uses the whole result, still subject to
        /// the 2000-row cap.
        /// </summary>
        private void radioTarget_CheckedChanged(object sender, EventArgs e)
        {
            this.dgRfidList.SelectAll();
            if (this.mtbFrom.Enabled ||
                this.mtbTo.Enabled)
            {
                this.mtbFrom.Enabled = false;
                this.mtbTo.Enabled = false;
                this.btnChoice.Enabled = false;
            }

            this.dgRfidList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The bounds are 1-based and inclusive. From 3 to 5 selects grid rows 2, 3 and 4; a start
        /// of 0 counts as 1.
        /// </summary>
        private void btnChoice_Click(object sender, EventArgs e)
        {
            // The old selection is cleared first, so a range replaces it rather than extending it,
            // and every early return leaves nothing selected.
            this.dgRfidList.ClearSelection();

            if (string.IsNullOrEmpty(this.mtbFrom.Text.Trim()) || string.IsNullOrEmpty(this.mtbTo.Text.Trim()))
            {
                MessageBox.Show("시작행과 마지막행이 지정되지 않았습니다");
                return;
            }
            int fromNum;
            int toNum;
            // Pasted text and numbers too large for an int get the boxes' own message.
            if (!int.TryParse(this.mtbFrom.Text.Trim(), out fromNum) || !int.TryParse(this.mtbTo.Text.Trim(), out toNum))
            {
                MessageBox.Show("숫자만 입력해 주세요.");
                return;
            }
            if (fromNum > toNum)
            {
                MessageBox.Show("시작행이 마지막행보다 크게 지정되었습니다.");
                return;
            }
            // Both bounds are compared with RowCount: with 30 rows, 1 to 30 is accepted and 1 to
            // 31 is rejected.
            if (fromNum > this.dgRfidList.RowCount || toNum > this.dgRfidList.RowCount)
            {
                MessageBox.Show("지정된 행이 검색된 전체행의 수보가 크게 지정되었습니다.", "행선택 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            for (int i = Math.Max(fromNum, 1) - 1; i < toNum; i++)
            {
                this.dgRfidList.Rows[i].Selected = true;
            }

        }

        /// <summary>
        /// Only digits and backspace (0x08) reach the box; other keys are marked handled and
        /// dropped. Pasting does not raise KeyPress, so btnChoice_Click parses the text again.
        /// </summary>
        private void mtbFrom_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// "[0-9]" matches when the text contains any digit, so "12" and "1x" pass and an empty box
        /// shows the message. It only warns: the text is kept and focus still moves on.
        /// </summary>
        private void mtbFrom_Leave(object sender, EventArgs e)
        {
            Regex r = new Regex("[0-9]");
            if (!r.IsMatch(this.mtbFrom.Text))
            {
                MessageBox.Show("숫자만 입력해 주세요.");
            }
        }

        /// <summary>
        /// Works the same way as mtbFrom_Leave, for the To box.
        /// </summary>
        private void mtbTo_Leave(object sender, EventArgs e)
        {
            Regex r = new Regex("[0-9]");
            if (!r.IsMatch(this.mtbTo.Text))
            {
                MessageBox.Show("숫자만 입력해 주세요.");
            }
        }

        /// <summary>
        /// Works the same way as mtbFrom_KeyPress, for the To box.
        /// </summary>
        private void mtbTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Renumbers the sequence column 1..N in the current row order and then updates the sort
        /// state. The database order changes only on the next search.
        /// </summary>
        private void dgRfidList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            foreach (DataGridViewRow row in this.dgRfidList.Rows)
            {
                row.Cells["SNO"].Value = row.Cells[0].RowIndex + 1;
            }


            // A new column sets asc and a count of 1. On the same column, click 2 gives desc,
            // click 3 keeps it and click 4 gives asc, so the direction flips on every second
            // click. After a search the count is 0, so the next click on that column sets asc.
            if (!sortColumn.Equals(this.dgRfidList.Columns[e.ColumnIndex].Name))
            {
                sortColumn = this.dgRfidList.Columns[e.ColumnIndex].Name;
                sortDirection = "asc";
                sameColumnClicks = 1;
            }
            else
            {
                sameColumnClicks++;
                if (sameColumnClicks == 1)
                {
                    sortDirection = "asc";
                }
                else if (sameColumnClicks % 2 == 0)
                {
                    if (sortDirection.Equals("asc"))
                    {
                        sortDirection = "desc";
                    }
                    else
                    {
                        sortDirection = "asc";
                    }
                }
            }
        }

        /// <summary>
        /// Commits a cell edit as soon as the cell becomes dirty, so the value is stored without
        /// leaving the cell.
        /// </summary>
        private void dgRfidList_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            (sender as DataGridView).CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Fixed offsets keep the controls aligned to the form size. A form 940 wide puts
        /// queryCount at 547 and makes both group boxes 909 wide; a form 720 high makes the grid
        /// 302 high.
        /// </summary>
        private void RFIDTagManager_Resize(object sender, EventArgs e)
        {
            dgRfidList.Height = this.Height - 418;

            queryCount.Left = this.Width - 393;
            pictureBoxTitle.Left = this.Width - 374;
            groupBox1.Width = this.Width - 31;
            ucSearchCondition.Width = this.Width - 38;
            groupBox2.Width = this.Width - 31;

            btnExit.Left = this.Width - 130;
            lblVerStr.Width = this.Width - statusLabel.Width - 30;

        }

        /// <summary>
        /// Returns true only when LoginMember exists and has a non-empty MemberId.
        /// </summary>
        private bool CheckLogged()
        {

            if (ConfigManager.LoginMember != null && !string.IsNullOrEmpty(ConfigManager.LoginMember.MemberId))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Every close, including btnExit and the window's close box, asks for confirmation; Cancel
        /// keeps the form open.
        /// </summary>
        private void RFIDTagManager_FormClosing(object sender, FormClosingEventArgs e)
        {

            DialogResult result = MessageBox.Show("프로그램을 종료하시겠습니까 ?", "프로그램 종료",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

            e.Cancel = result == DialogResult.Cancel;
        }

        /// <summary>
        /// Sends removal requests for tags already issued. Every selected row must have a purc_sno
        /// and a non-empty tag_id; one row without them aborts the whole request. There is no
        /// 2000-row cap. Each TagParameter carries only retTagID, built from a fixed prefix and the
        /// row's tag_id. The grid is refreshed after RFIDTagRemoveForm closes.
        /// </summary>
        private void btnReqRemove_Click(object sender, EventArgs e)
        {
            this.selectedGridRowIndexs.Clear();
            int selectedItemsCount = 0;
            foreach (DataGridViewRow row in this.dgRfidList.SelectedRows)
            {
                if (row.Cells["PURC_SNO"].Value != null && !string.IsNullOrEmpty(row.Cells["TAG_ID"].Value.ToString().Trim()))
                {
                    this.selectedGridRowIndexs.Add(row.Cells[1].RowIndex);
                }
                else
                {
                    MessageBox.Show("구입일련번호가 NULL이거나, 태그ID에 값이 할당되어 있지 않은 항목이 포함되어 있습니다.\r\n"
                        +"태그 ID에 값이 할당되어 있지 않은 자산은 삭제요청 대상이 아닙니다.\r\n" 
                        + "대상 재지정 후 다시 시도하여 주십시오", "태그정보 삭제요청 대상지정 오류", MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
                    return;
                }
            }

            // Reached when no rows are selected at all, because the loop returns early on any row
            // it rejects.
            if (this.selectedGridRowIndexs == null || (selectedItemsCount = this.selectedGridRowIndexs.Count) <= 0)
            {
                MessageBox.Show("선택된 항목이 없습니다. 태그정보 삭제요청 대상을 지정한 후 다시 시도하여 주십시오.", 
                    "태그정보 삭제요청 오류"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.selectedGridRowIndexs.Clear();
                return;
            }

            TagParameter[] tag = new TagParameter[selectedItemsCount];
            for (int i = 0; i < selectedItemsCount; i++)
            {
                int index = this.selectedGridRowIndexs[i];
                string tagId = dgRfidList[TAG_ID, index].Value.ToString();
                string removeTagId = "05410D" + tagId; // 05410D + TAG ID 형식
                
                tag[i] = new TagParameter
                {
                    retTagID = removeTagId
                };
            }

            RFIDTagRemoveForm frm = new RFIDTagRemoveForm(tag);
            frm.ShowDialog();
            frm.Dispose();

            this.selectedGridRowIndexs.Clear();
            SetRfidList();

        }

        /// <summary>
        /// Close raises FormClosing, so exiting still asks for confirmation.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Needs a search result, a file name and an extension exactly equal to ".xls": "list.xls"
        /// is accepted and "list.XLS" is rejected. The bound DataTable is copied, so reordering
        /// columns for export leaves the grid's data untouched.
        /// </summary>
        private void btnExportExcel_Click(object sender, EventArgs e)
        {
            if (dgRfidList.RowCount <= 0)
            {
                MessageBox.Show("조회된 자산목록이 없습니다. 자산목록을 조회하신 후 다시 시도해 주세요.", "경고", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                return;
            }

            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (!saveFileDialog1.FileName.Equals(String.Empty))
                {
                    FileInfo info = new FileInfo(saveFileDialog1.FileName);
                    if (info.Extension.Equals(".xls"))
                    {
                        var dt = (DataTable)dgRfidList.DataSource;
                        var exportdt = dt.Copy();
                        string[] headerMeta = new string[dgRfidList.Columns.Count];
                        int i = 0;
                        // Headers follow the grid's column collection order, which includes hidden
                        // and generated columns, not the on-screen order. The copy's columns are
                        // put in the same order, so each header stands over its own column.
                        foreach (DataGridViewColumn col in dgRfidList.Columns)
                        {
                            exportdt.Columns[col.DataPropertyName].SetOrdinal(i);
                            headerMeta[i++] = col.HeaderText;
                        }

                        // The export dialog receives the reordered copy, the chosen path and the
                        // header texts in matching order.
                        ExportExcelForm frm = new ExportExcelForm(exportdt, saveFileDialog1.FileName, headerMeta);
                        frm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("파일타입이 잘못 지정되었습니다.");
                    }
                }
                else
                {
                    MessageBox.Show("저장할 파일명을 입력하여 주십시오");
                }
            }
        }

        /// <summary>
        /// Empty, but the designer subscribes it, so removing it also means removing that
        /// subscription.
        /// </summary>
        private void ucSearchCondition_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty, but the designer subscribes it to panel1.Paint, so removing it also means
        /// removing that subscription.
        /// </summary>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}
