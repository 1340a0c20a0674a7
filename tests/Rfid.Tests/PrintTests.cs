/*
 * Tests tag printing end to end: new prints, test prints, reprints, refused jobs, removal
 * requests, saving results, printer setup, label forms and tag codes. The constructor resets Env
 * before each test. Most tests search the main window with the printed and not-printed filters,
 * select rows by purchase serial, and set robot.OnForm to drive each window that opens, usually
 * through RunPrintJob. They then click a main-window button and dispose the window. Finally they
 * check robot's messages, the printer commands in Env.SpoolText and the register rows read back
 * through Env.Query.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Rfid.App;
using Rfid.App.BizDac;
using Rfid.App.Controls;
using Rfid.App.Exceptions;
using Rfid.App.TagPrint;
using Rfid.Data.Tag;
using Rfid.TagForm;
using Xunit;

namespace Rfid.Tests
{
    public class PrintTests
    {
        public PrintTests()
        {
            Env.Reset();
        }

        /// <summary>
        /// Drives the print window as a user does: picks the tag kind, starts the job, saves the
        /// result list if asked, and closes the window once the job is done.
        /// </summary>
        internal static Action<Form> RunPrintJob(Robot robot, bool neckTag = false, string saveTo = null)
        {
            // started and busy live in the closure, so one returned callback keeps its state
            // across the many calls it gets during one job. The first useful call starts the job,
            // and later calls only wait for it to finish.
            bool started = false;
            // While a call is still running, busy makes any call that arrives inside it return at
            // once. A click handler that leads back into this callback therefore cannot start or
            // close the job a second time.
            bool busy = false;
            return form =>
            {
                TagPrintingForm job = form as TagPrintingForm;
                // Forms other than the print window are ignored, so the same callback can be
                // handed every form that opens.
                if (job == null || busy)
                {
                    return;
                }
                busy = true;
                try
                {
                    if (!started)
                    {
                        started = true;
                        // radioBtn2 is the neck-tag choice and radioBtn1 the normal label; it must
                        // be checked before the print click starts the job.
                        Env.Get<RadioButton>(job, neckTag ? "radioBtn2" : "radioBtn1").Checked = true;
                        Env.Click(job, "btnPrint_Click");
                    }
                    else if (Env.Get<Button>(job, "btnClose").Enabled && !Env.Get<Thread>(job, "printThread").IsAlive)
                    {
                        // The else branch runs only when btnClose is enabled and printThread has
                        // ended. Until then a call does nothing, so the job is closed on the first
                        // call after the worker stops.
                        if (saveTo != null)
                        {
                            // The file name goes on the robot before the save click;
                            // PrintResultsAreSavedToASheet reads the sheet back from that path.
                            robot.FileName = saveTo;
                            Env.Click(job, "btnSaveExcel_Click");
                        }
                        Env.Click(job, "btnClose_Click");
                    }
                }
                finally
                {
                    // Resetting in finally keeps the callback usable even if one of the clicks
                    // throws.
                    busy = false;
                }
            };
        }

        /// <summary>
        /// Printed and notPrinted set the two boxes of the print condition before searching. For
        /// example, Searched(false, true) lists only the untagged P2024000001 to P2024000003.
        /// </summary>
        private static RFIDTagManager Searched(bool printed, bool notPrinted)
        {
            RFIDTagManager main = SearchTests.OpenMainWindow();
            SearchTests.Panel(main).ucPrintCondition.PrintedTag = printed;
            SearchTests.Panel(main).ucPrintCondition.NotPrintedTag = notPrinted;
            Env.Click(main, "btnSearch_Click");
            return main;
        }

        /// <summary>
        /// Each tag the job writes leaves one spool line starting with "setTagDts ", so the length
        /// of this array is the number of tags recorded.
        /// </summary>
        private static string[] TagRecords()
        {
            return Env.SpoolText.Split('\n').Where(l => l.StartsWith("setTagDts ")).ToArray();
        }

        [Fact]
        public void NewTagsArePrintedOnTheLabelFormAndRecorded()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = Searched(false, true);
                SearchTests.Select(main, "P2024000001", "P2024000002");
                Action<Form> run = RunPrintJob(robot);
                // A null closeRefused means closing has not been tried yet; after the try it holds
                // whether the window stayed open.
                bool? closeRefused = null;
                robot.OnForm = form =>
                {
                    TagPrintingForm job = form as TagPrintingForm;
                    // The close is tried only once the print window has a printThread, so a worker
                    // exists for the close to be refused on.
                    if (job != null && closeRefused == null && Env.Get<Thread>(job, "printThread") != null)
                    {
                        // The worker waits before its first tag: closing the window leaves it open.
                        closeRefused = false;
                        job.Close();
                        // Close is refused when the window is still visible and its DialogResult
                        // is still None.
                        closeRefused = job.Visible && job.DialogResult == DialogResult.None;
                        // Setting pauseEvent lets the held worker go on to print, and the
                        // closure's run then drives the job to its end.
                        job.pauseEvent.Set();
                        return;
                    }
                    if (job != null && closeRefused == null)
                    {
                        // Until the worker exists, each call resets pauseEvent so that, once
                        // started, the worker holds before its first tag while the close is tried.
                        job.pauseEvent.Reset();
                    }
                    run(form);
                };
                Env.Click(main, "btnPrint_Click");
                main.Dispose();

                Assert.True(closeRefused);
                // The summary counts two requested, two printed and no errors for the two selected
                // serials.
                Assert.Contains("발행결과 : 요청건수(2),  발행건수(2),  오류건수(0)", string.Join("\n", robot.Messages));
                // Both selected assets get distinct tag ids on form '01'. P2024000003, found by
                // the search but not selected, keeps a null tag_id.
                Assert.Equal(2L, Env.Query("SELECT count(DISTINCT tag_id) FROM slfanrfidmaster WHERE tag_id LIKE 'KKRRFD01%01' AND tag_form = '01' AND purc_sno IN ('P2024000001', 'P2024000002')"));
                Assert.Equal(DBNull.Value, Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2024000003'"));
                string spool = Env.SpoolText;
                Assert.StartsWith("setPrintPort USB\nSetLabelType 0\nClearForm \nSendForm ^XSET,ACTIVERESPONSE,1\r\n^W100\r\n", spool);
                Assert.Contains("AZ,590,428,1,1,0,0,이 물품은 ^V06 자산입니다.\r\n", spool);
                Assert.Contains("LK2,FC,3F,00", spool);
                Assert.Equal(2, TagRecords().Length);
                // Splitting on "!!" into 11 pieces means each record carries ten separators.
                Assert.All(TagRecords(), r => Assert.Equal(11, r.Split(new[] { "!!" }, StringSplitOptions.None).Length));
                // One "TagPrint 0" line is spooled per tag, matching ConfigManager.PrtOutCnt
                // below.
                Assert.Equal(2, spool.Split('\n').Count(l => l == "TagPrint 0"));
                Assert.Equal(2, ConfigManager.PrtOutCnt);
            }
        }

        [Fact]
        public void TestPrintIsMarkedTestAndLeavesTheRegisterAlone()
        {
            using (Robot robot = new Robot())
            {
                // Both boxes are checked so the printed asset P2023000010 is listed for the test
                // print.
                RFIDTagManager main = Searched(true, true);
                SearchTests.Select(main, "P2023000010");
                robot.OnForm = RunPrintJob(robot);
                Env.Click(main, "btnTestPrint_Click");
                main.Dispose();

                string spool = Env.SpoolText;
                // A test print adds the TEST text ahead of the asset line and spools no LK2 line,
                // unlike a real print.
                Assert.Contains("AZ,23,428,1,1,0,0,TEST\r\nAZ,590,428,1,1,0,0,이 물품은", spool);
                Assert.DoesNotContain("LK2,FC,3F,00", spool);
                Assert.Contains("!!테스트!!", Assert.Single(TagRecords()));
                // The register keeps the tag_id the asset already had, so a test print writes
                // nothing back.
                Assert.Equal("KKRRFD0100000000000700", Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2023000010'"));
            }
        }

        [Fact]
        public void ReprintMarksTheRingTagAndRecordsOnlyIdsEndingIn00()
        {
            using (Robot robot = new Robot())
            {
                // Reprint needs the printed box alone checked, as the refusal message in
                // PrintMistakesShowTheirMessageAndPrintNothing shows.
                RFIDTagManager main = Searched(true, false);
                SearchTests.Select(main, "P2023000010", "P2023000011");
                robot.OnForm = RunPrintJob(robot, neckTag: true);
                Env.Click(main, "btnRePrint_Click");
                main.Dispose();

                string spool = Env.SpoolText;
                // The neck-tag choice turns into SetLabelType 1, where the normal label gave
                // SetLabelType 0.
                Assert.StartsWith("setPrintPort USB\nSetLabelType 1\n", spool);
                Assert.Contains("^R72\r\n", spool);
                Assert.Contains("AZ,23,440,1,1,0,0,재발행\r\nAZ,250,440,1,1,0,0,^V05 자산입니다.", spool);
                Assert.Equal(2, TagRecords().Length);
                // The id of P2023000010 moves from ...0700 to ...0701 and its tag_form becomes
                // '02'. P2023000011, whose id ends in 01 (...0801), keeps its old update_date.
                Assert.Equal("KKRRFD0100000000000701", Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2023000010'"));
                Assert.Equal("02", Env.Query("SELECT tag_form FROM slfanrfidmaster WHERE purc_sno = 'P2023000010'"));
                Assert.Equal("2023-06-15 09:30:00", Env.Query("SELECT update_date FROM slfanrfidmaster WHERE purc_sno = 'P2023000011'"));
            }
        }

        [Fact]
        public void PrintMistakesShowTheirMessageAndPrintNothing()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = Searched(true, true);
                SearchTests.Select(main, "P2024000001", "P2023000010");
                // P2024000001 is untagged and P2023000010 is already printed, so a print with both
                // selected is refused.
                Env.Click(main, "btnPrint_Click");
                Assert.StartsWith("이미 발행된 자산이 포함되어 있습니다.", robot.LastMessage);

                Env.Click(main, "btnRePrint_Click");
                Assert.StartsWith("재발행을 원하시면 검색조건의 발행완료 체크박스에만 체크하고", robot.LastMessage);

                // An empty device serial with Initialize reloading the config makes the test print
                // stop before anything reaches the spool.
                ConfigManager.saveDeviceConfig("", "BT-002", 0, "", 9100);
                ConfigManager.Initialize();
                SearchTests.Select(main, "P2023000010");
                Env.Click(main, "btnTestPrint_Click");
                Assert.StartsWith("태그발행에 필요한 출력장치 일련번호가 설정되어 있지 않습니다.", robot.LastMessage);
                Assert.Equal("", Env.SpoolText);

                // The four-letter org code RFDX is one letter too long, as
                // TagCodesFollowTheTagFormat shows. The job reports it, prints no tag and leaves
                // the tag_id null.
                ConfigManager.saveOrgConfig("RFDX", "국립물품원", "01");
                ConfigManager.Initialize();
                SearchTests.Select(main, "P2024000001");
                robot.OnForm = RunPrintJob(robot);
                Env.Click(main, "btnPrint_Click");
                main.Dispose();
                Assert.Contains("기관코드의 자리수가 3자 이상입니다.", robot.Messages);
                Assert.DoesNotContain("TagPrint", Env.SpoolText);
                Assert.Equal(DBNull.Value, Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2024000001'"));
            }
        }

        [Fact]
        public void JobStoppedBeforeItsFirstTagClosesWithTheCloseButton()
        {
            using (Robot robot = new Robot())
            {
                // Connection kind 2 is the one PrinterSetupHandsThePortToThePrinterLibrary sees
                // rejected, so neither job spools anything.
                ConfigManager.saveDeviceConfig("BT2-0001", "BT-002", 2, "127.0.0.1", 9100);
                ConfigManager.Initialize();
                // The job is run once with no tags and once with a single empty TagParameter; both
                // must end and close cleanly.
                foreach (TagParameter[] tags in new[] { new TagParameter[0], new[] { new TagParameter() } })
                {
                    TagPrintingForm job = new TagPrintingForm(tags, false, TagPrintMethod.PRINT_MODE_WRITE, TagTypes.NORMAL_LABEL);
                    job.Show();
                    Env.Click(job, "btnPrint_Click");
                    // Events are pumped until the worker ends. The extra DoEvents after it lets
                    // anything the worker left queued be handled before the close click.
                    while (Env.Get<Thread>(job, "printThread").IsAlive)
                    {
                        Application.DoEvents();
                    }
                    Application.DoEvents();
                    Env.Click(job, "btnClose_Click");
                    Assert.True(job.IsDisposed);
                }
                Assert.Equal("", Env.SpoolText);
            }
        }

        [Fact]
        public void RemovalRequestClearsTheTagAndKeepsItsReason()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = Searched(true, false);
                SearchTests.Select(main, "P2023000011");
                bool done = false;
                // done lets the removal window be filled and submitted only once, however often
                // the callback is called for it.
                robot.OnForm = form =>
                {
                    if (form is RFIDTagRemoveForm && !done)
                    {
                        done = true;
                        Env.Get<TextBox>(form, "txtReason").Text = "라벨 훼손";
                        Env.Click(form, "btnRequest_Click");
                    }
                };
                Env.Click(main, "btnReqRemove_Click");
                main.Dispose();

                // The request clears the asset's tag_id. The removal row keeps the old id ...0801,
                // the reason, the user admin and the device serial BT2-0001.
                Assert.Equal(DBNull.Value, Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2023000011'"));
                Assert.Equal("KKRRFD0100000000000801 라벨 훼손 admin BT2-0001",
                    Env.Query("SELECT tag_id || ' ' || remove_why || ' ' || usr_sid || ' ' || pda_id FROM slfanrfidremove"));
            }
        }

        [Fact]
        public void PrintResultsAreSavedToASheet()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = Searched(false, true);
                SearchTests.Select(main, "P2024000003");
                // The file has a fresh name in the temp folder, so no earlier run's sheet can be
                // read back.
                string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
                robot.OnForm = RunPrintJob(robot, saveTo: file);
                Env.Click(main, "btnPrint_Click");
                main.Dispose();

                DataTable sheet = PurchaseSerialNoControl.ReadSheet(file);
                Assert.Equal(new[] { "순번", "구입일련번호", "태그ID", "발행일시" }, sheet.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                DataRow row = Assert.Single(sheet.Rows.Cast<DataRow>());
                Assert.Equal("P2024000003", row["구입일련번호"]);
                // The sheet's tag id is "05410D" followed by the stored tag_id, the same prefix
                // GenerateFullTagID puts in front of the KKR id.
                Assert.Equal("05410D" + Env.Query("SELECT tag_id FROM slfanrfidmaster WHERE purc_sno = 'P2024000003'"), row["태그ID"]);
            }
        }

        [Fact]
        public void PrinterSetupHandsThePortToThePrinterLibrary()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = SearchTests.OpenMainWindow();
                Env.Click(main, "btnSetup_Click");
                // Connection kind 0 spools a USB port. Kind 1 spools the IP, then the port number
                // 9100, and kind 2 is refused with nothing spooled.
                Assert.Equal("setPrintPort USB\nSetUp \n", Env.SpoolText);

                ConfigManager.saveDeviceConfig("BT2-0001", "BT-002", 1, "127.0.0.1", 9100);
                ConfigManager.Initialize();
                // The spool is deleted between runs, so SpoolText holds only the next setup's
                // commands.
                File.Delete(Env.Spool);
                Env.Click(main, "btnSetup_Click");
                Assert.Equal("setPrintIP 127.0.0.1\nsetPrintPort 9100\nSetUp \n", Env.SpoolText);

                ConfigManager.saveDeviceConfig("BT2-0001", "BT-002", 2, "127.0.0.1", 9100);
                ConfigManager.Initialize();
                File.Delete(Env.Spool);
                Env.Click(main, "btnSetup_Click");
                Assert.StartsWith("연결포트 지정이 잘못되었습니다.", robot.LastMessage);
                Assert.Equal("", Env.SpoolText);
                main.Dispose();
            }
        }

        [Fact]
        public void LabelFormFollowsModelTagTypeAndNameLength()
        {
            Assert.Contains("^W94\r\n", TagFormSelector.GetForm(TagTypes.ElectronicTag).GetForm("BT-001", TagTypes.ElectronicTag));
            Assert.Contains("^W110\r\n", TagFormSelector.GetForm(TagTypes.Type1_152_102).GetForm("BT-002", TagTypes.Type1_152_102));
            Assert.Contains("^W105\r\n", TagFormSelector.GetForm(TagTypes.Type2_130_95).GetForm("BT-002", TagTypes.Type2_130_95));
            Assert.Contains("^W51\r\n", TagFormSelector.GetForm(TagTypes.ClosingTag).GetForm("BT-001", TagTypes.ClosingTag));
            Assert.Contains("^R380\r\n", TagFormSelector.GetForm(TagTypes.Type5_130_95_Fold).GetForm("BT-002", TagTypes.Type5_130_95_Fold));

            // With the longer org name 국립중앙물품원, the asset line starts at 550 instead of 590 and
            // the neck-tag line at 210 instead of 250, 40 dots further left.
            ConfigManager.saveOrgConfig("RFD", "국립중앙물품원", "01");
            ConfigManager.Initialize();
            TagPrinter.SetForm(TagFormSelector.GetForm(TagTypes.NORMAL_LABEL), false, TagPrintMethod.PRINT_MODE_WRITE, "", TagTypes.NORMAL_LABEL);
            TagPrinter.SetForm(TagFormSelector.GetForm(TagTypes.NECK_TAG), false, TagPrintMethod.PRINT_MODE_WRITE, "", TagTypes.NECK_TAG);
            Assert.Contains("AZ,550,428,1,1,0,0,이 물품은", Env.SpoolText);
            Assert.Contains("AZ,210,440,1,1,0,0,^V05 자산입니다.", Env.SpoolText);
        }

        [Fact]
        public void TagCodesFollowTheTagFormat()
        {
            // The codes are built from the org code RFD, form 01 and serial 000000000001. The full
            // id appends suffix 01 after "KKR" + org + form + serial, and the note joins the same
            // parts with hyphens before " / " and the purchase serial.
            Assert.Equal("05410D2CB492184C3100000000000101", TagSerialNoGenerator.GenerateRFCode("RFD", "01", "000000000001"));
            Assert.Equal("05410DKKRRFD0100000000000101", TagSerialNoGenerator.GenerateFullTagID("RFD", "01", "000000000001"));
            Assert.Equal("KKR-RFD-01-000000000001-01 / P2024000001",
                TagSerialNoGenerator.GenerateNoteStrRewrite("RFD", "01", "000000000001", "P2024000001"));
            // A four-character org code or a three-character form code throws RfidException.
            Assert.Throws<RfidException>(() => TagSerialNoGenerator.GenerateRFCode("RFDX", "01", "000000000001"));
            Assert.Throws<RfidException>(() => TagSerialNoGenerator.GenerateRFCode("RFD", "012", "000000000001"));
        }
    }
}
