/*
 * Encodes tag data as bits and hex. A hex header is expanded to 4 bits per digit, each ASCII
 * character of the two text fields is cut to its low 6 or 4 bits, and the joined bit string is
 * packed 8 bits at a time into uppercase hex. Static helpers also cover UTF-8 Base64, drawing the
 * next Oracle sequence value, width-aware truncation, a connection probe, and reading Excel's
 * registered version number. The class keeps no state, and the database helpers each open their
 * own OracleDbExecuter.
 */
using System;
using System.Text;
using System.Data.Common;
using System.Data;

using Rfid.Database.Oracle;
using Rfid.App.BizDac;

namespace Rfid.App
{
    public class RfidUtil
    {
        public RfidUtil()
        {
        }

        /// <summary>
        /// Order is header bits, then 6 bits per character of sixBitStr, then 4 bits per character
        /// of fourBitStr; e.g. header "05" contributes "00000101".
        /// </summary>
        public static string GetFullEncodedStr(string headerStr, string sixBitStr, string fourBitStr)
        {
            return (GetHeaderBinaryValue(headerStr) + GetNbitData(sixBitStr, 6) + GetNbitData(fourBitStr, 4));
        }

        /// <summary>
        /// Each full 8-character group becomes two uppercase hex digits, and a remainder shorter
        /// than 8 is dropped. For example, "000001010001" gives "05". Characters other than 0 and 1
        /// make Convert.ToByte throw FormatException.
        /// </summary>
        public static string GetHexaStrFromFullEncodedStr(string fullEncodedStr)
        {
            string result = "";
            for (int i = 0; i <= fullEncodedStr.Length - 8; i = i + 8)
            {
                byte octet = Convert.ToByte(fullEncodedStr.Substring(i, 8), 2);
                result = result + string.Format("{0:x2}", octet).ToUpper();
            }
            return result;
        }

        /// <summary>
        /// Packs GetFullEncodedStr's output exactly as GetHexaStrFromFullEncodedStr does.
        /// </summary>
        public static string GetHexaStr(string headerStr, string sixBitStr, string fourBitStr)
        {
            string fullStr = GetFullEncodedStr(headerStr, sixBitStr, fourBitStr);
            string result = "";
            for (int i = 0; i <= fullStr.Length - 8; i = i + 8)
            {
                byte octet = Convert.ToByte(fullStr.Substring(i, 8), 2);
                result = result + string.Format("{0:x2}", octet).ToUpper();
            }            
            return result;
        }

        /// <summary>
        /// Each character is parsed as one base-16 digit (a non-hex character throws
        /// FormatException) and left-padded to 4 binary digits: '5' gives "101", padded to "0101",
        /// and 'D' gives "1101".
        /// </summary>
        public static string GetHeaderBinaryValue(string headerStr)
        {
            string result = "";
            for (int i = 0; i < headerStr.Length; i = i + 1)
            {
                char hexDigit = headerStr[i];
                string bits = Convert.ToString(Convert.ToInt16(hexDigit.ToString(), 0x10), 2);
                while (bits.Length < 4)
                {
                    bits = bits.Insert(0, "0");
                }
                result = result + bits;
            }
            return result;
        }

        /// <summary>
        /// Each byte's binary digits are collected least significant first, stopping once the
        /// remaining value is 0 or 1, so unused slots stay 0. The low bitType digits are then
        /// written most significant first. For example, 'A' = 65 = 1000001 gives "000001" with 6
        /// bits, and '7' = 55 = 110111 gives "0111" with 4, so a digit keeps its own value.
        /// Non-ASCII characters are encoded as '?', and bitType must be 0..8.
        /// </summary>
        public static string GetNbitData(string inStr, int bitType)
        {
            byte[] byteValue = Encoding.ASCII.GetBytes(inStr);
            string result = "";

            foreach (byte byteUnit in byteValue)
            {
                int[] arrSplit = new int[8];
                int tempValue = byteUnit;
                string tempStr = "";

                for (int i = 0; i < 8; i++)
                {
                    if (tempValue > 1)
                    {
                        arrSplit[i] = tempValue % 2;
                        tempValue = tempValue / 2;
                    }
                    else
                    {
                        arrSplit[i] = tempValue;
                        break;
                    }
                }
                for (int i = 0; i < bitType; i++)
                {
                    tempStr = arrSplit[i] + tempStr;
                }
                result = result + tempStr;
            }            
            return result;
        }

        /// <summary>
        /// BASE64 인코딩
        /// </summary>
        public static string base64Encode(string data)
        {
            try
            {
                // A failure such as null data is rethrown as a plain Exception with only the
                // message appended; the original is not kept as inner exception.
                string encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
                return encodedData;
            }
            catch (Exception e)
            {
                throw new Exception("인코딩 중 에러발생" + e.Message);
            }
        }

