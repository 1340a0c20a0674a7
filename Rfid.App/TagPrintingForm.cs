/*
 * Prints a batch of RFID tags on a background thread while the form shows progress, a log and a
 * result list. The user picks a tag type and starts the job. PrintTag then builds the label
 * strings for each TagParameter according to the test, rewrite or write mode and the ConfigManager
 * include flags, prints each one through TagPrinter, and records new tags through RfidDataTx. The
 * worker never touches controls directly: the Set… and Change… helpers marshal each update onto
 * the UI thread with Invoke. The buttons steer the job through the shared printStatus field,
 * pauseEvent and Thread.Abort. The form subscribes its own handlers to the JobFinished and
 * OneTagFinished events in the constructor and removes them when it closes.
 */
using Rfid.App.BizDac;
using Rfid.App.Exceptions;
using Rfid.App.TagPrint;
using Rfid.Data.Tag;
using Rfid.Data.User;
using Rfid.TagForm;
using RKLib.ExportData;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;


namespace Rfid.App {
    public partial class TagPrintingForm : Form
    {
        /// <summary>
        /// Values are stored as shorts in printStatus. The worker writes them, and the pause and
        /// close handlers read them to decide what a click does.
        /// </summary>
        private enum PrintingStatus : short {
            ST_READY = 0, ST_RUNNING = 1, ST_PAUSED = 2, ST_CANCEL = 3, ST_ERROR = 4, ST_FINISHED = 5
        }

        /// <summary>
        /// Set by the constructor or the radio buttons. At print start it is copied to
        /// RFIDTagManager, and the worker passes it to TagPrinter again for every tag.
        /// </summary>
        private TagTypes tagTypes;
        /// <summary>
        /// The worker overwrites note, rfidCode, splitTitle, retTagID and rewriteStr on each
        /// element in place, so whoever passed the array sees the generated values afterwards.
        /// </summary>
        private TagParameter[] tagParameters;
        /// <summary>
        /// When true, the test branch generates fresh values whatever printMode is, and the
        /// database update after printing is skipped.
        /// </summary>
        private bool isTest;
        /// <summary>
        /// Compared against the TagPrintMethod constants. In non-test mode, a value matching none
        /// of the branches makes the worker throw on the first tag.
        /// </summary>
        private short printMode;    //  신규(1), 시험(2), 재발행(3)
        /// <summary>
        /// Copied into every tag only in rewrite mode; test mode writes fixed text instead and
        /// write mode writes an empty string.
        /// </summary>
        private string rewriteStr;
        /// <summary>
        /// Replaced at print start by TagType.GetCode for the chosen type and passed to
        /// UpdateRfidSerialNo with each recorded tag.
        /// </summary>
        private string tagTypeCode = "01";
        /// <summary>
        /// The worker reads this after each pause wait; while it is true, the remaining iterations
        /// skip printing, although the loop still runs through them.
        /// </summary>
        private bool cancelRequested;
        /// <summary>
        /// Cleared by each radio handler and copied to RFIDTagManager when printing starts.
        /// </summary>
        private bool isAccessoryTag2 = false;

        /// <summary>
        /// Shared between the worker and the UI thread without a lock. Each side simply reads the
        /// latest value the other wrote.
        /// </summary>
        private short printStatus;

        /// <summary>
        /// Stays false until the worker has been started, so the close button can simply close the
        /// form before any job exists.
        /// </summary>
        private bool bStarted;
        private Thread printThread;

        /// <summary>
        /// Created signalled, so the worker's WaitOne passes straight through until the pause
        /// button resets it.
        /// </summary>
        public ManualResetEvent pauseEvent = new ManualResetEvent(true);

        public delegate void SetProgCallBack(int value);


        /// <summary>
        /// Both events are raised from the worker thread, so their handlers run there and must
        /// marshal any control access themselves.
        /// </summary>
        public event EventHandler<JobFinishedEventArgs> JobFinished;
        public event EventHandler<OneTagFinishedEventArgs> OneTagFinished;

        /// <summary>
        /// Base constructor, which every other constructor chains to. Without the other
        /// constructors, tagParameters stays null and printMode stays 0.
        /// </summary>
        public TagPrintingForm()
        {
            InitializeComponent();
            JobFinished += new EventHandler<JobFinishedEventArgs>(TagPrintingForm_JobFinished);
            OneTagFinished += new EventHandler<OneTagFinishedEventArgs>(TagPrintingForm_OneTagFinished);
            this.tagTypes = TagTypes.NORMAL_LABEL;
        }

