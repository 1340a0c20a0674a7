namespace Rfid.App
{
    partial class RFIDTagManager
    {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RFIDTagManager));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.queryCount = new Rfid.App.Controls.QueryCountControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnReqRemove = new System.Windows.Forms.Button();
            this.btnChoice = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.mtbTo = new System.Windows.Forms.TextBox();
            this.mtbFrom = new System.Windows.Forms.TextBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.lblTarget = new System.Windows.Forms.Label();
            this.radioTarget = new System.Windows.Forms.RadioButton();
            this.radioTarget2 = new System.Windows.Forms.RadioButton();
            this.radioTarget3 = new System.Windows.Forms.RadioButton();
            this.btnRePrint = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnTestPrint = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExportExcel = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnSetup = new System.Windows.Forms.Button();
            this.btnEnvSetup = new System.Windows.Forms.Button();
            this.ucSearchCondition = new Rfid.App.Controls.SearchConditionControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnExit = new System.Windows.Forms.Button();
            this.companyFooter = new System.Windows.Forms.PictureBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblVerStr = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgRfidList = new System.Windows.Forms.DataGridView();
            this.sno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purc_sno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atcl_cat_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atcl_siz_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atcl_cat_nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.atcl_siz_nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chg_ymd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dept_nm = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chg_amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purc_ymd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tag_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.code_ctn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chg_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.depo_plc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.update_date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyFooter)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRfidList)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.queryCount);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBoxTitle);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(940, 284);
            this.panel1.TabIndex = 1;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // queryCount
            // 
            this.queryCount.AutoSize = true;
            this.queryCount.BackColor = System.Drawing.Color.Transparent;
            this.queryCount.DisplayCount = "";
            this.queryCount.Location = new System.Drawing.Point(557, 258);
            this.queryCount.Name = "queryCount";
            this.queryCount.Size = new System.Drawing.Size(371, 23);
            this.queryCount.TabIndex = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnReqRemove);
            this.groupBox2.Controls.Add(this.btnChoice);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.mtbTo);
            this.groupBox2.Controls.Add(this.mtbFrom);
            this.groupBox2.Controls.Add(this.pictureBox4);
            this.groupBox2.Controls.Add(this.lblTarget);
            this.groupBox2.Controls.Add(this.radioTarget);
            this.groupBox2.Controls.Add(this.radioTarget2);
            this.groupBox2.Controls.Add(this.radioTarget3);
            this.groupBox2.Controls.Add(this.btnRePrint);
            this.groupBox2.Controls.Add(this.btnPrint);
            this.groupBox2.Controls.Add(this.btnTestPrint);
            this.groupBox2.Location = new System.Drawing.Point(12, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(919, 46);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // btnReqRemove
            // 
            this.btnReqRemove.BackColor = System.Drawing.Color.Transparent;
            this.btnReqRemove.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReqRemove.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnReqRemove.FlatAppearance.BorderSize = 2;
            this.btnReqRemove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnReqRemove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnReqRemove.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnReqRemove.Image = ((System.Drawing.Image)(resources.GetObject("btnReqRemove.Image")));
            this.btnReqRemove.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReqRemove.Location = new System.Drawing.Point(508, 13);
            this.btnReqRemove.Name = "btnReqRemove";
            this.btnReqRemove.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.btnReqRemove.Size = new System.Drawing.Size(112, 27);
            this.btnReqRemove.TabIndex = 22;
            this.btnReqRemove.Text = "태그정보 삭제";
            this.btnReqRemove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnReqRemove.UseVisualStyleBackColor = false;
            this.btnReqRemove.Click += new System.EventHandler(this.btnReqRemove_Click);
            // 
            // btnChoice
            // 
            this.btnChoice.BackColor = System.Drawing.Color.Transparent;
            this.btnChoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChoice.Enabled = false;
            this.btnChoice.Location = new System.Drawing.Point(429, 17);
            this.btnChoice.Name = "btnChoice";
            this.btnChoice.Size = new System.Drawing.Size(46, 21);
            this.btnChoice.TabIndex = 21;
            this.btnChoice.Text = "선택";
            this.btnChoice.UseVisualStyleBackColor = false;
            this.btnChoice.Click += new System.EventHandler(this.btnChoice_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(364, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "~";
            // 
            // mtbTo
            // 
            this.mtbTo.Enabled = false;
            this.mtbTo.Location = new System.Drawing.Point(380, 17);
            this.mtbTo.Name = "mtbTo";
            this.mtbTo.Size = new System.Drawing.Size(43, 21);
            this.mtbTo.TabIndex = 19;
            this.mtbTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtbTo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mtbTo_KeyPress);
            this.mtbTo.Leave += new System.EventHandler(this.mtbTo_Leave);
            // 
            // mtbFrom
            // 
            this.mtbFrom.Enabled = false;
            this.mtbFrom.Location = new System.Drawing.Point(316, 17);
            this.mtbFrom.Name = "mtbFrom";
            this.mtbFrom.Size = new System.Drawing.Size(43, 21);
            this.mtbFrom.TabIndex = 15;
            this.mtbFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtbFrom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.mtbFrom_KeyPress);
            this.mtbFrom.Leave += new System.EventHandler(this.mtbFrom_Leave);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(16, 22);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(12, 12);
            this.pictureBox4.TabIndex = 14;
            this.pictureBox4.TabStop = false;
            // 
            // lblTarget
            // 
            this.lblTarget.AutoSize = true;
            this.lblTarget.Location = new System.Drawing.Point(34, 22);
            this.lblTarget.Name = "lblTarget";
            this.lblTarget.Size = new System.Drawing.Size(69, 12);
            this.lblTarget.TabIndex = 13;
            this.lblTarget.Text = "발행대상  : ";
            // 
            // radioTarget
            // 
            this.radioTarget.AutoSize = true;
            this.radioTarget.Location = new System.Drawing.Point(109, 20);
            this.radioTarget.Name = "radioTarget";
            this.radioTarget.Size = new System.Drawing.Size(47, 16);
            this.radioTarget.TabIndex = 16;
            this.radioTarget.Text = "전체";
            this.radioTarget.UseVisualStyleBackColor = true;
            this.radioTarget.CheckedChanged += new System.EventHandler(this.radioTarget_CheckedChanged);
            // 
            // radioTarget2
            // 
            this.radioTarget2.AutoSize = true;
            this.radioTarget2.BackColor = System.Drawing.Color.Transparent;
            this.radioTarget2.Checked = true;
            this.radioTarget2.Location = new System.Drawing.Point(162, 20);
            this.radioTarget2.Name = "radioTarget2";
            this.radioTarget2.Size = new System.Drawing.Size(71, 16);
            this.radioTarget2.TabIndex = 17;
            this.radioTarget2.TabStop = true;
            this.radioTarget2.Text = "직접선택";
            this.radioTarget2.UseVisualStyleBackColor = false;
            this.radioTarget2.CheckedChanged += new System.EventHandler(this.radioTarget2_CheckedChanged);
            // 
            // radioTarget3
            // 
            this.radioTarget3.AutoSize = true;
            this.radioTarget3.BackColor = System.Drawing.Color.Transparent;
            this.radioTarget3.Location = new System.Drawing.Point(239, 20);
            this.radioTarget3.Name = "radioTarget3";
            this.radioTarget3.Size = new System.Drawing.Size(71, 16);
            this.radioTarget3.TabIndex = 18;
            this.radioTarget3.Text = "범위지정";
            this.radioTarget3.UseVisualStyleBackColor = false;
            this.radioTarget3.CheckedChanged += new System.EventHandler(this.radioTarget3_CheckedChanged);
            // 
            // btnRePrint
            // 
            this.btnRePrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRePrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnRePrint.Image = ((System.Drawing.Image)(resources.GetObject("btnRePrint.Image")));
            this.btnRePrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRePrint.Location = new System.Drawing.Point(633, 13);
            this.btnRePrint.Name = "btnRePrint";
            this.btnRePrint.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.btnRePrint.Size = new System.Drawing.Size(75, 27);
            this.btnRePrint.TabIndex = 3;
            this.btnRePrint.Text = "재발행";
            this.btnRePrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRePrint.UseVisualStyleBackColor = false;
            this.btnRePrint.Click += new System.EventHandler(this.btnRePrint_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.Tomato;
            this.btnPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnPrint.Font = new System.Drawing.Font("돋움", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnPrint.ForeColor = System.Drawing.Color.White;
            this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
            this.btnPrint.Location = new System.Drawing.Point(800, 13);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(101, 27);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnTestPrint
            // 
            this.btnTestPrint.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnTestPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTestPrint.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnTestPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnTestPrint.Image")));
            this.btnTestPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTestPrint.Location = new System.Drawing.Point(714, 13);
            this.btnTestPrint.Name = "btnTestPrint";
            this.btnTestPrint.Padding = new System.Windows.Forms.Padding(3, 0, 2, 0);
            this.btnTestPrint.Size = new System.Drawing.Size(80, 27);
            this.btnTestPrint.TabIndex = 6;
            this.btnTestPrint.Text = "시험발행";
            this.btnTestPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTestPrint.UseVisualStyleBackColor = false;
            this.btnTestPrint.Click += new System.EventHandler(this.btnTestPrint_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.InitialImage")));
            this.pictureBox3.Location = new System.Drawing.Point(12, 260);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(68, 15);
            this.pictureBox3.TabIndex = 5;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.InitialImage")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 37);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(68, 15);
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.Image")));
            this.pictureBoxTitle.InitialImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.InitialImage")));
            this.pictureBoxTitle.Location = new System.Drawing.Point(576, 1);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(360, 49);
            this.pictureBoxTitle.TabIndex = 3;
            this.pictureBoxTitle.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.btnExportExcel);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.btnSetup);
            this.groupBox1.Controls.Add(this.btnEnvSetup);
            this.groupBox1.Controls.Add(this.ucSearchCondition);
            this.groupBox1.Location = new System.Drawing.Point(12, 50);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(0);
            this.groupBox1.Size = new System.Drawing.Size(919, 150);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnExportExcel
            // 
            this.btnExportExcel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportExcel.Image")));
            this.btnExportExcel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExportExcel.Location = new System.Drawing.Point(800, 49);
            this.btnExportExcel.Name = "btnExportExcel";
            this.btnExportExcel.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnExportExcel.Size = new System.Drawing.Size(101, 27);
            this.btnExportExcel.TabIndex = 10;
            this.btnExportExcel.Text = "엑 셀 저 장";
            this.btnExportExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportExcel.UseVisualStyleBackColor = false;
            this.btnExportExcel.Click += new System.EventHandler(this.btnExportExcel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Transparent;
            this.btnSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearch.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.Location = new System.Drawing.Point(800, 18);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSearch.Size = new System.Drawing.Size(101, 27);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "검     색";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnSetup
            // 
            this.btnSetup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnSetup.Image")));
            this.btnSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetup.Location = new System.Drawing.Point(800, 113);
            this.btnSetup.Name = "btnSetup";
            this.btnSetup.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSetup.Size = new System.Drawing.Size(101, 27);
            this.btnSetup.TabIndex = 4;
            this.btnSetup.Text = "프린터설정";
            this.btnSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetup.UseVisualStyleBackColor = false;
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // btnEnvSetup
            // 
            this.btnEnvSetup.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEnvSetup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEnvSetup.Image = ((System.Drawing.Image)(resources.GetObject("btnEnvSetup.Image")));
            this.btnEnvSetup.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEnvSetup.Location = new System.Drawing.Point(800, 82);
            this.btnEnvSetup.Name = "btnEnvSetup";
            this.btnEnvSetup.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnEnvSetup.Size = new System.Drawing.Size(101, 27);
            this.btnEnvSetup.TabIndex = 5;
            this.btnEnvSetup.Text = "환 경 설 정";
            this.btnEnvSetup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEnvSetup.UseVisualStyleBackColor = false;
            this.btnEnvSetup.Click += new System.EventHandler(this.btnEnvSetup_Click);
            // 
            // ucSearchCondition
            // 
            this.ucSearchCondition.BackColor = System.Drawing.Color.Gainsboro;
            this.ucSearchCondition.Location = new System.Drawing.Point(4, 10);
            this.ucSearchCondition.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ucSearchCondition.Name = "ucSearchCondition";
            this.ucSearchCondition.Size = new System.Drawing.Size(912, 144);
            this.ucSearchCondition.TabIndex = 0;
            this.ucSearchCondition.Load += new System.EventHandler(this.ucSearchCondition_Load);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnExit);
            this.panel2.Controls.Add(this.companyFooter);
            this.panel2.Controls.Add(this.statusStrip);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 606);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(940, 78);
            this.panel2.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.Location = new System.Drawing.Point(812, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnExit.Size = new System.Drawing.Size(120, 27);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "프로그램 종료";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // companyFooter
            // 
            this.companyFooter.Image = ((System.Drawing.Image)(resources.GetObject("companyFooter.Image")));
            this.companyFooter.Location = new System.Drawing.Point(3, 13);
            this.companyFooter.Name = "companyFooter";
            this.companyFooter.Size = new System.Drawing.Size(560, 40);
            this.companyFooter.TabIndex = 7;
            this.companyFooter.TabStop = false;
            // 
            // statusStrip
            // 
            this.statusStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel,
            this.lblVerStr});
            this.statusStrip.Location = new System.Drawing.Point(0, 56);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(940, 22);
            this.statusStrip.TabIndex = 0;
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = false;
            this.statusLabel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 2);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.statusLabel.Size = new System.Drawing.Size(500, 17);
            this.statusLabel.Text = "Ready";
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVerStr
            // 
            this.lblVerStr.AutoSize = false;
            this.lblVerStr.Name = "lblVerStr";
            this.lblVerStr.Size = new System.Drawing.Size(380, 17);
            this.lblVerStr.Text = "Ver.";
            this.lblVerStr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.AutoSize = true;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.Controls.Add(this.dgRfidList);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 284);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(940, 320);
            this.panel3.TabIndex = 3;
            // 
            // dgRfidList
            // 
            this.dgRfidList.AllowUserToAddRows = false;
            this.dgRfidList.AllowUserToDeleteRows = false;
            this.dgRfidList.AllowUserToOrderColumns = true;
            this.dgRfidList.AllowUserToResizeRows = false;
            this.dgRfidList.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dgRfidList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRfidList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgRfidList.ColumnHeadersHeight = 26;
            this.dgRfidList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgRfidList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sno,
            this.purc_sno,
            this.atcl_cat_no,
            this.atcl_siz_no,
            this.atcl_cat_nm,
            this.atcl_siz_nm,
            this.chg_ymd,
            this.dept_nm,
            this.chg_amt,
            this.purc_ymd,
            this.tag_type,
            this.code_ctn,
            this.chg_code,
            this.depo_plc,
            this.update_date});
            this.dgRfidList.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgRfidList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgRfidList.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgRfidList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgRfidList.EnableHeadersVisualStyles = false;
            this.dgRfidList.Location = new System.Drawing.Point(0, 0);
            this.dgRfidList.Name = "dgRfidList";
            this.dgRfidList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Khaki;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgRfidList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgRfidList.RowHeadersWidth = 20;
            this.dgRfidList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgRfidList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgRfidList.RowTemplate.Height = 23;
            this.dgRfidList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgRfidList.Size = new System.Drawing.Size(940, 320);
            this.dgRfidList.TabIndex = 13;
            this.dgRfidList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgRfidList_ColumnHeaderMouseClick);
            this.dgRfidList.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgRfidList_CurrentCellDirtyStateChanged);
            // 
            // sno
            // 
            this.sno.DataPropertyName = "sno";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Navy;
            this.sno.DefaultCellStyle = dataGridViewCellStyle5;
            this.sno.Frozen = true;
            this.sno.HeaderText = "순번";
            this.sno.Name = "sno";
            this.sno.ReadOnly = true;
            this.sno.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.sno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.sno.Width = 50;
            // 
            // purc_sno
            // 
            this.purc_sno.DataPropertyName = "purc_sno";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.purc_sno.DefaultCellStyle = dataGridViewCellStyle6;
            this.purc_sno.Frozen = true;
            this.purc_sno.HeaderText = "구입일련번호";
            this.purc_sno.Name = "purc_sno";
            this.purc_sno.ReadOnly = true;
            this.purc_sno.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.purc_sno.Width = 120;
            // 
            // atcl_cat_no
            // 
            this.atcl_cat_no.DataPropertyName = "atcl_cat_no";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.atcl_cat_no.DefaultCellStyle = dataGridViewCellStyle7;
            this.atcl_cat_no.HeaderText = "물품분류번호";
            this.atcl_cat_no.Name = "atcl_cat_no";
            this.atcl_cat_no.ReadOnly = true;
            this.atcl_cat_no.Width = 85;
            // 
            // atcl_siz_no
            // 
            this.atcl_siz_no.DataPropertyName = "atcl_siz_no";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.atcl_siz_no.DefaultCellStyle = dataGridViewCellStyle8;
            this.atcl_siz_no.HeaderText = "규격번호";
            this.atcl_siz_no.Name = "atcl_siz_no";
            this.atcl_siz_no.ReadOnly = true;
            this.atcl_siz_no.Width = 80;
            // 
            // atcl_cat_nm
            // 
            this.atcl_cat_nm.DataPropertyName = "atcl_cat_nm";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.atcl_cat_nm.DefaultCellStyle = dataGridViewCellStyle9;
            this.atcl_cat_nm.HeaderText = "물품명";
            this.atcl_cat_nm.Name = "atcl_cat_nm";
            this.atcl_cat_nm.ReadOnly = true;
            // 
            // atcl_siz_nm
            // 
            this.atcl_siz_nm.DataPropertyName = "atcl_siz_nm";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.atcl_siz_nm.DefaultCellStyle = dataGridViewCellStyle10;
            this.atcl_siz_nm.HeaderText = "규격명";
            this.atcl_siz_nm.Name = "atcl_siz_nm";
            this.atcl_siz_nm.ReadOnly = true;
            this.atcl_siz_nm.Width = 220;
            // 
            // chg_ymd
            // 
            this.chg_ymd.DataPropertyName = "chg_ymd";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.chg_ymd.DefaultCellStyle = dataGridViewCellStyle11;
            this.chg_ymd.HeaderText = "취득일자";
            this.chg_ymd.Name = "chg_ymd";
            this.chg_ymd.ReadOnly = true;
            this.chg_ymd.Width = 70;
            // 
            // dept_nm
            // 
            this.dept_nm.DataPropertyName = "dept_nm";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dept_nm.DefaultCellStyle = dataGridViewCellStyle12;
            this.dept_nm.HeaderText = "부서명";
            this.dept_nm.Name = "dept_nm";
            this.dept_nm.ReadOnly = true;
            // 
            // chg_amt
            // 
            this.chg_amt.DataPropertyName = "chg_amt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.chg_amt.DefaultCellStyle = dataGridViewCellStyle13;
            this.chg_amt.HeaderText = "취득금액";
            this.chg_amt.Name = "chg_amt";
            this.chg_amt.ReadOnly = true;
            this.chg_amt.Width = 80;
            // 
            // purc_ymd
            // 
            this.purc_ymd.DataPropertyName = "purc_ymd";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.purc_ymd.DefaultCellStyle = dataGridViewCellStyle14;
            this.purc_ymd.HeaderText = "구매일자";
            this.purc_ymd.Name = "purc_ymd";
            this.purc_ymd.ReadOnly = true;
            this.purc_ymd.Width = 70;
            // 
            // tag_type
            // 
            this.tag_type.DataPropertyName = "tag_form";
            this.tag_type.HeaderText = "태그코드";
            this.tag_type.Name = "tag_type";
            this.tag_type.ReadOnly = true;
            this.tag_type.Visible = false;
            this.tag_type.Width = 60;
            // 
            // code_ctn
            // 
            this.code_ctn.DataPropertyName = "code_ctn";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.code_ctn.DefaultCellStyle = dataGridViewCellStyle15;
            this.code_ctn.HeaderText = "태그종류";
            this.code_ctn.Name = "code_ctn";
            this.code_ctn.ReadOnly = true;
            this.code_ctn.Width = 60;
            // 
            // chg_code
            // 
            this.chg_code.DataPropertyName = "chg_code";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.chg_code.DefaultCellStyle = dataGridViewCellStyle16;
            this.chg_code.HeaderText = "물품상태";
            this.chg_code.Name = "chg_code";
            this.chg_code.ReadOnly = true;
            this.chg_code.Width = 65;
            // 
            // depo_plc
            // 
            this.depo_plc.DataPropertyName = "depo_plc";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.depo_plc.DefaultCellStyle = dataGridViewCellStyle17;
            this.depo_plc.HeaderText = "보관장소";
            this.depo_plc.Name = "depo_plc";
            this.depo_plc.ReadOnly = true;
            this.depo_plc.Width = 150;
            // 
            // update_date
            // 
            this.update_date.DataPropertyName = "update_date";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.update_date.DefaultCellStyle = dataGridViewCellStyle18;
            this.update_date.HeaderText = "최종반영일시";
            this.update_date.Name = "update_date";
            this.update_date.ReadOnly = true;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "xls";
            this.saveFileDialog1.FileName = "RFID자산목록";
            this.saveFileDialog1.Filter = "Excel 97 - 2003통합문서|*.xls";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "엑셀파일저장";
            // 
            // RFIDTagManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(940, 684);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(492, 135);
            this.Name = "RFIDTagManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "자산대장조회 및 태그발행";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RFIDTagManager_FormClosing);
            this.Load += new System.EventHandler(this.RFIDTagManager_Load);
            this.Resize += new System.EventHandler(this.RFIDTagManager_Resize);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.companyFooter)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRfidList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnRePrint;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.DataGridView dgRfidList;
        private System.Windows.Forms.Button btnSetup;
        private System.Windows.Forms.Button btnTestPrint;
        private System.Windows.Forms.PictureBox companyFooter;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.Button btnEnvSetup;
        private System.Windows.Forms.GroupBox groupBox2;
        internal Rfid.App.Controls.SearchConditionControl ucSearchCondition;
        private Rfid.App.Controls.QueryCountControl queryCount;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox mtbTo;
        internal System.Windows.Forms.TextBox mtbFrom;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Label lblTarget;
        internal System.Windows.Forms.RadioButton radioTarget;
        internal System.Windows.Forms.RadioButton radioTarget2;
        internal System.Windows.Forms.RadioButton radioTarget3;
        private System.Windows.Forms.Button btnChoice;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.Button btnReqRemove;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnExportExcel;
        private System.Windows.Forms.ToolStripStatusLabel lblVerStr;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.DataGridViewTextBoxColumn sno;
        private System.Windows.Forms.DataGridViewTextBoxColumn purc_sno;
        private System.Windows.Forms.DataGridViewTextBoxColumn atcl_cat_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn atcl_siz_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn atcl_cat_nm;
        private System.Windows.Forms.DataGridViewTextBoxColumn atcl_siz_nm;
        private System.Windows.Forms.DataGridViewTextBoxColumn chg_ymd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dept_nm;
        private System.Windows.Forms.DataGridViewTextBoxColumn chg_amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn purc_ymd;
        private System.Windows.Forms.DataGridViewTextBoxColumn tag_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn code_ctn;
        private System.Windows.Forms.DataGridViewTextBoxColumn chg_code;
        private System.Windows.Forms.DataGridViewTextBoxColumn depo_plc;
        private System.Windows.Forms.DataGridViewTextBoxColumn update_date;
    }
}
