/*
 * Checks the program's start-up and shutdown paths: creating a default settings file, logging in,
 * confirming exit, uploading the print count and checking for updates. Each test starts from
 * Env.Reset and uses a Robot to answer and record message boxes. The upload and update tests also
 * start the shared logging server and read its log.
 */
using System.IO;
using System.Windows.Forms;
using Rfid.App;
using Rfid.App.BizDac;
using Xunit;

namespace Rfid.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Env.Reset();
        }

        [Fact]
        public void FirstStartWritesASettingsFileThatReadsBack()
        {
            // With the file gone, Initialize must write a new one and load its defaults: port type
            // 0, printer port 9100 and the default title.
            File.Delete(Env.ConfigFile);
            ConfigManager.Initialize();
            Assert.True(File.Exists(Env.ConfigFile));
            Assert.Equal(0, ConfigManager.DeviceConfig.PortType);
            Assert.Equal(9100, ConfigManager.DeviceConfig.EthPort);
            Assert.Equal("물자사랑", ConfigManager.TitleDesc);
        }

        [Fact]
        public void OnlyAKnownUserIdLogsIn()
        {
            using (Robot robot = new Robot())
            using (LoginForm login = new LoginForm())
            {
                // Cleared because Reset logs admin in, which would otherwise hide a failed login.
                ConfigManager.LoginMember = null;
                login.Show();
                TextBox userId = Env.Get<TextBox>(login, "txtUserId");
                userId.Text = "nobody";
                Env.Click(login, "btnLogin_Click");
                // An unknown ID and an empty one both give the same message, and neither logs
                // anyone in.
                userId.Text = "";
                Env.Click(login, "btnLogin_Click");
                Assert.Equal(new[] { "등록되지 않은 사용자 ID 입니다.", "등록되지 않은 사용자 ID 입니다." }, robot.Messages);
                Assert.Null(ConfigManager.LoginMember);

                // The surrounding spaces do not stop the lookup: admin is logged in and the form
                // closes with OK.
                userId.Text = " admin ";
                Env.Click(login, "btnLogin_Click");
                Assert.Equal(DialogResult.OK, login.DialogResult);
                Assert.Equal("admin", ConfigManager.LoginMember.MemberId);
            }
        }

        [Fact]
        public void ExitAsksFirstAndCancelKeepsTheWindow()
        {
            using (Robot robot = new Robot())
            {
                RFIDTagManager main = SearchTests.OpenMainWindow();
                // With Cancel set, the robot answers the yes/no exit question with No, so the
                // window stays visible; answered Yes the second time, it closes and is disposed.
                robot.Cancel = true;
                main.Close();
                Assert.Equal("프로그램을 종료하시겠습니까 ?", robot.LastMessage);
                Assert.True(main.Visible);
                robot.Cancel = false;
                main.Close();
                Assert.True(main.IsDisposed);
            }
        }

        [Fact]
        public void PrintCountIsUploadedAtExitAndKeptUntilTheServerTakesIt()
        {
            Env.StartServer();
            // An upload the server accepts logs SUCCESS and sets the pending count back to zero.
            ConfigManager.PrtOutCnt = 4;
            Program.UploadPrintingCount();
            Assert.Contains("write_status_log.php org_cd=RFD prt_cnt=4 SUCCESS", File.ReadAllText(Env.ServerLog));
            Assert.Equal(0, ConfigManager.PrtOutCnt);

            // With the organisation code emptied the server logs FAIL, and the count saved to
            // settings must survive, as the reload by Initialize shows.
            ConfigManager.saveOrgConfig("", "국립물품원", "01");
            ConfigManager.Initialize();
            ConfigManager.PrtOutCnt = 2;
            ConfigManager.savePrintingCount(2);
            Program.UploadPrintingCount();
            Assert.Contains("write_status_log.php org_cd= prt_cnt=2 FAIL", File.ReadAllText(Env.ServerLog));
            ConfigManager.Initialize();
            Assert.Equal(2, ConfigManager.PrtOutCnt);
        }

        [Fact]
        public void NewerVersionOnTheUpdateServerIsTold()
        {
            // The update check reads the server address from UpdateConfig.xml beside the program.
            string config = Path.Combine(Application.StartupPath, "UpdateConfig.xml");
            File.WriteAllText(config, "<udt_cfg><udt_svr_url>" + Env.ServerPrefix + "UpdateServer/</udt_svr_url></udt_cfg>");
            using (Robot robot = new Robot())
            {
                Env.StartServer();
                Program.CheckUpdate();
                Assert.StartsWith("새 버전(1.0.1.0)이 있습니다. 현재 버전은 1.0.0.0 입니다.", robot.LastMessage);

                // A port other than the started server's, and then no config file at all, must
                // both pass silently, so only the first message is recorded.
                File.WriteAllText(config, "<udt_cfg><udt_svr_url>http://127.0.0.1:18090/UpdateServer/</udt_svr_url></udt_cfg>");
                Program.CheckUpdate();
                File.Delete(config);
                Program.CheckUpdate();
                Assert.Single(robot.Messages);
            }
        }
    }
}
