/*
 * A user control that pairs a small icon, a caption and a text box, and gives callers the box's
 * trimmed text as a read-only value. The constructor builds the fixed layout first, and LabelName
 * can replace the designer caption after that.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Search-filter field for a size name, shown beside an icon and a label.
    /// </summary>
    public class AtclSizControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Nothing in this class assigns it, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.TextBox fldSizName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblSizName;

        public AtclSizControl()
        {
            this.InitializeComponent();
        }

        public string AtclSizName
        {
            get
            {
                // Trimmed, so input of only spaces comes back as an empty string.
                return this.fldSizName.Text.Trim();
            }
        }

        /// <summary>
        /// Write-only, so the caption cannot be read back through this control.
        /// </summary>
        public string LabelName
        {
            set
            {
                this.lblSizName.Text = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed members are left alone and only the base cleanup
            // runs.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(AtclSizControl));
            this.fldSizName = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblSizName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.fldSizName.Location = new System.Drawing.Point(0x79, 3);
            this.fldSizName.Name = "fldSizName";
            this.fldSizName.Size = new System.Drawing.Size(0x4c, 0x15);
            this.fldSizName.TabIndex = 10;
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            this.lblSizName.AutoSize = true;
            this.lblSizName.Location = new System.Drawing.Point(0x1a, 8);
            this.lblSizName.Name = "lblSizName";
            this.lblSizName.Size = new System.Drawing.Size(0x55, 12);
            this.lblSizName.TabIndex = 8;
            this.lblSizName.Text = "규    격    명 : ";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.fldSizName);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblSizName);
            base.Name = "AtclSizControl";
            base.Size = new System.Drawing.Size(0xcb, 0x1b);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
