namespace Rfid.App {
    partial class TagPrintingForm {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent() {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioBtn2 = new System.Windows.Forms.RadioButton();
            this.radioBtn1 = new System.Windows.Forms.RadioButton();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblWrtMode = new System.Windows.Forms.Label();
            this.lblWrtModeHeader = new System.Windows.Forms.Label();
            this.lblReqCnt = new System.Windows.Forms.Label();
            this.lblReqCntHeader = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblPcnt = new System.Windows.Forms.Label();
            this.txtMsg = new System.Windows.Forms.TextBox();
            this.btnPause = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.processLog = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblStatusMsg = new System.Windows.Forms.Label();
            this.rsltListView = new System.Windows.Forms.ListView();
            this.colHeader_1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colHeader_2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colHeader_3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colHeader_4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.btnSaveExcel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(924, 60);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("맑은 고딕", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(16, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(837, 40);
            this.label1.TabIndex = 0;
            this.label1.Text = "사용할 태그 종류에 따라 RFID 관련 설정이 다를수 있으므로, 이전화면의 프린터설정에서 정확히 설정값이 지정되어 있는지\r\n확인하고 아래에서 태그종류를 지정한 후 발행시작 버튼을 클릭하세요 !!";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioBtn2);
            this.groupBox2.Controls.Add(this.radioBtn1);
            this.groupBox2.Location = new System.Drawing.Point(13, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 169);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "태그종류";
            // 
            // radioBtn2
            // 
            this.radioBtn2.AutoSize = true;
            this.radioBtn2.Location = new System.Drawing.Point(17, 47);
            this.radioBtn2.Name = "radioBtn2";
            this.radioBtn2.Size = new System.Drawing.Size(195, 16);
            this.radioBtn2.TabIndex = 3;
            this.radioBtn2.TabStop = true;
            this.radioBtn2.Text = "고리형 태그 (라벨너비 : 56mm)";
            this.radioBtn2.UseVisualStyleBackColor = true;
            this.radioBtn2.CheckedChanged += new System.EventHandler(this.radioBtn2_CheckedChanged);
            // 
            // radioBtn1
            // 
            this.radioBtn1.AutoSize = true;
            this.radioBtn1.Checked = true;
            this.radioBtn1.Location = new System.Drawing.Point(17, 20);
            this.radioBtn1.Name = "radioBtn1";
            this.radioBtn1.Size = new System.Drawing.Size(179, 16);
            this.radioBtn1.TabIndex = 0;
            this.radioBtn1.TabStop = true;
            this.radioBtn1.Text = "일반라벨 (라벨너비 : 94mm)";
            this.radioBtn1.UseVisualStyleBackColor = true;
            this.radioBtn1.CheckedChanged += new System.EventHandler(this.radioBtn1_CheckedChanged);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Verdana", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.ForeColor = System.Drawing.Color.Red;
            this.btnPrint.Location = new System.Drawing.Point(20, 86);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(249, 62);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "발행시작";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lblWrtMode);
            this.groupBox3.Controls.Add(this.lblWrtModeHeader);
            this.groupBox3.Controls.Add(this.lblReqCnt);
            this.groupBox3.Controls.Add(this.lblReqCntHeader);
            this.groupBox3.Controls.Add(this.btnPrint);
            this.groupBox3.Location = new System.Drawing.Point(251, 92);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(289, 169);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "태그발행 요청정보";
            // 
            // lblWrtMode
            // 
            this.lblWrtMode.AutoSize = true;
            this.lblWrtMode.Location = new System.Drawing.Point(97, 44);
            this.lblWrtMode.Name = "lblWrtMode";
            this.lblWrtMode.Size = new System.Drawing.Size(165, 12);
            this.lblWrtMode.TabIndex = 3;
            this.lblWrtMode.Text = "신규발행 / 재발행 / 시험발행";
            // 
            // lblWrtModeHeader
            // 
            this.lblWrtModeHeader.AutoSize = true;
            this.lblWrtModeHeader.Location = new System.Drawing.Point(26, 44);
            this.lblWrtModeHeader.Name = "lblWrtModeHeader";
            this.lblWrtModeHeader.Size = new System.Drawing.Size(65, 12);
            this.lblWrtModeHeader.TabIndex = 1;
            this.lblWrtModeHeader.Text = "발행구분 : ";
            // 
            // lblReqCnt
            // 
            this.lblReqCnt.AutoSize = true;
            this.lblReqCnt.Location = new System.Drawing.Point(97, 24);
            this.lblReqCnt.Name = "lblReqCnt";
            this.lblReqCnt.Size = new System.Drawing.Size(11, 12);
            this.lblReqCnt.TabIndex = 2;
            this.lblReqCnt.Text = "0";
            // 
            // lblReqCntHeader
            // 
            this.lblReqCntHeader.AutoSize = true;
            this.lblReqCntHeader.Location = new System.Drawing.Point(26, 24);
            this.lblReqCntHeader.Name = "lblReqCntHeader";
            this.lblReqCntHeader.Size = new System.Drawing.Size(65, 12);
            this.lblReqCntHeader.TabIndex = 0;
            this.lblReqCntHeader.Text = "대상수량 : ";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(20, 44);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(322, 23);
            this.progressBar1.TabIndex = 1;
            // 
            // lblPcnt
            // 
            this.lblPcnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPcnt.Location = new System.Drawing.Point(272, 42);
            this.lblPcnt.Name = "lblPcnt";
            this.lblPcnt.Size = new System.Drawing.Size(111, 27);
            this.lblPcnt.TabIndex = 2;
            this.lblPcnt.Text = "100%";
            this.lblPcnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMsg
            // 
            this.txtMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMsg.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtMsg.Location = new System.Drawing.Point(21, 21);
            this.txtMsg.Name = "txtMsg";
            this.txtMsg.ReadOnly = true;
            this.txtMsg.Size = new System.Drawing.Size(276, 14);
            this.txtMsg.TabIndex = 0;
            // 
            // btnPause
            // 
            this.btnPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPause.Location = new System.Drawing.Point(780, 560);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(75, 23);
            this.btnPause.TabIndex = 10;
            this.btnPause.Text = "일시중지";
            this.btnPause.UseVisualStyleBackColor = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(861, 560);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // processLog
            // 
            this.processLog.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processLog.BackColor = System.Drawing.SystemColors.Window;
            this.processLog.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.processLog.Location = new System.Drawing.Point(514, 289);
            this.processLog.MaxLength = 1000000;
            this.processLog.Multiline = true;
            this.processLog.Name = "processLog";
            this.processLog.ReadOnly = true;
            this.processLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.processLog.Size = new System.Drawing.Size(422, 248);
            this.processLog.TabIndex = 7;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.lblStatusMsg);
            this.groupBox4.Controls.Add(this.txtMsg);
            this.groupBox4.Controls.Add(this.progressBar1);
            this.groupBox4.Controls.Add(this.lblPcnt);
            this.groupBox4.Location = new System.Drawing.Point(546, 92);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(389, 169);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "발행상태";
            // 
            // lblStatusMsg
            // 
            this.lblStatusMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusMsg.Font = new System.Drawing.Font("굴림", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lblStatusMsg.Location = new System.Drawing.Point(19, 85);
            this.lblStatusMsg.Name = "lblStatusMsg";
            this.lblStatusMsg.Size = new System.Drawing.Size(353, 27);
            this.lblStatusMsg.TabIndex = 3;
            this.lblStatusMsg.Text = "발행대기";
            this.lblStatusMsg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rsltListView
            // 
            this.rsltListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rsltListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHeader_1,
            this.colHeader_2,
            this.colHeader_3,
            this.colHeader_4});
            this.rsltListView.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.rsltListView.FullRowSelect = true;
            this.rsltListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.rsltListView.Location = new System.Drawing.Point(13, 289);
            this.rsltListView.MultiSelect = false;
            this.rsltListView.Name = "rsltListView";
            this.rsltListView.Size = new System.Drawing.Size(495, 248);
            this.rsltListView.TabIndex = 5;
            this.rsltListView.UseCompatibleStateImageBehavior = false;
            this.rsltListView.View = System.Windows.Forms.View.Details;
            // 
            // colHeader_1
            // 
            this.colHeader_1.Text = "순번";
            this.colHeader_1.Width = 40;
            // 
            // colHeader_2
            // 
            this.colHeader_2.Text = "구입일련번호";
            this.colHeader_2.Width = 110;
            // 
            // colHeader_3
            // 
            this.colHeader_3.Text = "태그ID";
            this.colHeader_3.Width = 200;
            // 
            // colHeader_4
            // 
            this.colHeader_4.Text = "발행일시";
            this.colHeader_4.Width = 125;
            // 
            // btnSaveExcel
            // 
            this.btnSaveExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveExcel.Location = new System.Drawing.Point(12, 560);
            this.btnSaveExcel.Name = "btnSaveExcel";
            this.btnSaveExcel.Size = new System.Drawing.Size(132, 23);
            this.btnSaveExcel.TabIndex = 9;
            this.btnSaveExcel.Text = "발행결과 엑셀저장";
            this.btnSaveExcel.UseVisualStyleBackColor = true;
            this.btnSaveExcel.Click += new System.EventHandler(this.btnSaveExcel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "태그발행 결과";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(517, 274);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "태그발행 로그";
            // 
            // TagPrintingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 595);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnSaveExcel);
            this.Controls.Add(this.rsltListView);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.processLog);
            this.Controls.Add(this.btnPause);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.Name = "TagPrintingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "태그발행";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagPrintingForm_FormClosing);
            this.Load += new System.EventHandler(this.TagPrintingForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioBtn2;
        private System.Windows.Forms.RadioButton radioBtn1;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblWrtMode;
        private System.Windows.Forms.Label lblWrtModeHeader;
        private System.Windows.Forms.Label lblReqCnt;
        private System.Windows.Forms.Label lblReqCntHeader;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblPcnt;
        private System.Windows.Forms.TextBox txtMsg;
        private System.Windows.Forms.Button btnPause;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox processLog;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListView rsltListView;
        private System.Windows.Forms.ColumnHeader colHeader_1;
        private System.Windows.Forms.ColumnHeader colHeader_2;
        private System.Windows.Forms.ColumnHeader colHeader_3;
        private System.Windows.Forms.ColumnHeader colHeader_4;
        private System.Windows.Forms.Button btnSaveExcel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblStatusMsg;
    }
}
