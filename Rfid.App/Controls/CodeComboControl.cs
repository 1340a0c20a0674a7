/*
 * Binds a code table to a drop-down list beside an icon and a label, and reads back the chosen
 * code. Each subclass sets its label in its constructor, takes its table through a write-only
 * property that calls SetTable with its own column names, and wraps the selected code in a domain
 * object.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using Rfid.Data.User;

    /// <summary>
    /// Search-filter list of codes, shown beside an icon and a label. Setting a table selects its
    /// first row.
    /// </summary>
    public class CodeComboControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        /// <summary>
        /// Protected so subclasses can read the shown text of the chosen row as well as its code.
        /// </summary>
        protected System.Windows.Forms.ComboBox cboCode;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;

        public CodeComboControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The display and value members are set before the data source, so the list binds to the
        /// named columns as soon as it gets the table. A table with rows starts on its first row,
        /// and an empty table leaves nothing selected. With a null table, reading the row count
        /// throws.
        /// </summary>
        protected void SetTable(DataTable table, string codeColumn, string nameColumn)
        {
            this.cboCode.DisplayMember = nameColumn;
            this.cboCode.ValueMember = codeColumn;
            this.cboCode.DataSource = table;
            if (table.Rows.Count > 0)
            {
                this.cboCode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// With nothing selected, SelectedValue is null, and Convert.ToString turns that into an
        /// empty string, not null.
        /// </summary>
        protected string SelectedCode
        {
            get
            {
                return Convert.ToString(this.cboCode.SelectedValue);
            }
        }

        public string LabelName
        {
            set
            {
                this.lblName.Text = value;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CodeComboControl));
            this.cboCode = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.cboCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCode.Location = new System.Drawing.Point(0x5c, 3);
            this.cboCode.Name = "cboCode";
            this.cboCode.Size = new System.Drawing.Size(0xa0, 0x14);
            this.cboCode.TabIndex = 10;
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(0x1a, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0x3b, 12);
            this.lblName.TabIndex = 8;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.cboCode);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblName);
            base.Name = "CodeComboControl";
            base.Size = new System.Drawing.Size(0xfc, 0x1c);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }

    /// <summary>
    /// Department tree as DepartmentDataNTx lists it, indented; the first root starts selected.
    /// </summary>
    public class DepartmentControl : CodeComboControl
    {
        public DepartmentControl()
        {
            this.LabelName = "부서명 : ";
        }

        public DataTable DepartmentsTable
        {
            set
            {
                this.SetTable(value, "dept_code", "dept_nm");
            }
        }

        public AbstractDepartment SelectedDepartment
        {
            get
            {
                // Each read builds a new Department from the chosen code and the text the list
                // shows for it.
                return new Department(this.SelectedCode, this.cboCode.Text);
            }
        }
    }

    /// <summary>
    /// Acquisition classes as AcquisitionDataNTx lists them, "전체" (00) first.
    /// </summary>
    public class AcquisitionClassControl : CodeComboControl
    {
        public AcquisitionClassControl()
        {
            this.LabelName = "취득구분 : ";
        }

        public DataTable AcquisitionTable
        {
            set
            {
                this.SetTable(value, "code", "code_ctn");
            }
        }

        public AbstractAcquisition SelectedAcquisition
        {
            get
            {
                return new Acquisition(this.SelectedCode);
            }
        }
    }
}
