/*
 * Tests searching the asset register of five assets, P2023000010 and P2023000011 plus P2024000001
 * to P2024000003. They cover the main window's search, count and messages, each filter of
 * RfidDataNTx.GetNonTagRfidList called directly, the department tree, loading purchase serials
 * from a sheet, choosing grid rows, and exporting the grid. OpenMainWindow, Grid, Panel, Serials
 * and Select are also used by PrintTests to search and pick rows by purchase serial.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Rfid.App;
using Rfid.App.BizDac;
using Rfid.App.Controls;
using Rfid.Data;
using Rfid.Data.User;
using Xunit;

namespace Rfid.Tests
{
    public class SearchTests
    {
        public SearchTests()
        {
            Env.Reset();
        }

        internal static RFIDTagManager OpenMainWindow()
        {
            RFIDTagManager main = new RFIDTagManager();
            main.Show();
            return main;
        }

        internal static DataGridView Grid(RFIDTagManager main)
        {
            return Env.Get<DataGridView>(main, "dgRfidList");
        }

        internal static SearchConditionControl Panel(RFIDTagManager main)
        {
            return Env.Get<SearchConditionControl>(main, "ucSearchCondition");
        }

        /// <summary>
        /// Serials are sorted so the assertions do not depend on the grid's row order.
        /// </summary>
        internal static string[] Serials(RFIDTagManager main)
        {
            return Grid(main).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["purc_sno"].Value.ToString()).OrderBy(s => s).ToArray();
        }

        /// <summary>
        /// Rows whose serial is not given are deselected, and serials with no row are ignored.
        /// </summary>
        internal static void Select(RFIDTagManager main, params string[] serials)
        {
            Grid(main).ClearSelection();
            foreach (DataGridViewRow row in Grid(main).Rows)
            {
                row.Selected = serials.Contains(row.Cells["purc_sno"].Value.ToString());
            }
        }

        [Fact]
        public void SearchShowsTheWholeRegisterAndItsCount()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = OpenMainWindow();
                // Text a long can't hold, or no number at all, empties its amount box.
                Env.Get<TextBox>(Panel(main).ucCost, "mtbCost").Text = "99999999999999999999";
                Env.Get<TextBox>(Panel(main).ucCost, "mtbCost2").Text = "1,000원";
                // Both bad entries read back as 0, so the amount filter is off and the search
                // below returns all five assets.
                Assert.Equal(new long[] { 0, 0 }, Panel(main).ucCost.Cost);
                Env.Click(main, "btnSearch_Click");
                Assert.Equal(5, Grid(main).RowCount);
                Assert.Equal("5건 / 5건", Env.Get<QueryCountControl>(main, "queryCount").DisplayCount);
                Assert.Equal("5건이 조회되었습니다.", robot.LastMessage);
                main.Dispose();
            }
        }

        /// <summary>
        /// The defaults match all five assets: the not-printed and printed searches below split
        /// them 2 and 3.
        /// </summary>
        private static string[] Search(string dept = "1000000", string deptName = "x", string acquisition = "00", long from = 0, long to = 0, DateRange chg = null,
            DateRange purc = null, string name = "", bool printed = true, bool notPrinted = true, string serial = "", string itemNo = "",
            string specNo = "", string specName = "")
        {
            DataTable table = new RfidDataNTx(ConfigManager.DatabaseConfig).GetNonTagRfidList(new[] { from, to }, new Department(dept, deptName),
                new Acquisition(acquisition), chg, purc, name, printed, notPrinted, serial, itemNo, specNo, specName, "", "");
            return table.Rows.Cast<DataRow>().Select(r => r["purc_sno"].ToString()).OrderBy(s => s).ToArray();
        }

        [Fact]
        public void EachFilterNarrowsTheRegister()
        {
            Assert.Equal(new[] { "P2023000011", "P2024000001", "P2024000002" }, Search(dept: "1100000"));
            Assert.Equal(new[] { "P2023000010", "P2024000003" }, Search(dept: "1200000"));
            Assert.Equal(new[] { "P2023000011", "P2024000002", "P2024000003" }, Search(from: 250000, to: 800000));
            Assert.Equal(new[] { "P2024000001", "P2024000002" }, Search(chg: new DateRange(new DateTime(2024, 1, 1), new DateTime(2024, 2, 28))));
            Assert.Equal(new[] { "P2023000010", "P2023000011" }, Search(purc: new DateRange(new DateTime(2023, 1, 1), new DateTime(2023, 12, 31))));
            Assert.Equal(new[] { "P2023000011", "P2024000003" }, Search(acquisition: "02"));
            Assert.Equal(new[] { "P2023000011", "P2024000002" }, Search(name: "책상"));
            Assert.Equal(new[] { "P2023000010", "P2024000001" }, Search(itemNo: "4321"));
            Assert.Equal(new[] { "P2024000003" }, Search(specNo: "0003"));
            Assert.Equal(new[] { "P2024000003" }, Search(specName: "EB-X"));
            Assert.Equal(new[] { "P2023000010", "P2023000011" }, Search(serial: "2023"));
            Assert.Equal(new[] { "P2023000010", "P2023000011" }, Search(notPrinted: false));
            Assert.Equal(new[] { "P2024000001", "P2024000002", "P2024000003" }, Search(printed: false));
            // Filters combine as an intersection. Department 1100000 gives {011, 001, 002}, 책상
            // leaves {011, 002}, and printed only leaves P2023000011.
            Assert.Equal(new[] { "P2023000011" }, Search(dept: "1100000", name: "책상", notPrinted: false));
            // A blank department name, as the empty department list gives, filters nothing.
            Assert.Equal(5, Search(dept: "", deptName: "").Length);
            // The shorter overload with a department name of one space also returns all five.
            Assert.Equal(5, new RfidDataNTx(ConfigManager.DatabaseConfig).GetNonTagRfidList(new long[] { 0, 0 }, new Department("", " "),
                new Acquisition("00"), null, "", true, true, "", "", "", "").Rows.Count);
        }

        [Fact]
        public void DepartmentTreeListsLiveDepartmentsInOrderIndentedByLevel()
        {
            DataTable tree = new DepartmentDataNTx().GetAllDepartmentItem();
            // The root comes first, then each department right after its parent (시설팀 under 총무과
            // before 연구과), with two spaces of indent per level below the root.
            Assert.Equal(new[] { "국립물품원", "  총무과", "    시설팀", "  연구과" }, tree.Rows.Cast<DataRow>().Select(r => r["dept_nm"].ToString()));
        }

        /// <summary>
        /// A one-column .xls in the temp folder: the header in the first cell, then one value per
        /// row. The returned path is left for the caller.
        /// </summary>
        internal static string WriteSheet(string column, params string[] values)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue(column);
            for (int i = 0; i < values.Length; i++)
            {
                sheet.CreateRow(i + 1).CreateCell(0).SetCellValue(values[i]);
            }
            using (FileStream stream = File.Create(file))
            {
                workbook.Write(stream);
            }
            return file;
        }

        [Fact]
        public void SheetOfPurchaseSerialsFindsTheKnownAssets()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = OpenMainWindow();
                PurchaseSerialNoControl control = Panel(main).ucPurchaseSerialNo;
                // P9999999999 matches no asset, so the search finds only the two known serials.
                robot.FileName = WriteSheet("구입일련번호", "P2024000001", "P2023000010", "P9999999999");
                Env.Click(control, "btnExcel_Click");
                Assert.True(control.ExcelUsed);
                Env.Click(main, "btnSearch_Click");
                Assert.Equal(new[] { "P2023000010", "P2024000001" }, Serials(main));

                // Only the headers 구입일련번호 or purc_sno are accepted. A sheet headed "serial" is
                // refused, and the grid keeps the two rows of the previous search.
                robot.FileName = WriteSheet("serial", "P2024000001");
                Env.Click(control, "btnExcel_Click");
                Env.Click(main, "btnSearch_Click");
                Assert.Equal("엑셀 데이터에 '구입일련번호' 또는 'purc_sno' 열이 존재하지 않습니다.", robot.LastMessage);
                Assert.Equal(2, Grid(main).RowCount);
                main.Dispose();
            }
        }

        [Fact]
        public void RowsAreChosenAllOrByRange()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = OpenMainWindow();
                Env.Click(main, "btnSearch_Click");
                Env.Get<RadioButton>(main, "radioTarget").Checked = true;
                // radioTarget selects every row the search found, here all five.
                Assert.Equal(5, Grid(main).SelectedRows.Count);

                Env.Get<RadioButton>(main, "radioTarget3").Checked = true;
                Env.Get<TextBox>(main, "mtbFrom").Text = "2";
                Env.Get<TextBox>(main, "mtbTo").Text = "4";
                Env.Click(main, "btnChoice_Click");
                // The range is 1-based and inclusive, so 2 to 4 selects grid indices 1, 2 and 3.
                Assert.Equal(new[] { 1, 2, 3 }, Grid(main).SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));

                Env.Get<TextBox>(main, "mtbFrom").Text = "0";
                Env.Click(main, "btnChoice_Click");
                // A start of 0 acts like 1, giving indices 0 to 3.
                Assert.Equal(new[] { 0, 1, 2, 3 }, Grid(main).SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i));

                Env.Get<TextBox>(main, "mtbTo").Text = "6";
                Env.Click(main, "btnChoice_Click");
                // An end of 6 is past the five rows, so the message is shown and nothing stays
                // selected.
                Assert.Equal("지정된 행이 검색된 전체행의 수보가 크게 지정되었습니다.", robot.LastMessage);
                Assert.Empty(Grid(main).SelectedRows);

                Env.Get<TextBox>(main, "mtbTo").Text = "99999999999";
                Env.Click(main, "btnChoice_Click");
                // 99999999999 exceeds Int32's range and is answered with the numbers-only message.
                Assert.Equal("숫자만 입력해 주세요.", robot.LastMessage);
                main.Dispose();
            }
        }

        [Fact]
        public void SavedGridHasEveryHeaderOverItsOwnColumn()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = OpenMainWindow();
                Env.Click(main, "btnSearch_Click");
                robot.FileName = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
                Env.Click(main, "btnExportExcel_Click");

                // The saved sheet is read back with its first row as column names, so headers and
                // cells can be compared with the grid column by column.
                DataTable sheet = PurchaseSerialNoControl.ReadSheet(robot.FileName);
                DataGridView grid = Grid(main);
                Assert.Equal(grid.ColumnCount, sheet.Columns.Count);
                Assert.Equal(grid.RowCount, sheet.Rows.Count);
                for (int r = 0; r < grid.RowCount; r++)
                {
                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        Assert.Equal(Convert.ToString(grid[col.Index, r].Value), sheet.Rows[r][col.Index].ToString());
                        Assert.Equal(col.HeaderText, sheet.Columns[col.Index].ColumnName);
                    }
                }
                main.Dispose();
            }
        }
    }
}