        /// <summary>
        /// BASE64 디코딩
        /// </summary>
        public static string base64Decode(string data)
        {
            try
            {
                System.Text.Decoder utf8Decode = System.Text.Encoding.UTF8.GetDecoder();

                // Malformed Base64 throws FormatException here. GetCharCount then sizes the array
                // exactly before GetChars fills it.
                byte[] todecode_byte = Convert.FromBase64String(data);
                int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
                char[] decoded_char = new char[charCount];
                utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
                string result = new String(decoded_char);
                return result;
            }
            catch (Exception e)
            {
                throw new Exception("디코딩 중 에러발생" + e.Message);
            }
        }
        
        /// <summary>
        /// 일련번호 시퀀스
        /// </summary>
        public static long getMaxSerialNoFromDB()
        {
            
            OracleDbExecuter exec = new OracleDbExecuter(ConfigManager.DatabaseConfig);
            // nextval advances the sequence on each call, so a number is consumed even if the
            // caller discards it. dual yields one row; the loop keeps the last NEXTVAL and leaves
            // 0 if none came back.
            string queryStr = "select seq_slfrfid_serialno.nextval from dual";
            long serialNo = 0;
            try
            {
                System.Data.DataRow[] dr = exec.ExecuteQuery(queryStr, CommandType.Text).Select();
                serialNo = 0;
                for (int i = 0; i < dr.Length; i++)
                {
                    serialNo = Convert.ToInt64(dr[i]["NEXTVAL"]);
                }
            }
            catch (OracleException err)
            {
                throw new Rfid.App.Exceptions.DbException("DB로부터 시퀀스를 가져오는데 실패하였습니다.\r\nORACLE ERROR : \r\n" + err.Message, err);
            }
            catch (Exception err)
            {
                throw new Rfid.App.Exceptions.DbException("일련번호 생성에 실패하였습니다.\r\nERROR : \r\n" + err.Message, err);
            }
            return serialNo;
        }
        
        /// <summary>
        /// 영문, 숫자 = 1byte / 한글 = 2byte 로 계산하여 원하는 길이만큼 잘라주는 기능
        /// </summary>
        /// <param name="src">원문</param>
        /// <param name="toLength">보내고싶은 길이(영문자와 숫자로 계산하여 22바이트 보낸다면 22)</param>
        /// <returns>생성된 문자열</returns>
        public static string GetShortString(string src, double toLength)
        {
            double len = 0;
            char c;
            int i;
            // OtherLetter characters, such as Hangul syllables, count 2 and all others count 1.
            // The loop stops at the first character that pushes the width past toLength and
            // returns the text before it. For example, "가나abc" with toLength 5 runs 2, 4, 5, then
            // 6 at 'b', giving "가나a". If the limit is never passed, i ends at src.Length and the
            // whole string returns.
            for (i = 0; i < src.Length; i++)
            {
                c = src[i];
                if (char.GetUnicodeCategory(c).ToString() == "OtherLetter")
                {
                    len += 2;
                }
                else
                {
                    len += 1;
                }
                if (len > toLength)
                {
                    break;
                }
            }
            return src.Substring(0, i);
        }
        
        public static bool TestDBConnection(string server, string port, string connMethod, string sid, string userId, string pw)
        {
            bool isSuccess = false;
            DataTable resultTbl = null;
            try
            {
                // A one-off config is built from the given parts. The result is true only if a
                // row's COL1 reads "1", and connection or query errors propagate to the caller.
                OracleDbExecuter exec = new OracleDbExecuter(new OracleDatabaseConfig(server, port, connMethod, sid, userId, pw));
                string queryStr = "select '1' as col1 from dual";
                resultTbl = exec.ExecuteQuery(queryStr, CommandType.Text);

                DataRow[] arrDr = resultTbl.Select();
                foreach (DataRow dr in arrDr)
                {
                    if (Convert.ToString(dr["COL1"]) == "1")
                    {
                        isSuccess = true;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (resultTbl != null)
                {
                    resultTbl.Clear();
                }
            }
            return isSuccess;
        }

        // Get Excel Version
        public static int getExcelVersion()
        {

            string excelProfKey = "Excel.Application";
            // Reads the default value of HKCR\Excel.Application\CurVer and returns 0 when the key,
            // the CurVer subkey or the value is missing. Both keys are closed before parsing.
            Microsoft.Win32.RegistryKey excelKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(excelProfKey, Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.ExecuteKey);
            int version = 0;
            if (excelKey == null)
                return 0;

            Microsoft.Win32.RegistryKey ver = excelKey.OpenSubKey("CurVer"
                , Microsoft.Win32.RegistryKeyPermissionCheck.ReadSubTree
                , System.Security.AccessControl.RegistryRights.ExecuteKey);

            if (ver == null)
            {
                excelKey.Close();
                return 0;
            }

            string curVerVal = (string)ver.GetValue("");
            ver.Close();
            excelKey.Close();

            if (curVerVal == null)
                return 0;

            // The number after the last dot is returned, e.g. "A.B.7" yields 7. With no dot,
            // LastIndexOf gives -1, so the whole value is parsed, and a non-numeric suffix throws
            // FormatException.
            int lastPointAt = curVerVal.LastIndexOf('.') + 1;

            version = Convert.ToInt32(curVerVal.Substring(lastPointAt, curVerVal.Length - lastPointAt));

            return version;
        }
    }
}
