// Stand-in for the RKLib.ExportData library, which can't be had here: writes a DataTable under
// a row of headers to an Excel 97-2003 (.xls) workbook, through NPOI.
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace RKLib.ExportData
{
    public class Export
    {
        /// <summary>
        /// One sheet: the headers in the first row, then every row of the table as text, column by
        /// column in the table's order.
        /// </summary>
        public void ExportDetails(DataTable table, string[] headers, string fileName)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName);
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < headers.Length; c++)
            {
                header.CreateCell(c).SetCellValue(headers[c]);
            }
            for (int r = 0; r < table.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < table.Columns.Count; c++)
                {
                    row.CreateCell(c).SetCellValue(table.Rows[r][c].ToString());
                }
            }
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }
}
