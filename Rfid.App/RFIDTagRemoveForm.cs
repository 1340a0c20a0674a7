using System;
using System.Windows.Forms;
using Rfid.App.BizDac;
using Rfid.App.Exceptions;
using Rfid.Data.Tag;

namespace Rfid.App
{
    /// <summary>
    /// Requests the removal of printed tags with one reason for all of them, through
    /// SP_SLARFIDB_TAG_REMOVE. The first failure stops the request.
    /// </summary>
    public class RFIDTagRemoveForm : Form
    {
        private readonly TagParameter[] tags;
        private Label lblTags;
        private ListBox lstTags;
        private Label lblReason;
        private TextBox txtReason;
        private Button btnRequest;
        private Button btnClose;

        public RFIDTagRemoveForm(TagParameter[] tags)
        {
            this.tags = tags;
            InitializeComponent();
            foreach (TagParameter tag in tags)
            {
                this.lstTags.Items.Add(tag.retTagID);
            }
        }

        private void btnRequest_Click(object sender, EventArgs e)
        {
            string reason = this.txtReason.Text.Trim();
            if (reason.Length == 0)
            {
                MessageBox.Show("삭제요청 사유를 입력하여 주십시오.", "태그정보 삭제요청", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RfidDataTx dataTx = new RfidDataTx(ConfigManager.DatabaseConfig);
            try
            {
                foreach (TagParameter tag in tags)
                {
                    dataTx.RemoveRfidTagID(ConfigManager.DeviceConfig.SerialNo, tag.retTagID, ConfigManager.MachineAddress, reason,
                        ConfigManager.LoginMember.MemberId);
                }
                MessageBox.Show(String.Format("{0}건의 태그정보 삭제요청을 처리하였습니다.", tags.Length), "태그정보 삭제요청",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            catch (DbException ex)
            {
                MessageBox.Show(ex.Message, "태그정보 삭제요청 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblTags = new Label();
            this.lstTags = new ListBox();
            this.lblReason = new Label();
            this.txtReason = new TextBox();
            this.btnRequest = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lblTags.AutoSize = true;
            this.lblTags.Location = new System.Drawing.Point(12, 12);
            this.lblTags.Text = "삭제요청 대상 태그ID";
            this.lstTags.Location = new System.Drawing.Point(12, 30);
            this.lstTags.Name = "lstTags";
            this.lstTags.Size = new System.Drawing.Size(360, 124);
            this.lblReason.AutoSize = true;
            this.lblReason.Location = new System.Drawing.Point(12, 164);
            this.lblReason.Text = "삭제요청 사유";
            this.txtReason.Location = new System.Drawing.Point(12, 182);
            this.txtReason.Multiline = true;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(360, 60);
            this.txtReason.TabIndex = 0;
            this.btnRequest.Location = new System.Drawing.Point(216, 252);
            this.btnRequest.Name = "btnRequest";
            this.btnRequest.Size = new System.Drawing.Size(75, 25);
            this.btnRequest.TabIndex = 1;
            this.btnRequest.Text = "삭제요청";
            this.btnRequest.Click += new EventHandler(this.btnRequest_Click);
            this.btnClose.Location = new System.Drawing.Point(297, 252);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "닫기";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 289);
            this.Controls.AddRange(new Control[] { this.lblTags, this.lstTags, this.lblReason, this.txtReason, this.btnRequest, this.btnClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RFIDTagRemoveForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "태그정보 삭제요청";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
