/*
 * Filters by print state with two check boxes, one for printed tags and one for unprinted assets,
 * and exposes each box as a read-write flag. Both boxes start checked, so a fresh panel asks for
 * both states.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Search filter on the print state: printed tags, unprinted assets or both.
    /// </summary>
    public class PrintConditionControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private System.Windows.Forms.CheckBox chkPrinted;
        private System.Windows.Forms.CheckBox chkNotPrinted;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;

        public PrintConditionControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads and writes the check box directly, so a value set here shows on screen at once.
        /// </summary>
        public bool PrintedTag
        {
            get
            {
                return this.chkPrinted.Checked;
            }
            set
            {
                this.chkPrinted.Checked = value;
            }
        }

        public bool NotPrintedTag
        {
            get
            {
                return this.chkNotPrinted.Checked;
            }
            set
            {
                this.chkNotPrinted.Checked = value;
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

        /// <summary>
        /// The label text is fixed here and, unlike in CodeComboControl, has no setter, so callers
        /// cannot rename this filter.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(PrintConditionControl));
            this.chkPrinted = new System.Windows.Forms.CheckBox();
            this.chkNotPrinted = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.chkPrinted.AutoSize = true;
            this.chkPrinted.Checked = true;
            this.chkPrinted.Location = new System.Drawing.Point(0x5c, 6);
            this.chkPrinted.Name = "chkPrinted";
            this.chkPrinted.Size = new System.Drawing.Size(0x48, 0x10);
            this.chkPrinted.TabIndex = 10;
            this.chkPrinted.Text = "발행완료";
            this.chkNotPrinted.AutoSize = true;
            this.chkNotPrinted.Checked = true;
            this.chkNotPrinted.Location = new System.Drawing.Point(0xac, 6);
            this.chkNotPrinted.Name = "chkNotPrinted";
            this.chkNotPrinted.Size = new System.Drawing.Size(0x3c, 0x10);
            this.chkNotPrinted.TabIndex = 11;
            this.chkNotPrinted.Text = "미발행";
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
            this.lblName.Text = "발행구분 : ";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.chkNotPrinted);
            base.Controls.Add(this.chkPrinted);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblName);
            base.Name = "PrintConditionControl";
            base.Size = new System.Drawing.Size(0xec, 0x1c);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
