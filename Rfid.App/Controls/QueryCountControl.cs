/*
 * Shows a caption, an icon and a count text that the owner sets and reads back as a plain string.
 * The control does no counting or formatting itself.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Shows the count of the last search, e.g. "3건 / 120건".
    /// </summary>
    public class QueryCountControl : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblName;

        public QueryCountControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Starts empty, because the count label gets no text until something sets it.
        /// </summary>
        public string DisplayCount
        {
            get
            {
                return this.lblCount.Text;
            }
            set
            {
                this.lblCount.Text = value;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(QueryCountControl));
            this.lblCount = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(0x5c, 8);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(0, 12);
            this.lblCount.TabIndex = 10;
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
            this.lblName.Text = "조회건수 : ";
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.lblCount);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblName);
            base.Name = "QueryCountControl";
            base.Size = new System.Drawing.Size(0x173, 0x17);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
