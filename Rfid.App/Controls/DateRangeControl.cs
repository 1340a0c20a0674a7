/*
 * A date range filter made of two pickers and a checkbox that enables them. The constructor lays
 * out the controls and then unchecks the box, and its CheckedChanged handler disables both
 * pickers. ChkUseEnabled drives that same handler later. Each picker's ValueChanged handler
 * compares day parts with the other picker and warns about a reversed range without undoing it.
 * EnteredDate, FromDate and ToDate read the pickers at call time and drop the time of day.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Rfid.Data;

    /// <summary>
    /// Date range filter that a checkbox turns on or off, with a warning when the start is after
    /// the end.
    /// </summary>
    public class DateRangeControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker fromDateTimePicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker toDateTimePicker;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.CheckBox chkUse;

        public DateRangeControl()
        {
            this.InitializeComponent();
            // The designer leaves chkUse checked. Unchecking it here raises CheckedChanged, which
            // disables both pickers, so the control starts switched off.
            this.chkUse.Checked = false;
        }

        /// <summary>
        /// This runs on every change of the box, including the one the constructor makes and any
        /// change set through ChkUseEnabled. Disabled pickers keep their values.
        /// </summary>
        private void chkUse_CheckedChanged(object sender, EventArgs e)
        {
            bool enabled = this.chkUse.Checked;
            this.fromDateTimePicker.Enabled = enabled;
            this.toDateTimePicker.Enabled = enabled;
        }

        private void fromDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // Only the date parts are compared, so times on the same day never count as reversed.
            // A reversed range only shows a message and keeps the picked value.
            if (DateTime.Compare(this.fromDateTimePicker.Value.Date, this.toDateTimePicker.Value.Date) > 0)
            {
                // Because the value stays, EnteredDate can still return a start later than the
                // end.
                MessageBox.Show("기간 시작일이 종료일보다 클 수 없습니다");
            }
            else
            {
                // This writes back the value just picked. The value is unchanged, so it raises no
                // second ValueChanged.
                this.FromDate = this.fromDateTimePicker.Value;
            }
        }

        private void toDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors the start check from the other side, so a reversed pair is caught
            // whichever picker moves.
            if (DateTime.Compare(this.toDateTimePicker.Value.Date, this.fromDateTimePicker.Value.Date) < 0)
            {
                MessageBox.Show("기간 종료일이 시작일보다 작게 설정될 수 없습니다");
            }
            else
            {
                this.ToDate = this.toDateTimePicker.Value;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DateRangeControl));
            this.label1 = new System.Windows.Forms.Label();
            this.fromDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.toDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.chkUse = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0x1a, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x3b, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "OO일자 : ";
            this.fromDateTimePicker.Format = DateTimePickerFormat.Short;
            this.fromDateTimePicker.Location = new System.Drawing.Point(0x5c, 3);
            this.fromDateTimePicker.Name = "fromDateTimePicker";
            this.fromDateTimePicker.Size = new System.Drawing.Size(0x62, 0x15);
            this.fromDateTimePicker.TabIndex = 1;
            this.fromDateTimePicker.Value = new DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.fromDateTimePicker.ValueChanged += new EventHandler(this.fromDateTimePicker_ValueChanged);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0xc4, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "~";
            this.toDateTimePicker.Format = DateTimePickerFormat.Short;
            this.toDateTimePicker.Location = new System.Drawing.Point(0xd8, 3);
            this.toDateTimePicker.Name = "toDateTimePicker";
            this.toDateTimePicker.Size = new System.Drawing.Size(0x62, 0x15);
            this.toDateTimePicker.TabIndex = 3;
            this.toDateTimePicker.ValueChanged += new EventHandler(this.toDateTimePicker_ValueChanged);
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 4;
            this.pictureBox1.TabStop = false;
            this.chkUse.AutoSize = true;
            this.chkUse.Checked = true;
            this.chkUse.CheckState = CheckState.Checked;
            this.chkUse.Location = new System.Drawing.Point(0x141, 6);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new System.Drawing.Size(0x30, 0x10);
            this.chkUse.TabIndex = 5;
            this.chkUse.Text = "사용";
            this.chkUse.UseVisualStyleBackColor = true;
            this.chkUse.CheckedChanged += new EventHandler(this.chkUse_CheckedChanged);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.chkUse);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.toDateTimePicker);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.fromDateTimePicker);
            base.Controls.Add(this.label1);
            base.Name = "DateRangeControl";
            base.Size = new System.Drawing.Size(0x17a, 0x1c);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Setting a different value raises CheckedChanged, which enables or disables both pickers.
        /// </summary>
        public bool ChkUseEnabled
        {
            get
            {
                return this.chkUse.Checked;
            }
            set
            {
                this.chkUse.Checked = value;
            }
        }

        /// <summary>
        /// Dates without time of day. This ignores chkUse, so callers check ChkUseEnabled to know
        /// whether the range applies.
        /// </summary>
        public DateRange EnteredDate
        {
            // Each call builds a new DateRange from the current picker values, so edits made later
            // do not reach an instance already returned.
            get
            {
                return new DateRange(this.fromDateTimePicker.Value.Date, this.toDateTimePicker.Value.Date);
            }
        }

        /// <summary>
        /// The getter drops the time, while the setter stores the full value and raises
        /// ValueChanged, so the range check runs.
        /// </summary>
        public DateTime FromDate
        {
            get
            {
                return this.fromDateTimePicker.Value.Date;
            }
            set
            {
                this.fromDateTimePicker.Value = value;
            }
        }

        public string LabelName
        {
            set
            {
                this.label1.Text = value;
            }
        }

        /// <summary>
        /// Works like FromDate: the getter returns midnight of the picked day, and the setter runs
        /// the end-date check through ValueChanged.
        /// </summary>
        public DateTime ToDate
        {
            get
            {
                return this.toDateTimePicker.Value.Date;
            }
            // A value outside the picker's MinDate to MaxDate range throws
            // ArgumentOutOfRangeException.
            set
            {
                this.toDateTimePicker.Value = value;
            }
        }
    }
}
