/*
 * Filters by purchase serial number, either as text typed into a box or as a column of serials
 * loaded from an Excel sheet. Picking a file with the button reads it through ReadSheet into a
 * table that replaces the one held and ticks the Excel box. The typed text, the box state and the
 * table are exposed for the search to read.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.Windows.Forms;
    using ExcelDataReader;

    /// <summary>
    /// Search filter on the purchase serial: a part of one serial typed in, or, with the Excel box
    /// checked, the list of serials read from a chosen sheet.
    /// </summary>
    public class PurchaseSerialNoControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Empty until a sheet is read, so a search with the Excel box checked and no sheet finds
        /// no serial column.
        /// </summary>
        private DataTable purcSnoTable = new DataTable();
        private IContainer components;
        private System.Windows.Forms.TextBox fldPSNO;
        private System.Windows.Forms.CheckBox chkExcel;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;

        public PurchaseSerialNoControl()
        {
            this.InitializeComponent();
        }

        public string P_SNO
        {
            get
            {
                // Leading and trailing spaces are dropped, and an empty box gives an empty string.
                return this.fldPSNO.Text.Trim();
            }
        }

        public bool ExcelUsed
        {
            get
            {
                // The box can be ticked by hand, so a checked box does not prove a sheet was
                // loaded.
                return this.chkExcel.Checked;
            }
        }

        public DataTable PurcSNO_DataTable
        {
            get
            {
                return this.purcSnoTable;
            }
        }

        /// <summary>
        /// Reads the first sheet of an .xls or .xlsx file: its first row names the columns, and
        /// every cell below is kept as text.
        /// </summary>
        internal static DataTable ReadSheet(string fileName)
        {
            // The file stream and the reader are both disposed on leaving, also when reading
            // throws, and the exception passes on to the caller.
            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                DataTable table = new DataTable();
                // The first row becomes the column names, and an empty sheet gives a table with no
                // columns and no rows. If two header cells hold the same text, Columns.Add throws.
                if (reader.Read())
                {
                    for (int c = 0; c < reader.FieldCount; c++)
                    {
                        table.Columns.Add(Convert.ToString(reader.GetValue(c)));
                    }
                }
                // Each later row fills one cell per header column, so any cells beyond the header
                // width are dropped and empty cells become empty strings. For example, a header
                // over rows 1001 and 1002 gives one column holding "1001" and "1002".
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int c = 0; c < table.Columns.Count; c++)
                    {
                        row[c] = Convert.ToString(reader.GetValue(c));
                    }
                    table.Rows.Add(row);
                }
                return table;
            }
        }

        /// <summary>
        /// A sheet that can't be read leaves the previous list in place.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel 통합문서|*.xls;*.xlsx";
            dlg.Title = "구입일련번호 엑셀파일 선택";
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            try
            {
                // The Excel box is ticked only after the read succeeds, so a failed read leaves
                // both the box and the table as they were.
                this.purcSnoTable = ReadSheet(dlg.FileName);
                this.chkExcel.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("엑셀파일을 읽을 수 없습니다.\r\n" + ex.Message, "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PurchaseSerialNoControl));
            this.fldPSNO = new System.Windows.Forms.TextBox();
            this.chkExcel = new System.Windows.Forms.CheckBox();
            this.btnExcel = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.fldPSNO.Location = new System.Drawing.Point(0x79, 3);
            this.fldPSNO.Name = "fldPSNO";
            this.fldPSNO.Size = new System.Drawing.Size(0x50, 0x15);
            this.fldPSNO.TabIndex = 10;
            this.chkExcel.AutoSize = true;
            this.chkExcel.Location = new System.Drawing.Point(0xce, 6);
            this.chkExcel.Name = "chkExcel";
            this.chkExcel.Size = new System.Drawing.Size(0x30, 0x10);
            this.chkExcel.TabIndex = 11;
            this.chkExcel.Text = "엑셀";
            this.btnExcel.Location = new System.Drawing.Point(0xfa, 2);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(0x1e, 0x17);
            this.btnExcel.TabIndex = 12;
            this.btnExcel.Text = "...";
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(0x1a, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0x55, 12);
            this.lblName.TabIndex = 8;
            this.lblName.Text = "구입일련번호 : ";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.btnExcel);
            base.Controls.Add(this.chkExcel);
            base.Controls.Add(this.fldPSNO);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblName);
            base.Name = "PurchaseSerialNoControl";
            base.Size = new System.Drawing.Size(0x118, 0x1c);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
