/*
 * Shows a small waiting window, then writes the given table with its headers to the given file
 * once the window appears. It reports the row count and path, or the error, and closes itself
 * either way.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RKLib.ExportData;

namespace Rfid.App
{
    /// <summary>
    /// Saves a table under its headers to an Excel (.xls) file once shown, tells the user where,
    /// and closes.
    /// </summary>
    public class ExportExcelForm : Form
    {
        private readonly DataTable table;
        private readonly string fileName;
        private readonly string[] headers;
        private Label lblMessage;

        public ExportExcelForm(DataTable table, string fileName, string[] headers)
        {
            this.table = table;
            this.fileName = fileName;
            this.headers = headers;
            InitializeComponent();
        }

        /// <summary>
        /// The work waits for Shown, and Refresh paints the waiting message first, because the
        /// export then runs on this thread and the window cannot repaint until it ends. A table of
        /// 120 rows is reported as 120건.
        /// </summary>
        private void ExportExcelForm_Shown(object sender, EventArgs e)
        {
            this.Refresh();
            try
            {
                new Export().ExportDetails(table, headers, fileName);
                MessageBox.Show(String.Format("{0}건을 다음 파일로 저장하였습니다.\r\n{1}", table.Rows.Count, fileName), "엑셀저장",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("엑셀파일을 저장하는 중 오류가 발생하였습니다.\r\n" + ex.Message, "엑셀저장", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.SuspendLayout();
            this.lblMessage.Dock = DockStyle.Fill;
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Text = "엑셀파일을 생성하는 중입니다 ...";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 80);
            this.Controls.Add(this.lblMessage);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ExportExcelForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "엑셀저장";
            this.Shown += new EventHandler(this.ExportExcelForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
