/*
 * Checks a remote update server for a newer release of a named application. ReadConfigFile can
 * first replace the server base address from a local XML file. IsNewUpdateExists then downloads
 * that application's update_info.xml and compares its /app/version with the caller's version,
 * keeping a newer one for GetNewVersion. Failures are reported through a stored message read by
 * GetLastError, or through a message box.
 */
using System;
using System.Net;
using System.Xml.XPath;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace UpdateChecker
{
    public class CUpdateChecker
    {
        private WebClient webClient;
        private Version newVersion;
        /// <summary>
        /// The request URL is built by plain concatenation, so this prefix must end with a slash.
        /// </summary>
        private string updateServerBaseAddress = "http://updates.example/UpdateServer/";
        private string updateInfoFileName = "update_info.xml";
        private string versionInfoFileName = "version.txt";
        private string LastError = string.Empty;

        public CUpdateChecker()
        {
            webClient = new WebClient();
        }

        public bool ReadConfigFile(string FileName)
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.XmlResolver = null;
                xDoc.Load(FileName);
                string searchString = "/udt_cfg/udt_svr_url";
                XmlNode node = xDoc.SelectSingleNode(searchString);
                // A missing node or an unreadable file lands in the catch and returns false,
                // leaving the previous address unchanged.
                updateServerBaseAddress = node.InnerText.Trim();
            }
            catch
            {
                LastError = "업데이트 서버정보를 로딩할 수 없습니다.";
                return false;
            }
            return true;
        }
        public bool IsNewUpdateExists(string appName, Version currentVer)
        {
            Stream stream = null;
            try
            {
                // For example, with app name "MyApp" the request goes to base +
                // "MyApp/update_info.xml".
                stream = webClient.OpenRead(new Uri(updateServerBaseAddress + appName+"/"+ updateInfoFileName));
                if (stream != null)
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.XmlResolver = null;
                    xDoc.Load(stream);
                    string searchString = "/app/version";
                    XmlNode node = xDoc.SelectSingleNode(searchString);
                    if (node != null)
                    {
                        Version ver = new Version(node.InnerText.Trim());
                        if (ver.CompareTo(currentVer) > 0)
                        {
                            // A later false result does not clear this value.
                            this.newVersion = ver;
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (XPathException xpe)
            {
                // LastError is left unchanged here, and control falls through to the final return
                // false.
                MessageBox.Show(string.Format("업데이트 설정파일의 xml서식에 문제가 있습니다.\n{0}", xpe.Message), "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (WebException)
            {
                LastError = "업데이트 서버에 접속할 수 없습니다.";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                LastError = "버전 정보를 확인할 수 없습니다.";
                return false;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            // This line is reached after an XPath or web error, a null stream, or a response
            // without /app/version.
            return false;
        }
        public string GetLastError()
        {
            return LastError;
        }
        public Version GetNewVersion()
        {
            return this.newVersion;
        }
    }
}
