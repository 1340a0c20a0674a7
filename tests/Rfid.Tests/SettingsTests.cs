/*
 * Drives the settings window through its private controls and click handlers. It then checks what
 * the save, connection-test, organisation-fetch, TNS, calibration and client-registration buttons
 * leave in ConfigManager, the settings XML, the working directory, the printer spool and the
 * server log. Each test starts from the state that Env.Reset builds in the constructor, so the
 * expected values assume the freshly copied settings and the seeded register. A Robot is created
 * before the window in every test, so message boxes raised by the handlers are answered and
 * recorded instead of blocking. Disposal runs in reverse, closing the window before the robot
 * stops.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Rfid.App;
using Rfid.App.BizDac;
using Rfid.App.Controls;
using Xunit;

namespace Rfid.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts from a reset register,
        /// settings file, login and spool.
        /// </summary>
        public SettingsTests()
        {
            Env.Reset();
        }

        private static RfidTagConfig OpenSettings()
        {
            RfidTagConfig config = new RfidTagConfig();
            // Showing the window first lets any Load-time setup run before the tests overwrite its
            // controls.
            config.Show();
            return config;
        }

        [Fact]
        public void SavedSettingsGoToTheFileAndTakeEffect()
        {
            using (Robot robot = new Robot())
            using (RfidTagConfig config = OpenSettings())
            {
                Env.Get<TextBox>(config, "txtPort").Text = "5433";
                Env.Get<TextBox>(config, "txtOrgName").Text = "국립중앙물품원";
                // Index 0 of the model list is expected to become model BT-001 once saved, and
                // index 1 of the top-header list the string 01.
                Env.Get<ComboBox>(config, "cboModel").SelectedIndex = 0;
                Env.Get<ComboBox>(config, "cboPortType").SelectedIndex = 1;
                Env.Get<TextBox>(config, "txtEthIp").Text = "127.0.0.1";
                Env.Get<TextBox>(config, "txtEthPort").Text = "9101";
                Env.Get<TextBox>(config, "txtTitle").Text = "자산관리";
                Env.Get<ComboBox>(config, "cboTopHeader").SelectedIndex = 1;
                Env.Get<CheckBox>(config, "chkRewrite").Checked = false;
                Env.Get<TextBox>(config, "txtUserTag").Text = "AB";
                Env.Click(config, "btnSave_Click");

                Assert.Equal("환경설정을 저장하였습니다.", robot.LastMessage);
                Assert.Equal("5433", ConfigManager.DatabaseConfig.DbPort);
                // The password box is never touched here, so this is the value from the copied
                // settings file, kept across the save.
                Assert.Equal("rfid", ConfigManager.DatabaseConfig.UserPassword);
                Assert.Equal("국립중앙물품원", ConfigManager.OrgConfig.OrgName);
                Assert.Equal("BT-001", ConfigManager.DeviceConfig.Model);
                Assert.Equal(1, ConfigManager.DeviceConfig.PortType);
                Assert.Equal("127.0.0.1", ConfigManager.DeviceConfig.EthIp);
                Assert.Equal(9101, ConfigManager.DeviceConfig.EthPort);
                Assert.Equal("자산관리", ConfigManager.TitleDesc);
                Assert.Equal("01", ConfigManager.TopHeaderInclude);
                Assert.False(ConfigManager.UseRewriteLabel);
                Assert.Equal("AB", ConfigManager.UserTagSerial);
                // The file is read back directly, showing that the password is written there in a
                // stored form that differs from the in-memory value rfid.
                XmlDocument file = new XmlDocument();
                file.Load(Env.ConfigFile);
                Assert.Equal("cmZpZA==", file.SelectSingleNode("/Privirex/DatabaseConnection/password").InnerText);

                // A non-numeric printer port must be rejected with a message and leave the
                // previously saved 9101 in place.
                Env.Get<TextBox>(config, "txtEthPort").Text = "port";
                Env.Click(config, "btnSave_Click");
                Assert.Equal("프린터 포트는 숫자로 입력하여 주십시오.", robot.LastMessage);
                Assert.Equal(9101, ConfigManager.DeviceConfig.EthPort);
            }
        }

        [Fact]
        public void ConnectionTestOrganisationFetchAndTnsNames()
        {
            using (Robot robot = new Robot())
            using (RfidTagConfig config = OpenSettings())
            {
                // With the settings as copied, the database test connects; changing only the
                // password makes it fail, and only the start of the failure message is fixed.
                Env.Click(config, "btnTestDb_Click");
                Assert.Equal("데이터베이스에 접속하였습니다.", robot.LastMessage);
                Env.Get<TextBox>(config, "txtPassword").Text = "wrong";
                Env.Click(config, "btnTestDb_Click");
                Assert.StartsWith("데이터베이스 접속에 실패하였습니다.", robot.LastMessage);

                // The organisation boxes are emptied first, so the values compared afterwards can
                // only have come from the database fetch.
                string[] org = { "txtOrgCode", "txtOrgName", "txtBizCode" };
                foreach (string field in org)
                {
                    Env.Get<TextBox>(config, field).Text = "";
                }
                Env.Click(config, "btnOrgFromDb_Click");
                Assert.Equal(new[] { "RFD", "국립물품원", "01" }, org.Select(f => Env.Get<TextBox>(config, f).Text));

                Env.Click(config, "btnTnsNames_Click");
                // The TNS file is read by its relative name from the current directory; it must
                // open with the RFID entry and carry host, port 1521 and service rfid.
                string tns = File.ReadAllText("tnsnames.ora");
                Assert.StartsWith("RFID =", tns);
                Assert.Contains("(HOST = 127.0.0.1)(PORT = 1521)", tns);
                Assert.Contains("(SERVICE_NAME = rfid)", tns);
            }
        }

        [Fact]
        public void CalibrationShowsItsRunningValuesAndThreeRecommendations()
        {
            using (Robot robot = new Robot())
            using (RfidTagConfig config = OpenSettings())
            {
                string[] shown = null;
                bool started = false;
                bool? closeRefused = null;
                // OnForm runs on the UI thread every 100 ms for each visible form, so this handler
                // acts as a small state machine across ticks. The first tick starts the
                // calibration and the next tries to close the window. A later tick, once the Close
                // button is enabled, reads the four labels and closes it.
                robot.OnForm = form =>
                {
                    FormCalibration calibration = form as FormCalibration;
                    if (calibration == null)
                    {
                        return;
                    }
                    if (!started)
                    {
                        started = true;
                        Env.Click(calibration, "btnCal_Click");
                    }
                    else if (closeRefused == null)
                    {
                        // Closing the window while the calibration runs leaves it open.
                        calibration.Close();
                        // Counted as refused only if the window is still visible and the close
                        // attempt set no dialog result.
                        closeRefused = calibration.Visible && calibration.DialogResult == DialogResult.None;
                    }
                    else if (Env.Get<Button>(calibration, "btnClose").Enabled && shown == null)
                    {
                        shown = new[] { "fldRunningParam", "fldResult1", "fldResult2", "fldResult3" }
                            .Select(f => Env.Get<Label>(calibration, f).Text).ToArray();
                        Env.Click(calibration, "btnClose_Click");
                    }
                };
                Env.Get<ComboBox>(config, "cboModel").SelectedIndex = 0;
                // The assertions below rely on this click returning only after the handler above
                // has closed the calibration window.
                Env.Click(config, "btnCalibration_Click");

                Assert.True(closeRefused);
                // Expected readings: running values 14 / 15, then three recommendations that share
                // 20 and step the second value by 5, from 0 to 10.
                Assert.Equal(new[] { "14 / 15", "20 / 0", "20 / 5", "20 / 10" }, shown);
                // The calibration must also have written its command line to the spool file, which
                // Reset emptied.
                Assert.Contains("~HS03,23\r\n", Env.SpoolText);
                Assert.StartsWith("====", robot.LastMessage);
            }
        }

        [Fact]
        public void RegisteringTheClientAuthorisesThePrinter()
        {
            // Registration reports to the logging server, which stays running for the rest of the
            // run once started.
            Env.StartServer();
            using (Robot robot = new Robot())
            using (RfidTagConfig config = OpenSettings())
            {
                Env.Get<TextBox>(config, "txtCltName").Text = "홍길동";
                Env.Get<TextBox>(config, "txtCltPhone").Text = "02-123-4567";
                Env.Get<TextBox>(config, "txtCltDept").Text = "총무과";
                // Without an e-mail address the registration is expected to fail and leave the
                // printer authorisation empty.
                Env.Click(config, "btnRegister_Click");
                Assert.StartsWith("사용자 등록에 실패하였습니다.", robot.LastMessage);
                Assert.Equal("", ConfigManager.WorkingPrinterIdAuth);

                Env.Get<TextBox>(config, "txtCltEmail").Text = "hong@example.org";
                Env.Click(config, "btnRegister_Click");
                Assert.Equal("사용자 및 프린터 일련번호를 등록하였습니다.", robot.LastMessage);
                Assert.Equal("OK", ConfigManager.WorkingPrinterIdAuth);
            }
            // The server log is shared by the whole run, so Contains looks for this request's line
            // among earlier ones. Besides the typed fields, the line records the organisation code
            // from settings, the printer serial and the caller's host.
            Assert.Contains("reg_clt_info.php org_cd=RFD clt_nm=홍길동 clt_phone=02-123-4567 clt_dept=총무과 clt_email=hong@example.org serial=BT2-0001 host=127.0.0.1 SUCCESS",
                File.ReadAllText(Env.ServerLog));
        }
    }
}
