/*
 * Trims the typed ID, checks it with Login.checkAuth and, on success, closes with OK. Program.Main
 * opens the main window only on that result.
 */
using System;
using System.Windows.Forms;
using Rfid.App.BizDac;
using Rfid.Data.User;

namespace Rfid.App
{
    /// <summary>
    /// Asks for a user ID and lets in only one that slfanrfidauth knows; it then becomes
    /// ConfigManager.LoginMember.
    /// </summary>
    public class LoginForm : Form
    {
        private Label lblUserId;
        private TextBox txtUserId;
        private Button btnLogin;
        private Button btnCancel;

        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An unknown ID or a database error only shows a message and leaves the form open for
        /// another try. Cancel closes the form with a Cancel result, and the Enter key presses the
        /// login button.
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string userId = this.txtUserId.Text.Trim();
            try
            {
                if (new Login(userId).checkAuth())
                {
                    ConfigManager.LoginMember = new Member(userId);
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    MessageBox.Show("등록되지 않은 사용자 ID 입니다.", "로그인", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("사용자 확인 중 오류가 발생하였습니다.\r\n환경설정의 데이터베이스 연결정보를 확인하여 주십시오.\r\n" + ex.Message,
                    "로그인", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblUserId = new Label();
            this.txtUserId = new TextBox();
            this.btnLogin = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblUserId.AutoSize = true;
            this.lblUserId.Location = new System.Drawing.Point(20, 24);
            this.lblUserId.Text = "사용자 ID :";
            this.txtUserId.Location = new System.Drawing.Point(96, 20);
            this.txtUserId.Name = "txtUserId";
            this.txtUserId.Size = new System.Drawing.Size(150, 21);
            this.txtUserId.TabIndex = 0;
            this.btnLogin.Location = new System.Drawing.Point(90, 56);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 25);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "로그인";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(171, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.AcceptButton = this.btnLogin;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 96);
            this.Controls.AddRange(new Control[] { this.lblUserId, this.txtUserId, this.btnLogin, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "로그인";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
