/*
 * Runs an RF write calibration for a tag printer from a WinForms dialog. btnCal_Click fills the
 * sweep fields from the printer model and the checked label kind, sizes the progress bar and
 * starts CalculateTag on a new thread. The worker sends setup commands through TagPrinter.SendStr,
 * times TagPrinter.WriteTag at each attenuation and stop position, and builds a text report. It
 * then lays the cells into a grid, ranks three-level windows by average write time and shows up to
 * three picks. Every screen change from the worker goes through the Set* helpers, which marshal
 * onto the UI thread with Invoke, and the form will not close while the worker is alive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using System.Threading;
using Rfid.App.TagPrint;

namespace Rfid.App.Controls
{
    public class FormCalibration : Form
    {
        /// <summary>
        /// Only compared with "BT-001" in btnCal_Click to choose the sweep ranges.
        /// </summary>
        private string prtModel;
        /// <summary>
        /// Stays null until the first calibration starts. btnClose_Click and OnFormClosing both
        /// check it before use.
        /// </summary>
        private Thread calibrationThread;

        /// <summary>
        /// The sweep bounds are written by btnCal_Click before the worker starts and only read by
        /// CalculateTag. Starting the thread after the writes lets the worker see them.
        /// </summary>
        private int startPos;
        /// <summary>
        /// Tries per cell and also the divisor of each cell's average, so it must be above zero.
        /// </summary>
        private int retry;
        private int maxRfAtten;
        private int minRfAtten;
        private int maxStopPos;

        private IContainer components = null;
        private Label label1;
        private RadioButton rdoLabel1;
        private RadioButton rdoLabel2;
        private Panel panel1;
        private Label label2;
        private Button btnClose;
        private ShapeContainer shapeContainer1;
        private LineShape lineShape1;
        private Button btnCal;
        private Label label3;
        private PictureBox pictureBox3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label fldResult3;
        private Label fldResult2;
        private Label fldResult1;
        private Label label10;
        private PictureBox pictureBox1;
        private Label label11;
        private Label fldRunningParam;
        private ProgressBar progressBar1;


        /// <summary>
        /// Each delegate matches one Set* helper, so a helper can hand itself to Invoke and run
        /// again on the UI thread.
        /// </summary>
        public delegate void SetProgCallBack(int iRfAnt, int iStopPos);
        public delegate void SetProgBarCallBack(int value);
        public delegate void SetCloseBtnEnable();
        public delegate void SetCalResult(int iRfAnt, int iStopPos, int priorty);

        public FormCalibration()
        {
            InitializeComponent();
            this.prtModel = "BT-002";
        }

        /// <summary>
        /// Chaining to this() builds the controls first, then the given model replaces the default.
        /// </summary>
        public FormCalibration(string prtModel)
            : this()
        {
            this.prtModel = prtModel;
        }

        /// <summary>
        /// One measured cell: attenuation, stop position and average write time in the units
        /// WriteTag returns.
        /// </summary>
        class MeasureData
        {
            public int iRfAtten;
            public int iStopPos;
            public int iDuration;
        }

        /// <summary>
        /// Sweeps attenuation from maxRfAtten down to minRfAtten and, for each, stop positions from
        /// startPos to maxStopPos in steps of 5. It then ranks three-level windows by average write
        /// time.
        /// </summary>
        private void CalculateTag()
        {
            // The sum of write times for the current cell. It is reset for each stop position.
            int consumeTick = 0;
            int progVal = 0;
            // Counts the cells already done at the current attenuation. It decides whether a step
            // command is sent and gives the final position reported after the row.
            int stepCnt = 0;
            int startPos1Cnt = 0;
            // One entry per cell, added in sweep order. The grid fill below relies on that order.
            List<MeasureData> measureArray = new List<MeasureData>();
            StringBuilder fldResult = new StringBuilder();

            // Sent once before the sweep. The matching command after the sweep is sent only if the
            // loop finishes.
            TagPrinter.SendStr("~HZ1,1,50,10,0,0,0\r\n");
            TagPrinter.SendStr("~HE0,0\r\n^E0\r\n^L\r\nE\r\n");

            // The report is built here and shown in one message box once ranking is done.
            fldResult.Append("====================================================\r\n");
            fldResult.Append(" 측정결과\r\n");
            fldResult.Append("====================================================\r\n");

            // Timing per level: about 1.8 s of waits, then for each cell up to retry writes, each
            // followed by 100 ms. Every cell but the first also waits 200 ms. For example, the
            // non-BT-001 first label runs 13 levels of 4 cells each.
            for (int i = maxRfAtten; i >= minRfAtten; i--)
            {
                DateTime startTime = System.DateTime.Now;
                TimeSpan resTick;
                // Busy-wait: Ticks / TicksPerMillisecond is milliseconds, so this spins about
                // 800 ms, holding this worker thread.
                do
                {
                    resTick = (System.DateTime.Now - startTime);
                } while (resTick.Ticks / (double)TimeSpan.TicksPerMillisecond <= 800);
                
                // Nothing is sent when startPos is zero.
                if (startPos > 0)
                {
                    TagPrinter.SendStr(String.Format("^M{0}\r\n", startPos));
                }

                // Sets the level under test to i. The 1 s wait that follows gives the printer time
                // before the first write.
                TagPrinter.SendStr(String.Format("~HS03,{0}\r\n", i));
                startTime = System.DateTime.Now;

                do
                {
                    resTick = (System.DateTime.Now - startTime);
                } while (resTick.Ticks / (double)TimeSpan.TicksPerMillisecond <= 1000);

                startPos1Cnt++;
                // Resetting per level means every row starts without the 5-step command, and the
                // row-end position starts counting again.
                stepCnt = 0;

                // The step is 5, so with 10..25, j takes 10, 15, 20 and 25. With 0..15 it takes 0,
                // 5, 10 and 15. If the span is not a multiple of 5, the last j falls short of
                // maxStopPos, and the integer division in iArrX matches this.
                for (int j = startPos; j <= maxStopPos; j = j + 5)
                {
                    // Invoke blocks, so the label shows this cell before any command for it is
                    // sent.
                    SetProgressString(i, j);

                    consumeTick = 0;

                    if (stepCnt > 0)
                    {
                        // Sent before every stop position but the first, and 5 matches the step of
                        // j.
                        TagPrinter.SendStr(String.Format("^M{0}\r\n", 5));

                        startTime = System.DateTime.Now;
                        do
                        {
                            resTick = (System.DateTime.Now - startTime);
                        } while (resTick.Ticks / (double)TimeSpan.TicksPerMillisecond <= 200);
                    }

                    // Counts failed writes in this cell. One failure is enough to end the tries.
                    int retryCnt = 0;
 
                    for (int k = 0; k < retry; k++)
                    {
                        // The result is treated as a time unless it is -1, which the code below
                        // counts as a failure.
                        int writeTime = TagPrinter.WriteTag(4, 4, "11223344", 5000);
                        
                        startTime = System.DateTime.Now;
                        do
                        {
                            resTick = (System.DateTime.Now - startTime);
                        } while (resTick.Ticks / (double)TimeSpan.TicksPerMillisecond <= 100);

                        // A failed write is charged 100000 so it drags the average far above any
                        // real response.
                        if (writeTime == -1)
                        {
                            writeTime = 100000;
                            retryCnt++;
                        }

                        // Successful times and the 100000 penalty go into the same sum.
                        consumeTick = consumeTick + writeTime;

                        // The first failure ends the tries for this cell. The remaining tries add
                        // nothing, but the sum is still divided by retry.
                        if (retryCnt >= 1)
                        {
                            break;
                        }
                    }

                    // A cell is recorded whether its writes succeeded or failed, so each row
                    // always has one entry per stop position.
                    MeasureData md = new MeasureData();
                    md.iRfAtten = i;
                    md.iStopPos = j;
                    // Integer division by retry, e.g. writes of 120 and 140 give 130, and a
                    // failure on the first of two tries gives 50000.
                    md.iDuration = (consumeTick / retry);

                    measureArray.Add(md);
                    // Each cell appears in the report as "attenuation/position : average", one
                    // line per level.
                    fldResult.Append(String.Format("{0}/{1} : {2}  ", i, j, md.iDuration));

                    stepCnt++;

                    // 프로그레스바 카운트
                    progVal++;
                    // progVal counts all cells across levels, so it never passes the Maximum set
                    // in btnCal_Click. A value outside the bar's range would make ProgressBar
                    // throw.
                    SetProgBar(progVal);
                }
				
                // Ends the report line for this level.
                fldResult.Append("\r\n");
                // The value equals the last stop position used, e.g. 10 + 5 * (4 - 1) = 25.
                TagPrinter.SendStr(String.Format("^B{0}\r\n", startPos + (5 * (stepCnt - 1))));
            }

            // Sent once after every level is measured, before ranking starts.
            TagPrinter.SendStr("~HZ3,3,100,10,0,1,1\r\n");

            // These must equal the number of values j and i took, or the grid fill overruns. E.g.
            // startPos 10 and maxStopPos 25 give 4 columns, and 28..16 gives 13 rows.
            int iArrX = (maxStopPos - startPos) / 5 + 1;
            int iArrY = maxRfAtten - minRfAtten + 1;

            // Indexed [stop-position index, level index]. Column x = 0 is startPos and row y = 0
            // is maxRfAtten.
            MeasureData[,] array = new MeasureData[iArrX, iArrY];
            // Slot 0 is the best pick and slot 2 the third. Each slot holds the middle cell of its
            // window.
            MeasureData[] resultArray = new MeasureData[] { null, null, null };

            // A window can rank only if its average is below 100000. With retry 2, a cell that
            // fails on its first try averages 50000, so windows that hold failures can still rank.
            int[] responseMin = new int[] {100000, 100000, 100000};

            int x = 0;
            int y = 0;
            // measureArray is ordered by attenuation from high to low, then stop position. So x is
            // the stop-position index, y = 0 is maxRfAtten, and y steps up each time x wraps at
            // iArrX.
            foreach (MeasureData md in measureArray)
            {
                // At the first entry x is 0 and y stays 0. Each later time x reaches iArrX, y
                // moves to the next level and x restarts at 0.
                if (x % iArrX == 0)
                {
                    if (x > 0)
                    {
                        y++;
                    }
                    x = 0;
                }
                array[x, y] = md;
                x++;
            }

            // All windows at all stop positions compete for the three slots. For example, 13
            // levels and 4 positions give 11 × 4 = 44 windows.
            for (x = 0; x < iArrX; x++)
            {
                // Each window is three adjacent attenuation levels at one stop position, so fewer
                // than three levels gives no windows and no recommendation.
                for (y = 0; y < (iArrY - 2); y++)
                {
                    // Integer average of the window, credited to its middle cell, e.g. (120 + 130
                    // + 170) / 3 = 140 picks the level in the middle.
                    int arrAvg = (array[x, y].iDuration + array[x, y + 1].iDuration + array[x, y + 2].iDuration) / 3;
                    // Keeps the three lowest averages in ascending order, shifting lower ranks
                    // down. A strict comparison lets the earlier window keep its rank on a tie.
                    if (arrAvg < responseMin[0])
                    {
                        // The shifts move both the averages and the cells, so responseMin[i]
                        // always describes resultArray[i].
                        responseMin[2] = responseMin[1];
                        responseMin[1] = responseMin[0];
                        responseMin[0] = arrAvg;

                        resultArray[2] = resultArray[1];
                        resultArray[1] = resultArray[0];
                        resultArray[0] = array[x, y + 1];
                    }
                    else if (arrAvg < responseMin[1])
                    {
                        responseMin[2] = responseMin[1];
                        responseMin[1] = arrAvg;

                        resultArray[2] = resultArray[1];
                        resultArray[1] = array[x, y + 1];
                    }
                    else if (arrAvg < responseMin[2])
                    {
                        responseMin[2] = arrAvg;
                        resultArray[2] = array[x, y + 1];
                    }
                }
            }

            // Slot index i is shown as priority i + 1, which picks fldResult1 to fldResult3.
            for (int i = 0; i < resultArray.Length; i++)
            {
                // A slot stays null when fewer than three windows exist, and its label is left
                // unchanged.
                if (resultArray[i] != null)
                {
                    SetCalResultString(resultArray[i].iRfAtten, resultArray[i].iStopPos, i + 1);
                }
            }

            // Shown from the worker thread, and it blocks there until dismissed. The close button
            // therefore stays disabled until the report is closed.
            MessageBox.Show(fldResult.ToString());
            // This is the worker's last step. btnCal is left disabled, so each form instance runs
            // one calibration.
            SetCloseEnable();

        }


        /// <summary>
        /// Both buttons are disabled before the worker starts. This stops a second sweep from
        /// sharing the same fields and keeps the form from closing mid-run.
        /// </summary>
        private void btnCal_Click(object sender, EventArgs e)
        {
            // 버튼 비활성화
            btnCal.Enabled = false;
            btnClose.Enabled = false;

            // These defaults are replaced in every branch below. Only retry = 2 survives
            // unchanged.
            startPos = 0;
            retry = 2;
            maxRfAtten = 18;
            minRfAtten = 14;
            maxStopPos = 25;

            // Any model other than "BT-001" takes the else branch, including the default from the
            // parameterless constructor.
            if (prtModel == "BT-001")
            {
                // 일반형
                if (rdoLabel1.Checked)
                {
                    startPos = 0;
                    maxStopPos = 15;

                    maxRfAtten = 23;
                    minRfAtten = 14;
                }
                else
                {
                    startPos = 0;
                    maxStopPos = 15;

                    maxRfAtten = 18;
                    minRfAtten = 6;
                }
            }
            else
            {
                // 일반형
                if (rdoLabel1.Checked)
                {
                    startPos = 10;
                    maxStopPos = 25;

                    maxRfAtten = 28;
                    minRfAtten = 16;
                }
                else
                {
                    startPos = 10;
                    maxStopPos = 25;

                    maxRfAtten = 20;
                    minRfAtten = 6;
                }
            }

            // One step per measured cell, e.g. (23 - 14 + 1) * (15 / 5 + 1) = 40. progVal ends
            // exactly at Maximum.
            progressBar1.Maximum = (maxRfAtten - minRfAtten + 1) * ((maxStopPos - startPos) / 5 + 1);

            // Measuring runs off the UI thread, so every screen update goes through the Set*
            // helpers.
            calibrationThread = new Thread(new ThreadStart(this.CalculateTag));
            // The field is assigned before Start, so OnFormClosing sees a live thread for the
            // whole run.
            calibrationThread.Start();
        }


        /// <summary>
        /// Stop Position/Atten값을 화면에 출력한다.
        /// </summary>
        /// <param name="iRfAnt">안테나 출력</param>
        /// <param name="iStopPos">안테나 정지위치</param>
        private void SetProgressString(int iRfAnt, int iStopPos)
        {
            // Invoke blocks the worker until the UI thread has applied the text.
            if (this.fldRunningParam.InvokeRequired)
            {
                // The delegate points back at this method, so the call runs again on the UI thread
                // and takes the else branch.
                SetProgCallBack sc = new SetProgCallBack(SetProgressString);
                this.Invoke(sc, new object[] { iRfAnt, iStopPos });
            }
            else
            {
                this.fldRunningParam.Text = String.Format("{0} / {1}", iRfAnt, iStopPos);
            }
        }

        /// <summary>
        /// 계산된 결과 값을 표시한다.
        /// </summary>
        /// <param name="iRfAnt">안테나 출력</param>
        /// <param name="iStopPos">안테나 정지위치</param>
        private void SetCalResultString(int iRfAnt, int iStopPos, int iPriority)
        {
            // The priority only selects which of the three labels is set. Any value other than 1,
            // 2 or 3 does nothing.
            if (iPriority == 1)
            {
                if (this.fldResult1.InvokeRequired)
                {
                    SetCalResult sc = new SetCalResult(SetCalResultString);
                    this.Invoke(sc, new object[] { iRfAnt, iStopPos, iPriority });
                }
                else
                {
                    this.fldResult1.Text = String.Format("{0} / {1}", iRfAnt, iStopPos);
                }
            }
            else if (iPriority == 2)
            {
                if (this.fldResult2.InvokeRequired)
                {
                    SetCalResult sc = new SetCalResult(SetCalResultString);
                    this.Invoke(sc, new object[] { iRfAnt, iStopPos, iPriority });
                }
                else
                {
                    this.fldResult2.Text = String.Format("{0} / {1}", iRfAnt, iStopPos);
                }

            }
            else if (iPriority == 3)
            {
                if (this.fldResult3.InvokeRequired)
                {
                    SetCalResult sc = new SetCalResult(SetCalResultString);
                    this.Invoke(sc, new object[] { iRfAnt, iStopPos, iPriority });
                }
                else
                {
                    this.fldResult3.Text = String.Format("{0} / {1}", iRfAnt, iStopPos);
                }
            }
        }

        /// <summary>
        /// 진행상황바의 값을 변경한다.
        /// </summary>
        /// <param name="value">진행상황 바의 값</param>
        private void SetProgBar(int value)
        {
            // Called from the worker once per measured cell, with values from 1 up to the bar's
            // Maximum.
            if (this.progressBar1.InvokeRequired)
            {
                SetProgBarCallBack sp = new SetProgBarCallBack(SetProgBar);
                this.Invoke(sp, new object[] { value });
            }
            else
            {
                this.progressBar1.Value = value;
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, so the button is enabled only after the report box
        /// is closed.
        /// </summary>
        private void SetCloseEnable()
        {
            if (this.btnClose.InvokeRequired)
            {
                SetCloseBtnEnable sc = new SetCloseBtnEnable(SetCloseEnable);
                this.Invoke(sc);
            }
            else
            {
                this.btnClose.Enabled = true;
            }
        }
        
        /// <summary>
        /// The button is enabled only after the worker's final Invoke, so the UI thread waiting in
        /// Join does not hold up a worker that is waiting for it.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (calibrationThread != null)
            {
                // The close button is only re-enabled as the worker's last step, so this wait is
                // normally short. It gives up after 10 seconds.
                calibrationThread.Join(10000);
            }
            // Close still passes through OnFormClosing, which cancels it if the worker outlived
            // the 10 second Join.
            this.Close();
        }

        /// <summary>
        /// The window stays open while a calibration runs, as the disabled close button does.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = calibrationThread != null && calibrationThread.IsAlive;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Standard designer cleanup. components is disposed only when it was created and the call
        /// comes from Dispose rather than a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and positions the controls, loads both pictures from the form's resources and
        /// wires the Click handlers of btnCal and btnClose. It leaves rdoLabel1 checked and shows "
        /// / " placeholders in the result and progress labels until the worker fills them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCalibration));
            this.label1 = new Label();
            this.rdoLabel1 = new RadioButton();
            this.rdoLabel2 = new RadioButton();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.btnClose = new Button();
            this.shapeContainer1 = new ShapeContainer();
            this.lineShape1 = new LineShape();
            this.btnCal = new Button();
            this.label3 = new Label();
            this.pictureBox3 = new PictureBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.fldResult3 = new Label();
            this.fldResult2 = new Label();
            this.fldResult1 = new Label();
            this.label10 = new Label();
            this.pictureBox1 = new PictureBox();
            this.label11 = new Label();
            this.fldRunningParam = new Label();
            this.progressBar1 = new ProgressBar();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(68, 54);
            this.label1.Name = "label1";
            this.label1.Size = new Size(61, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "태그종류 :";
            // 
            // rdoLabel1
            // 
            this.rdoLabel1.AutoSize = true;
            this.rdoLabel1.Checked = true;
            this.rdoLabel1.Location = new Point(4, 4);
            this.rdoLabel1.Name = "rdoLabel1";
            this.rdoLabel1.Size = new Size(83, 16);
            this.rdoLabel1.TabIndex = 1;
            this.rdoLabel1.TabStop = true;
            this.rdoLabel1.Text = "일반형라벨";
            this.rdoLabel1.UseVisualStyleBackColor = true;
            // 
            // rdoLabel2
            // 
            this.rdoLabel2.AutoSize = true;
            this.rdoLabel2.Location = new Point(94, 4);
            this.rdoLabel2.Name = "rdoLabel2";
            this.rdoLabel2.Size = new Size(83, 16);
            this.rdoLabel2.TabIndex = 2;
            this.rdoLabel2.Text = "고리형라벨";
            this.rdoLabel2.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdoLabel2);
            this.panel1.Controls.Add(this.rdoLabel1);
            this.panel1.Location = new Point(135, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(189, 24);
            this.panel1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(13, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(337, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "장착된 태그종류를 선택한 후 \"측정시작\" 버튼을 클릭하세요 !!";
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(309, 261);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(86, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new Point(0, 0);
            this.shapeContainer1.Margin = new Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Shape[] { this.lineShape1 });
            this.shapeContainer1.Size = new Size(407, 296);
            this.shapeContainer1.TabIndex = 6;
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape1
            // 
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 16;
            this.lineShape1.X2 = 384;
            this.lineShape1.Y1 = 84;
            this.lineShape1.Y2 = 84;
            // 
            // btnCal
            // 
            this.btnCal.Location = new Point(221, 261);
            this.btnCal.Name = "btnCal";
            this.btnCal.Size = new Size(82, 23);
            this.btnCal.TabIndex = 7;
            this.btnCal.Text = "측정시작";
            this.btnCal.UseVisualStyleBackColor = true;
            this.btnCal.Click += new EventHandler(this.btnCal_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(37, 152);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 9;
            this.label3.Text = "측정결과";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new Point(19, 152);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new Size(12, 12);
            this.pictureBox3.TabIndex = 10;
            this.pictureBox3.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(106, 173);
            this.label4.Name = "label4";
            this.label4.Size = new Size(127, 12);
            this.label4.TabIndex = 11;
            this.label4.Text = "안테나출력/정지위치 :";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(106, 194);
            this.label5.Name = "label5";
            this.label5.Size = new Size(127, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "안테나출력/정지위치 :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(106, 216);
            this.label6.Name = "label6";
            this.label6.Size = new Size(127, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "안테나출력/정지위치 :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(37, 173);
            this.label7.Name = "label7";
            this.label7.Size = new Size(49, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "- 추천 1";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(37, 194);
            this.label8.Name = "label8";
            this.label8.Size = new Size(49, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "- 추천 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(37, 216);
            this.label9.Name = "label9";
            this.label9.Size = new Size(49, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "- 추천 3";
            // 
            // fldResult3
            // 
            this.fldResult3.AutoSize = true;
            this.fldResult3.Location = new Point(239, 216);
            this.fldResult3.Name = "fldResult3";
            this.fldResult3.Size = new Size(19, 12);
            this.fldResult3.TabIndex = 19;
            this.fldResult3.Text = " / ";
            // 
            // fldResult2
            // 
            this.fldResult2.AutoSize = true;
            this.fldResult2.Location = new Point(239, 194);
            this.fldResult2.Name = "fldResult2";
            this.fldResult2.Size = new Size(19, 12);
            this.fldResult2.TabIndex = 18;
            this.fldResult2.Text = " / ";
            // 
            // fldResult1
            // 
            this.fldResult1.AutoSize = true;
            this.fldResult1.Location = new Point(239, 173);
            this.fldResult1.Name = "fldResult1";
            this.fldResult1.Size = new Size(15, 12);
            this.fldResult1.TabIndex = 17;
            this.fldResult1.Text = " /";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(37, 95);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 20;
            this.label10.Text = "진행상태";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(19, 95);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(12, 12);
            this.pictureBox1.TabIndex = 21;
            this.pictureBox1.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(276, 95);
            this.label11.Name = "label11";
            this.label11.Size = new Size(71, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = "출력/위치 : ";
            // 
            // fldRunningParam
            // 
            this.fldRunningParam.AutoSize = true;
            this.fldRunningParam.Location = new Point(349, 95);
            this.fldRunningParam.Name = "fldRunningParam";
            this.fldRunningParam.Size = new Size(19, 12);
            this.fldRunningParam.TabIndex = 23;
            this.fldRunningParam.Text = " / ";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new Point(39, 115);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(346, 17);
            this.progressBar1.TabIndex = 24;
            // 
            // FormCalibration
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(407, 296);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.fldRunningParam);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.fldResult3);
            this.Controls.Add(this.fldResult2);
            this.Controls.Add(this.fldResult1);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.btnCal);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "FormCalibration";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "RF Calibration";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox3)).EndInit();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
