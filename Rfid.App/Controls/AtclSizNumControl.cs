/*
 * A user control that pairs an icon, a caption and a text box, and gives callers the box's trimmed
 * text as a read-only value. InitializeComponent runs in the constructor, so every child exists
 * before either property is used.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Search-filter field for a size number, shown beside an icon and a label.
    /// </summary>
    public class AtclSizNumControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Left null by this class, so the check in Dispose finds nothing to release here.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.TextBox fldSizNum;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSizNum;

        public AtclSizNumControl()
        {
            this.InitializeComponent();
        }

        public string AtclSizNum
        {
            get
            {
                // Trimmed, so input of only spaces comes back as an empty string.
                return this.fldSizNum.Text.Trim();
            }
        }

        /// <summary>
        /// Write-only, so the caption cannot be read back through this control.
        /// </summary>
        public string LabelName
        {
            set
            {
                this.lblSizNum.Text = value;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AtclSizNumControl));
            this.fldSizNum = new System.Windows.Forms.TextBox();
            this.lblSizNum = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.fldSizNum.Location = new System.Drawing.Point(90, 3);
            this.fldSizNum.Name = "fldSizNum";
            this.fldSizNum.Size = new System.Drawing.Size(0x47, 0x15);
            this.fldSizNum.TabIndex = 13;
            this.lblSizNum.AutoSize = true;
            this.lblSizNum.Location = new System.Drawing.Point(0x1a, 8);
            this.lblSizNum.Name = "lblSizNum";
            this.lblSizNum.Size = new System.Drawing.Size(0x41, 12);
            this.lblSizNum.TabIndex = 11;
            this.lblSizNum.Text = "규격번호 : ";
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.fldSizNum);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblSizNum);
            base.Name = "AtclSizNumControl";
            base.Size = new System.Drawing.Size(0xa6, 0x1b);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
