/*
 * A Windows Forms user control for entering a cost range as two numbers, one from and one to. Each
 * box accepts only digit keystrokes and reformats itself with thousands separators whenever its
 * text changes. The Cost getter strips the separators from both boxes and parses them into one
 * shared two-element array, where an empty box counts as zero.
 */
namespace Rfid.App.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class CostControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Slot 0 holds the lower bound and slot 1 the upper bound. The getter refills this same
        /// array on every read.
        /// </summary>
        private long[] cost;
        private IContainer components;
        private System.Windows.Forms.Label lblCost;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mtbCost;
        private System.Windows.Forms.TextBox mtbCost2;

        public CostControl()
        {
            this.cost = new long[2];
            this.InitializeComponent();
        }

        private void mtbCost_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through. Pasted text is not filtered here.
            if (!char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('\b'))
            {
                e.Handled = true;
            }
        }

        private void mtbCost_TextChanged(object sender, EventArgs e)
        {
            if (this.mtbCost.Text != "")
            {
                long num;
                long.TryParse(this.mtbCost.Text.Replace(",", ""), out num);
                // For example, 1234567 becomes "1,234,567". Zero formats as an empty string, so
                // typing "0", or text that is no number or too large for a long, clears the box.
                // Setting Text raises TextChanged again, but the nested pass parses back to the
                // same number and yields the same string.
                this.mtbCost.Text = string.Format("{0:###,###,###,###}", num);
                // Reassigning Text moves the caret, so it is put back at the end to let typing
                // continue after the last digit.
                this.mtbCost.SelectionStart = this.mtbCost.Text.Length;
            }
        }

        private void mtbCost2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('\b'))
            {
                e.Handled = true;
            }
        }

        private void mtbCost2_TextChanged(object sender, EventArgs e)
        {
            if (this.mtbCost2.Text != "")
            {
                long num;
                long.TryParse(this.mtbCost2.Text.Replace(",", ""), out num);
                // Works the same way as mtbCost_TextChanged, but for the upper-bound box.
                this.mtbCost2.Text = string.Format("{0:###,###,###,###}", num);
                this.mtbCost2.SelectionStart = this.mtbCost2.Text.Length;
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
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CostControl));
            this.lblCost = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mtbCost = new System.Windows.Forms.TextBox();
            this.mtbCost2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            base.SuspendLayout();
            this.lblCost.AutoSize = true;
            this.lblCost.Location = new System.Drawing.Point(0x1a, 8);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(0x3b, 12);
            this.lblCost.TabIndex = 1;
            this.lblCost.Text = "OO금액 : ";
            this.pictureBox1.Image = (System.Drawing.Image)manager.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 12);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0xc4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "~";
            this.mtbCost.Location = new System.Drawing.Point(0x5c, 3);
            this.mtbCost.Name = "mtbCost";
            this.mtbCost.Size = new System.Drawing.Size(0x62, 0x15);
            this.mtbCost.TabIndex = 4;
            this.mtbCost.TextAlign = HorizontalAlignment.Right;
            this.mtbCost.TextChanged += new EventHandler(this.mtbCost_TextChanged);
            this.mtbCost.KeyPress += new KeyPressEventHandler(this.mtbCost_KeyPress);
            this.mtbCost2.Location = new System.Drawing.Point(0xd8, 3);
            this.mtbCost2.Name = "mtbCost2";
            this.mtbCost2.Size = new System.Drawing.Size(0x62, 0x15);
            this.mtbCost2.TabIndex = 5;
            this.mtbCost2.TextAlign = HorizontalAlignment.Right;
            this.mtbCost2.TextChanged += new EventHandler(this.mtbCost2_TextChanged);
            this.mtbCost2.KeyPress += new KeyPressEventHandler(this.mtbCost2_KeyPress);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.mtbCost2);
            base.Controls.Add(this.mtbCost);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.lblCost);
            base.Name = "CostControl";
            base.Size = new System.Drawing.Size(0x142, 0x1c);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Each read returns the same array instance, so a caller holding an earlier result sees it
        /// overwritten by the next read.
        /// </summary>
        public long[] Cost
        {
            get
            {
                string fromText = this.mtbCost.Text.Replace(",", "");
                string toText = this.mtbCost2.Text.Replace(",", "");
                if (fromText == "")
                {
                    this.cost[0] = 0L;
                }
                else
                {
                    // Trim plus long.Parse throws on text that is not a whole number within long's
                    // range.
                    this.cost[0] = long.Parse(fromText.Trim());
                }
                if (toText == "")
                {
                    this.cost[1] = 0L;
                }
                else
                {
                    this.cost[1] = long.Parse(toText.Trim());
                }
                return this.cost;
            }
            set
            {
                // The getter writes into whatever array is assigned here, so that array needs at
                // least two elements.
                this.cost = value;
            }
        }

        /// <summary>
        /// Write-only: it replaces the caption text of the label on the left.
        /// </summary>
        public string LabelName
        {
            set
            {
                this.lblCost.Text = value;
            }
        }
    }
}
