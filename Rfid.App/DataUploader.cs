/*
 * Sends form-encoded values over HTTP POST to scripts under a base address, which the constructor
 * may replace from the app config. RegClientInfo sends client registration fields, and UploadLog
 * sends an org code with a print count. Each method stores its script name in ActionFileName,
 * appends it to the base address, and returns true only when the UTF-8 response body equals
 * "SUCCESS". On a failure it stores a message that GetLastError reads back, so ActionFileName and
 * that message always describe the most recent request.
 */
using System;
using System.Net;
using System.Collections.Specialized;
using System.Configuration;
using System.Text;


namespace Rfid.App
{
    public class DataUploader
    {
        private string actionFileName;
        /// <summary>
        /// The script name is appended with no separator, so a replacement base address must end
        /// with a slash, as this one does.
        /// </summary>
        private string uploadServerBaseAddress = "http://203.0.113.10/Log/";
        /// <summary>
        /// Only the catch blocks set this and nothing clears it, so after a successful call it can
        /// still hold the text of an earlier failure.
        /// </summary>
        private string LastError;

        public string ActionFileName
        {
            get { return actionFileName; }
            set { actionFileName = value; }
        }

        /// <summary>
        /// The appSettings key UploadServerBaseAddress of the program's config, where set, takes
        /// the place of the address above.
        /// </summary>
        public DataUploader()
        {
            string address = ConfigurationManager.AppSettings["UploadServerBaseAddress"];
            // A missing or empty key keeps the default address.
            if (!string.IsNullOrEmpty(address))
            {
                uploadServerBaseAddress = address;
            }
        }

        public bool RegClientInfo(string orgCd, string cltNm, string cltPhone, string cltDept, string cltEmail, string serialNo, string dbHost)
        {
            bool result = false;

            try
            {
                actionFileName = "reg_clt_info.php";
                using (WebClient client = new WebClient())
                {
                    NameValueCollection vals = new NameValueCollection();
                    vals.Add("org_cd", orgCd);
                    vals.Add("clt_nm", cltNm);
                    vals.Add("clt_phone", cltPhone);
                    vals.Add("clt_dept", cltDept);
                    vals.Add("clt_email", cltEmail);
                    vals.Add("serial", serialNo);
                    vals.Add("host", dbHost);

                    // UploadValues posts the collection as application/x-www-form-urlencoded and
                    // blocks until the whole response body has arrived.
                    byte[] responseArray = client.UploadValues(new Uri(
                         string.Format("{0}{1}", uploadServerBaseAddress, actionFileName)), vals);

                    // The comparison is exact and case-sensitive, so a body of "success" or
                    // "SUCCESS\n" counts as failure.
                    if (Encoding.UTF8.GetString(responseArray).Equals("SUCCESS"))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (WebException)
            {
                LastError = "서버에 접속할 수 없습니다.";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);

                LastError = "Exception 발생";
                return false;
            }

            return result;
        }

        public bool UploadLog(string org_cd, int prt_cnt)
        {
            bool result = false;


            try
            {
                actionFileName = "write_status_log.php";
                using (WebClient client = new WebClient())
                {
                    NameValueCollection vals = new NameValueCollection();
                    vals.Add("org_cd", org_cd);
                    // The count travels as decimal text, so 12 is sent as "12".
                    vals.Add("prt_cnt", prt_cnt.ToString());

                    byte[] responseArray = client.UploadValues(new Uri(
                         string.Format("{0}{1}", uploadServerBaseAddress, actionFileName)), vals);

                    


                    if (Encoding.UTF8.GetString(responseArray).Equals("SUCCESS"))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch (WebException)
            {
                LastError = "서버에 접속할 수 없습니다.";
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);

                LastError = "Exception 발생";
                return false;
            }

            return result;
        }

        /// <summary>
        /// Returns null until a call has failed.
        /// </summary>
        public string GetLastError()
        { 
            return LastError;
        }

    }
}
