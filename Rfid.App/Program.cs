using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Rfid.App.BizDac;
using Rfid.App.Exceptions;
using UpdateChecker;

namespace Rfid.App
{
    static class Program
    {
        /// <summary>
        /// Reads or creates RFIDConfig.xml, tells of a newer version, logs in and opens the main
        /// window; at the end the print count goes to the logging server.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                ConfigManager.Initialize();
            }
            catch (InitializeException ex)
            {
                MessageBox.Show(ex.Message, "환경설정", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CheckUpdate();
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }
            Application.Run(new RFIDTagManager());
            UploadPrintingCount();
        }

        /// <summary>
        /// The update server named in UpdateConfig.xml beside the program; a missing file or an
        /// unreachable server says nothing.
        /// </summary>
        internal static void CheckUpdate()
        {
            CUpdateChecker checker = new CUpdateChecker();
            AssemblyName app = Assembly.GetExecutingAssembly().GetName();
            if (checker.ReadConfigFile(Path.Combine(Application.StartupPath, "UpdateConfig.xml"))
                && checker.IsNewUpdateExists(app.Name, app.Version))
            {
                MessageBox.Show(String.Format("새 버전({0})이 있습니다. 현재 버전은 {1} 입니다.\r\n프로그램을 업데이트하여 주십시오.",
                    checker.GetNewVersion(), app.Version), "업데이트 확인", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Uploads the print count, which each print job has saved to RFIDConfig.xml, and sets it
        /// back to 0 only once the logging server has taken it, so a failed upload is sent again
        /// at the next exit.
        /// </summary>
        internal static void UploadPrintingCount()
        {
            if (ConfigManager.PrtOutCnt > 0 && new DataUploader().UploadLog(ConfigManager.OrgConfig.OrgCode, ConfigManager.PrtOutCnt))
            {
                ConfigManager.PrtOutCnt = 0;
                ConfigManager.savePrintingCount(0);
            }
        }
    }
}