        /// <summary>
        /// Chains to the base constructor and defaults to write mode, with isTest left false.
        /// </summary>
        public TagPrintingForm(TagParameter[] tagList, TagTypes tagTypes) : this()
        {
            this.tagParameters = tagList;
            this.tagTypes = tagTypes;
            this.printMode = TagPrintMethod.PRINT_MODE_WRITE;
        }

        /// <summary>
        /// isTest and printMode are assigned after the chained constructors, so they override the
        /// write-mode default.
        /// </summary>
        public TagPrintingForm(TagParameter[] tagList, bool isTest, short printMode, TagTypes tagTypes)
            : this(tagList, tagTypes)
        {
            this.isTest = isTest;
            this.printMode = printMode;
        }

        /// <summary>
        /// Adds the text that rewrite mode stamps into every tag's rewriteStr.
        /// </summary>
        public TagPrintingForm(TagParameter[] tagList, bool isTest, short printMode, string rewriteStr, TagTypes tagTypes)
            : this(tagList, isTest, printMode, tagTypes)
        {
            this.rewriteStr = rewriteStr;
        }


        /// <summary>
        /// CheckedChanged fires on the button being unchecked as well, so only the newly checked
        /// one changes tagTypes.
        /// </summary>
        private void radioBtn1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked) {
                this.tagTypes = TagTypes.NORMAL_LABEL;
                isAccessoryTag2 = false;
            }
        }

        private void radioBtn2_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked) {
                this.tagTypes = TagTypes.NECK_TAG;
                isAccessoryTag2 = false;
            }
        }

        private void radioBtn7_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills the request count and mode label. A printMode matching no case leaves the
        /// designer's placeholder text in lblWrtMode.
        /// </summary>
        private void TagPrintingForm_Load(object sender, EventArgs e)
        {
            if (tagParameters != null) {
                this.lblReqCnt.Text = tagParameters.Length.ToString();
            }
            switch (this.printMode)
            {
                case TagPrintMethod.PRINT_MODE_WRITE:
                    this.lblWrtMode.Text = "신규발행";
                    break;
                case TagPrintMethod.PRINT_MODE_REWRITE:
                    this.lblWrtMode.Text = "재발행";
                    break;
                case TagPrintMethod.PRINT_MODE_TEST:
                    this.lblWrtMode.Text = "시험발행";
                    break;
            }

            // Checking radioBtn2 unchecks radioBtn1, and both handlers fire; only the checked
            // one's handler sets NECK_TAG.
            switch (this.tagTypes)
            {
                case TagTypes.NORMAL_LABEL:
                    this.radioBtn1.Checked = true;
                    break;
                case TagTypes.NECK_TAG:
                    this.radioBtn2.Checked = true;
                    break;
                // radioBtn1 is already checked by the designer, so setting it again raises no
                // CheckedChanged. A type such as SMALL_TAG therefore stays in tagTypes even though
                // the first radio button shows as selected.
                default:
                    this.radioBtn1.Checked = true;
                    break;
            }
            // The pause button only appears once a job has started.
            this.btnPause.Hide();
        }

        /// <summary>
        /// Asks for confirmation, pushes the tag settings into the shared printer classes, locks
        /// the start and close buttons, and launches PrintTag on a new thread.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            string msg = "";

            // For a type other than the two listed, msg stays empty and the question shows no type
            // name.
            switch (tagTypes)
            { 
                case TagTypes.NORMAL_LABEL:
                    msg = "라벨형태그 (라벨너비 94mm)";
                    break;
                case TagTypes.NECK_TAG:
                    msg = "고리형태그 (라벨너비 56mm)";
                    break;
            }

            if (MessageBox.Show(String.Format("선택된 태그 : {0} 유형으로 태그를 발행하시겠습니까 ?", msg), "태그확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
                return;
            }

            // These static settings are assigned before the thread starts, so the worker reads
            // them already set.
            RFIDTagManager.tagTypes = tagTypes;
            RFIDTagManager.isAccessoryTag2 = this.isAccessoryTag2;

            // Close stays disabled while running. Pause can re-enable it as a cancel button, and
            // EnableCloseBtn re-enables it at the end.
            this.btnPrint.Enabled = false;
            this.btnClose.Enabled = false;
            this.btnPause.Show();

            this.printStatus = (short)PrintingStatus.ST_READY;
            //TagTypeCode 설정
            this.tagTypeCode = TagType.GetCode(this.tagTypes);

            ChangeRunningMessage("태그발행 시작중 ...");

            // The bar's maximum is the tag count, so each processed tag moves it by one step.
            this.progressBar1.Maximum = tagParameters.Length;

            printThread = new Thread(PrintTag);

            printThread.Start();
            // bStarted is set only after Start returns. Until then, btnClose_Click treats the form
            // as idle.
            bStarted = true;
        }

        /// <summary>
        /// Worker body. It validates the job, configures the printer port and form, then loops over
        /// the tags: generate strings, print, optionally record in the database, report. The
        /// finally block always posts the summary and raises JobFinished once the loop has been
        /// entered.
        /// </summary>
        private void PrintTag()
        {
            printStatus = (short)PrintingStatus.ST_RUNNING;

            int cnt = 0;

            // This return comes before the try, so JobFinished is not raised and no summary is
            // shown. The job counts as cancelled and the close button is re-enabled here instead.
            if (tagParameters == null || (cnt = tagParameters.Length) <= 0)
            {
                SetMessage("발행할 태그가 없습니다.");

                printStatus = (short)PrintingStatus.ST_CANCEL;
                EnableCloseBtn();
                ChangeRunningMessage("태그발행 취소됨");
                return;
            }
            // Port setup reads DeviceConfig: USB sets only the port name, while Ethernet sets the
            // IP and then the port number as text.
            SetMessage("태그를 발행하기 위해 준비 중입니다.");
            // 프린터 설정
            if (ConfigManager.DeviceConfig.PortType == (int)PortType.USB)
            {
                //Printer Port 설정
                TagPrinter.setPrintPort("USB");
            }
            else if (ConfigManager.DeviceConfig.PortType == (int)PortType.ETHERNET)
            {
                //Printer Port 설정
                TagPrinter.setPrintIP(ConfigManager.DeviceConfig.EthIp);
                TagPrinter.setPrintPort(ConfigManager.DeviceConfig.EthPort.ToString());
            }
            else
            {
                // This return also comes before the try, so, as with an empty list, no JobFinished
                // or summary follows.
                SetMessage("연결포트 지정이 잘못되었습니다.");
                ChangeRunningMessage("태그발행 취소됨");

                printStatus = (short)PrintingStatus.ST_CANCEL;
                EnableCloseBtn();
                return;
            }
            // The type-only overload is called first, then the overload that also passes the
            // chosen form, test flag, mode and rewrite text.
            TagPrinter.SetForm(tagTypes);
            TagPrinter.SetForm(TagFormSelector.GetForm(tagTypes), isTest, printMode, rewriteStr, tagTypes);

            Thread.Sleep(100);                                                                                         

            // A single database helper is used for every tag in the job.
            RfidDataTx dataTx = new RfidDataTx(ConfigManager.DatabaseConfig);

            int goodCnt = 0;          //성공한 건수
            int errCnt = 0;            //오류건수
            int progVal = 0;           //진형율
            // ret and ret_str are overwritten by every print attempt, so JobFinished reports the
            // code and description of the last tag tried.
            int ret = -1;
            string ret_str = "";

            try {
                for (int i = 0; i < cnt; i++)
                {
                    int result = -1;

                    // The count is raised before the pause wait and the cancel check, so every
                    // iteration adds one. It is written to file in the JobFinished handler.
                    ConfigManager.increasePrintingCount();

                    // pauseEvent is reset by the pause button, and this wait blocks the worker
                    // between tags. A pause therefore takes effect only before the next tag starts,
                    // never in the middle of a print.
                    pauseEvent.WaitOne();
                    if (!cancelRequested) 
                    {
                        // Example for the third of ten tags: the first placeholder is 10 and the
                        // second is 3.
                        SetMessage(String.Format("{0}번째 태그 중 {1}번째 태그를 발행하는 중입니다.", cnt, i + 1));
                        ChangeRunningMessage("태그발행중 ...");
                        // progVal only advances for tags actually processed. It becomes the row
                        // number in OneTagFinished and the bar value.
                        SetProgBar(++progVal);

                        // TagParameter 재생성
                        if (isTest)
                        {
                            // Test labels use the configured org and business codes, just like
                            // write mode; only rewriteStr differs.
                            string retTempOrgCode = ConfigManager.OrgConfig.OrgCode;
                            string retTemBizCode = ConfigManager.OrgConfig.BizCode;
                            string newStr = "";
                            try
                            {
                                // TopHeaderInclude "01" builds the header from purchaseSequence.
                                // "00" and any other value use itemClsNumber and specNumber.
                                if (ConfigManager.TopHeaderInclude == "00")
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                                }
                                else if (ConfigManager.TopHeaderInclude == "01")
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].purchaseSequence);
                                }
                                else
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                                }

                            }
                            catch (Exception vex)
                            {
                                // A generation failure stops the whole job, and the finally block
                                // still reports the counts.
                                errCnt++;
                                printStatus = (short)PrintingStatus.ST_ERROR;

                                ChangeRunningMessage("오류발생으로 중단됨");
                                MessageBox.Show(vex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                            string newRfidCode = TagSerialNoGenerator.GenerateRFCode(retTempOrgCode, retTemBizCode);
                            string newNoteStr = "";

                            // EtcStrInclude "00" uses itemClsNumber and specNumber. "01" and any
                            // other value use purchaseSequence.
                            if (ConfigManager.EtcStrInclude == "00")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                            }
                            else if (ConfigManager.EtcStrInclude == "01")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].purchaseSequence);
                            }
                            else
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].purchaseSequence);
                            }
                            string newTagId = TagSerialNoGenerator.GenerateFullTagID(retTempOrgCode, retTemBizCode);
                            tagParameters[i].note = newNoteStr;
                            tagParameters[i].rfidCode = newRfidCode;
                            tagParameters[i].splitTitle = newStr;
                            tagParameters[i].retTagID = newTagId;
                            tagParameters[i].rewriteStr = "테스트";
                        }
                        else if (printMode == TagPrintMethod.PRINT_MODE_REWRITE)
                        {
                            // The existing tag ID is cut by position: characters 0–2, 3–5, 6–7 and
                            // 8–19. It must be at least 20 characters long, or Substring throws
                            // and the general catch below stops the job.
                            string currentFullTagID = tagParameters[i].currentTagID;
                            string orgCode = currentFullTagID.Substring(0, 3);                 // 기관코드
                            string bizCode = currentFullTagID.Substring(3, 3);                 // 업종코드
                            string typeCode = currentFullTagID.Substring(6, 2);             // 태그구분
                            string serialNo = currentFullTagID.Substring(8, 12);                // 일련번호
                            string newTagStr = "";
                            if (ConfigManager.TopHeaderInclude == "00")
                            {
                                // The rebuilt header reuses the old org, business, type and serial
                                // parts and adds "-01:" plus either item and spec numbers or the
                                // purchase sequence.
                                newTagStr = String.Format("{0}-{1}-{2}-{3:12D}-01:{4}-{5}", orgCode, bizCode, typeCode, serialNo, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                            }
                            else if (ConfigManager.TopHeaderInclude == "01")
                            {
                                newTagStr = String.Format("{0}-{1}-{2}-{3:12D}-01:{4}", orgCode, bizCode, typeCode, serialNo, tagParameters[i].purchaseSequence);
                            }
                            else
                            {
                                newTagStr = String.Format("{0}-{1}-{2}-{3:12D}-01:{4}-{5}", orgCode, bizCode, typeCode, serialNo, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                            }
                            // Rewrite keeps the old serial: the RF code and full ID are built from
                            // the business code, type code and serial, not from freshly generated
                            // ones.
                            string newRfCode = TagSerialNoGenerator.GenerateRFCode(bizCode, typeCode, serialNo);                                                                                     // RFID바코드 생성
                            string newNoteStr = "";
                            if (ConfigManager.EtcStrInclude == "00")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStrRewrite(bizCode, typeCode, serialNo, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                            }
                            else if (ConfigManager.EtcStrInclude == "01")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStrRewrite(bizCode, typeCode, serialNo, tagParameters[i].purchaseSequence);
                            }
                            else
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStrRewrite(bizCode, typeCode, serialNo, tagParameters[i].purchaseSequence);
                            }
                            string newFullTagID = TagSerialNoGenerator.GenerateFullTagID(bizCode, typeCode, serialNo);                                                                                      // 전체 태그ID 생성

                            tagParameters[i].note = newNoteStr;
                            tagParameters[i].rfidCode = newRfCode;
                            tagParameters[i].splitTitle = newTagStr;
                            tagParameters[i].retTagID = newFullTagID;
                            tagParameters[i].rewriteStr = rewriteStr;
                        }
                        else if (printMode == TagPrintMethod.PRINT_MODE_WRITE)
                        {
                            // Same generation as the test branch, but rewriteStr is emptied, and a
                            // successful print is recorded in the database below.
                            string retTempOrgCode = ConfigManager.OrgConfig.OrgCode;
                            string retTemBizCode = ConfigManager.OrgConfig.BizCode;
                            string newStr = "";
                            try
                            {
                                if (ConfigManager.TopHeaderInclude == "00")
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                                }
                                else if (ConfigManager.TopHeaderInclude == "01")
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].purchaseSequence);
                                }
                                else
                                {
                                    newStr = TagSerialNoGenerator.GenerateTag(retTempOrgCode, retTemBizCode, tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                                }
                            }
                            catch (Exception vex)
                            {
                                errCnt++;
                                printStatus = (short)PrintingStatus.ST_ERROR;

                                ChangeRunningMessage("오류발생으로 중단됨");
                                MessageBox.Show(vex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                            string newRfidCode = TagSerialNoGenerator.GenerateRFCode(retTempOrgCode, retTemBizCode);

                            string newNoteStr = "";

                            if (ConfigManager.EtcStrInclude == "00")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].itemClsNumber, tagParameters[i].specNumber);
                            }
                            else if (ConfigManager.EtcStrInclude == "01")
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].purchaseSequence);
                            }
                            else
                            {
                                newNoteStr = TagSerialNoGenerator.GenerateNoteStr(retTempOrgCode, retTemBizCode,tagParameters[i].purchaseSequence);
                            }
                            string newTagId = TagSerialNoGenerator.GenerateFullTagID(retTempOrgCode, retTemBizCode);

                            tagParameters[i].note = newNoteStr;
                            tagParameters[i].rfidCode = newRfidCode;
                            tagParameters[i].splitTitle = newStr;
                            tagParameters[i].retTagID = newTagId;
                            tagParameters[i].rewriteStr = "";
                        }
                        else
                        {
                            // Thrown outside the inner try, so none of the inner catches handles
                            // it; only the finally block runs before it leaves the thread.
                            throw new Exception("태그발행에 필요한 데이터 생성 중 오류 발생");
                        }

                        // param refers to the same object just updated, so the printer receives
                        // the generated values.
                        TagParameter param = tagParameters[i];
                        string fullTagID = tagParameters[i].retTagID;

                        StringBuilder 실행화면Log = new StringBuilder();
                        실행화면Log.Append("================================================================\r\n");
                        실행화면Log.Append("발행일시 : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                        실행화면Log.Append("구입일련번호 : " + tagParameters[i].purchaseSequence + "\r\n");
                        실행화면Log.Append("규격명 : " + tagParameters[i].modelName + "\r\n");
                        실행화면Log.Append("태그ID : " + tagParameters[i].note + "\r\n");
                        SetLogMessage(실행화면Log.ToString());

                        try
                        {
                            // A non-empty returned label code counts as a printed tag. result
                            // carries the printer's status code either way, and it is turned into
                            // text for the reports.
                            string printedLabelCode = TagPrinter.Print(param, tagTypes, out result);
                            ret = result;
                            ret_str = TagPrinter.GetResultTypeDescription(result);
                            // Print / DB기록 성공시에만 goodCnt 증가
                            if (printedLabelCode != null && printedLabelCode.Length > 0)
                            {
                                SetLogMessage("발행결과 : OK " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");

                                // Only real jobs touch the database: write mode always records,
                                // rewrite mode records only as decided below, and test jobs are
                                // logged as SKIP.
                                if (!isTest && printMode == TagPrintMethod.PRINT_MODE_WRITE)
                                {
                                    SetLogMessage("프로시져 호출 시작 : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                    dataTx.UpdateRfidSerialNo(ConfigManager.DeviceConfig.SerialNo, fullTagID,
                                        ConfigManager.MachineAddress, param.purchaseSequence, tagTypeCode, ConfigManager.LoginMember.MemberId);
                                    SetLogMessage("프로시져 처리 종료 : OK " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                }
                                else if (!isTest && printMode == TagPrintMethod.PRINT_MODE_REWRITE)
                                {
                                    // Rewrite records only when the old ID ends in "00". Example:
                                    // an ID ending in "01", or in any other pair, is logged as
                                    // SKIP.
                                    if (param.currentTagID.Substring(param.currentTagID.Length - 2, 2).Trim() == "00")
                                    {
                                        SetLogMessage("프로시져 호출 시작 : " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                        dataTx.UpdateRfidSerialNo(ConfigManager.DeviceConfig.SerialNo, fullTagID,
                                            ConfigManager.MachineAddress, param.purchaseSequence, tagTypeCode, ConfigManager.LoginMember.MemberId);
                                        SetLogMessage("프로시져 처리 종료 : OK " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                    }
                                    else if (param.currentTagID.Substring(param.currentTagID.Length - 2, 2).Trim() == "01")
                                    {
                                        SetLogMessage("프로시져 호출 : SKIP " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                    }
                                    else
                                    {
                                        SetLogMessage("프로시져 호출 : SKIP " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                    }
                                }
                                else
                                {
                                    SetLogMessage("프로시져 호출 : SKIP " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                }

                                // Counted only after any database update has returned. If
                                // UpdateRfidSerialNo throws, the catches below count the tag as an
                                // error even though its label was printed.
                                goodCnt++;          //성공한 건수
                                SetLogMessage("================================================================\r\n");
                                // The row is added through this event only for successful tags.
                                OneTagFinished(this, new OneTagFinishedEventArgs(progVal, tagParameters[i], ret, ret_str));
                            }
                            else
                            {
                                // An empty label code stops the job after the error dialog,
                                // leaving the later tags uncounted, which the summary reports as
                                // cancelled.
                                errCnt++;
                                SetLogMessage("발행결과 : Fail(장애발생) " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                SetLogMessage("프로시져 호출 : SKIP " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                                printStatus = (short)PrintingStatus.ST_ERROR;
                                MessageBox.Show(String.Format("프린터에 장애가 발생하였습니다. \r\n문제 해결 후 다시 발행하여 주십시오 !!\r\n에러코드 : {0}, 에러내용 : {1}", ret, ret_str), "프린터 장애", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                break;
                            }
                        }
                        catch (RfidException vex)
                        {
                            errCnt++;
                            printStatus = (short)PrintingStatus.ST_ERROR;

                            ChangeRunningMessage("오류발생으로 중단됨");
                            MessageBox.Show("오류가 발생하였습니다.\r\n" + vex.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        catch (DbException e1)
                        {
                            errCnt++;
                            printStatus = (short)PrintingStatus.ST_ERROR;

                            ChangeRunningMessage("오류발생으로 중단됨");
                            MessageBox.Show(e1.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                        catch (Exception e1)
                        {
                            errCnt++;
                            printStatus = (short)PrintingStatus.ST_ERROR;

                            ChangeRunningMessage("오류발생으로 중단됨");
                            MessageBox.Show("예상하지 못한 오류가 발생하였습니다.\r\n" + e1.Message, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                }
                // A loop ending through cancelRequested also reaches ST_FINISHED here, because
                // only ST_ERROR is excluded.
                if (printStatus != (short)PrintingStatus.ST_ERROR)
                {
                    printStatus = (short)PrintingStatus.ST_FINISHED;

                    ChangeRunningMessage("태그발행 완료 ...");
                }
                return;
            }
            catch (ThreadAbortException)
            {
                // Reached when btnClose_Click aborts the thread. The status becomes ST_CANCEL so
                // the next close click can join and close, and the finally block below still runs.
                printStatus = (short)PrintingStatus.ST_CANCEL;
                return;
            }
            finally {
                // Cancelled is whatever was neither good nor failed. Example: cnt 10, goodCnt 4,
                // errCnt 1 gives 5 cancelled.
                SetMessage(String.Format("총 {0} 태그 중 성공:{1}, 실패{2}, 취소{3} 하였습니다.", cnt, goodCnt, errCnt, cnt - (goodCnt + errCnt)));
                // Forcing the bar to cnt makes it show 100% even when the job stopped early.
                SetProgBar(cnt);  // 마지막 100% 를 표시하기 위해
                SetLogMessage("Pringing job finished " + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "\r\n");
                // Raised from the worker, so the summary dialog appears no matter how the loop
                // ended.
                JobFinished(this, new JobFinishedEventArgs(cnt, goodCnt, errCnt, ret, ret_str));
            }
        }

        /// <summary>
        /// On the worker thread the call re-enters itself through Invoke. After Invoke returns, the
        /// worker computes the percentage again and calls SetLabel, which marshals as well.
        /// </summary>
        private void SetProgBar(int value)
        {
            if (progressBar1.InvokeRequired)
            {
                SetProgCallBack d = new SetProgCallBack(SetProgBar);
                this.Invoke(d, new object[] { value });
            }
            else
            {
                this.progressBar1.Value = value;
            }
            // Rounds the ratio to two decimals before scaling. Example: value 1 of Maximum 3 gives
            // 0.333, then 0.33, then 33%.
            int percent = (int)Math.Round(Math.Round((double)value / progressBar1.Maximum, 2) * 100);
            SetLabel(percent.ToString() + "%");
        }

        public delegate void SetMsgCallBack(string str);

        public delegate void SetLabelCallBack(string str);

        private void SetLabel(string str)
        {
            if (lblPcnt.InvokeRequired)
            {
                SetLabelCallBack d = new SetLabelCallBack(SetLabel);
                this.Invoke(d, new object[] { str });
            }
            else
            {
                this.lblPcnt.Text = str;
            }
        }

        private void SetMessage(string str) {
            if (txtMsg.InvokeRequired) {
                SetMsgCallBack d = new SetMsgCallBack(SetMessage);
                this.Invoke(d, new object[] { str });
            }
            else {
                txtMsg.Text = str;
            }
        }
        public delegate void SetLogMsgCallback(string str);
        /// <summary>
        /// The check uses txtMsg's thread, which is the same UI thread that owns processLog.
        /// AppendText keeps adding to the end of the log.
        /// </summary>
        private void SetLogMessage(string str) {
            if (txtMsg.InvokeRequired) {
                SetLogMsgCallback d = new SetLogMsgCallback(SetLogMessage);
                this.Invoke(d, new object[] { str });
            }
            else {
                processLog.AppendText(str);
            }
        }
        public delegate void SetCloseBtnCallback();
        /// <summary>
        /// Used at the end of a job or after an early cancel. It re-enables close and removes
        /// pause, because pausing no longer applies.
        /// </summary>
        private void EnableCloseBtn()
        {
            if (btnClose.InvokeRequired) {
                SetCloseBtnCallback d = new SetCloseBtnCallback(EnableCloseBtn);
                this.Invoke(d);
            }
            else {
                btnClose.Enabled = true;
                btnPause.Visible = false;
            }
            
        }

        /// <summary>
        /// Pause turns the close button into a cancel button. A click while paused resumes, which
        /// sets the event and puts the status back to running; in any other status it does nothing.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (printStatus == (short)PrintingStatus.ST_RUNNING)
            {
                pauseEvent.Reset();// 일시 중지
                (sender as Button).Text = "계속";
                // While paused, the close button is relabelled to act as a cancel, which
                // btnClose_Click carries out with Thread.Abort.
                this.btnClose.Enabled = true;
                this.btnClose.Text = "취소";
                printStatus = (short)PrintingStatus.ST_PAUSED;
            }
            else if (printStatus == (short)PrintingStatus.ST_PAUSED)
            {
                pauseEvent.Set();// 재시작
                (sender as Button).Text = "일시중지";
                // Resuming locks close again, matching its disabled state during an ordinary run.
                this.btnClose.Enabled = false;
                this.btnClose.Text = "확인";
                printStatus = (short)PrintingStatus.ST_RUNNING;
            }
        }

        /// <summary>
        /// Before a start it just closes. While a job is running or paused, the first click aborts
        /// the worker and the second click closes the form once the abort has set ST_CANCEL. A job
        /// that ended in error is aborted, joined for up to ten seconds, then closed in one click.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (!bStarted) { Close(); return; }

            // ST_READY also takes this branch, because btnPrint_Click sets it before the worker
            // switches to ST_RUNNING.
            if (printStatus != (short)PrintingStatus.ST_FINISHED && printStatus != (short)PrintingStatus.ST_CANCEL)
            {
                printThread.Abort();
                (sender as Button).Text = "닫기"; 

                if (printStatus == (short)PrintingStatus.ST_ERROR)
                {
                    printThread.Join(10000);
                    this.Close();
                    return;
                }
            }
            else if (printStatus == (short)PrintingStatus.ST_CANCEL ||
                printStatus == (short)PrintingStatus.ST_FINISHED)
            {
                // Joins the worker for up to ten seconds so FormClosing sees it ended, then
                // closes.
                printThread.Join(10000);
                this.Close();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It shows the summary, with the last print code and
        /// description, and then marshals the close-button change through EnableCloseBtn.
        /// </summary>
        private void TagPrintingForm_JobFinished(object sender, JobFinishedEventArgs e)
        {
            // The raised count goes to the file now, so a later ConfigManager.Initialize keeps it.
            ConfigManager.savePrintingCount(ConfigManager.PrtOutCnt);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("태그발행 작업이 완료되었습니다.");
            sb.AppendLine(String.Format("발행결과 : 요청건수({0}),  발행건수({1}),  오류건수({2})", e.TotCount, e.GoodCount, e.ErrCount));
            sb.AppendLine(String.Format("오류코드 : {0}, 오류내용 : {1}", e.ErrCode, e.Message));
            MessageBox.Show(sb.ToString(), "발행완료", MessageBoxButtons.OK, MessageBoxIcon.Information);

            EnableCloseBtn();
        }

        private void TagPrintingForm_OneTagFinished(object sender, OneTagFinishedEventArgs e)
        {
            AddToListView(e);
        }

        /// <summary>
        /// The form stays open while the worker runs; a paused job is cancelled with the close
        /// button first. Once the worker has ended, both handlers are unsubscribed so nothing is
        /// raised into the form while it closes.
        /// </summary>
        private void TagPrintingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (printThread != null && printThread.IsAlive)
            {
                e.Cancel = true;
                return;
            }
            JobFinished -= new EventHandler<JobFinishedEventArgs>(TagPrintingForm_JobFinished);
            OneTagFinished -= new EventHandler<OneTagFinishedEventArgs>(TagPrintingForm_OneTagFinished);
        }

        public delegate void ListViewHandler(OneTagFinishedEventArgs e);

        /// <summary>
        /// Adds one row per successful tag: row number, purchase sequence, generated tag ID and the
        /// time the row was added. It marshals to the UI thread when called from the worker.
        /// </summary>
        private void AddToListView(OneTagFinishedEventArgs e) 
        {
            if (rsltListView.InvokeRequired) {
                ListViewHandler d = new ListViewHandler(AddToListView);
                this.Invoke(d, new object[] { e });
            }
            else {
                ListViewItem item = new ListViewItem(e.Idx.ToString());
                item.SubItems.Add(e.TagParam.purchaseSequence);
                item.SubItems.Add(e.TagParam.retTagID);
                item.SubItems.Add(String.Format("{0:yyyy/MM/dd HH:mm:ss}", DateTime.Now));

                rsltListView.Items.Add(item);
                // Scrolls the new last row into view so the list follows progress.
                rsltListView.Items[rsltListView.Items.Count - 1].EnsureVisible();

            }            
        }
        public delegate void RunningMessageHandler(string msg);
        

        private void ChangeRunningMessage(string msg)
        {
            if (lblStatusMsg.InvokeRequired) {
                RunningMessageHandler d = new RunningMessageHandler(ChangeRunningMessage);
                this.Invoke(d, new object[] { msg });
            }
            else {
                this.lblStatusMsg.Text = msg;
            }
        }

        /// <summary>
        /// Copies the result list into a DataTable, with one column per subitem of the first row
        /// and one DataTable row per list row. It then hands the table, the file name and the
        /// header texts to ExportExcelForm.
        /// </summary>
        private void btnSaveExcel_Click(object sender, EventArgs e)
        {
            if (this.rsltListView.Items.Count <= 0) {
                MessageBox.Show("저장할 데이터가 없습니다.", "경고", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel 97 - 2003통합문서|*.xls";
            dlg.DefaultExt = "xls";
            dlg.RestoreDirectory = true;
            dlg.Title = "엑셀저장";

            if (dlg.ShowDialog() == DialogResult.OK) {
                if (!dlg.FileName.Equals(String.Empty)) {
                    FileInfo info = new FileInfo(dlg.FileName);
                    // The extension check is exact and case-sensitive, so a name ending in ".XLS"
                    // is rejected with the wrong-type message.
                    if (info.Extension.Equals(".xls")) {
                        // DataTable 생성
                        DataTable dt = new DataTable();
                        // The number of columns is taken from the first row. Every row built by
                        // AddToListView has four subitems, matching the four headers.
                        foreach (System.Windows.Forms.ListViewItem.ListViewSubItem item in this.rsltListView.Items[0].SubItems) {
                            dt.Columns.Add();
                        }

                        // DataTable 행 추가
                        foreach (System.Windows.Forms.ListViewItem row in this.rsltListView.Items) {
                            List<string> itmTxts = new List<string>();
                            foreach (System.Windows.Forms.ListViewItem.ListViewSubItem item in row.SubItems) {
                                itmTxts.Add(item.Text);
                            }
                            dt.Rows.Add(itmTxts.ToArray());
                        }

                        // 컬럼 명 설정
                        string[] columnNames = new string[this.rsltListView.Columns.Count];
                        int k = 0;
                        foreach (ColumnHeader header in this.rsltListView.Columns) {
                            columnNames[k++] = header.Text;
                        }

                        // 엑셀 파일로 생성
                        ExportExcelForm expExcel = new ExportExcelForm(dt, dlg.FileName, columnNames);
                        expExcel.ShowDialog();
                    }
                    else {
                        MessageBox.Show("파일타입이 잘못 지정되었습니다.");
                    }
                }
                else {
                    MessageBox.Show("저장할 파일명을 입력하여 주십시오");
                }
            }
        }

        /// <summary>
        /// Selects SMALL_TAG. For this type btnPrint_Click shows no type name, and Load falls to
        /// its default case.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as RadioButton).Checked) {
                this.tagTypes = TagTypes.SMALL_TAG;
                isAccessoryTag2 = false;
            }

        }
    }
}
