/*
 * Drives a tag printer through a native library: static extern entry points configure the
 * connection, send or clear a print form, pass tag data and print. Managed helpers prepare the
 * form text and the data string around those calls. SetForm(ITagForm, ...) takes the model's form,
 * may insert a TEST or reprint line, moves the organisation-name text according to the name's
 * length and sends the result with SendForm. Print packs one tag's fields into a '!!'-separated
 * string, hands it over with setTagDts and calls TagPrint. Result codes from the library are named
 * by ResultType and turned into readable text by GetResultTypeDescription.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Rfid.Data.Tag;
using Rfid.TagForm;
using Rfid.App.BizDac;

namespace Rfid.App.TagPrint
{
    /// <summary>
    /// Keeps no managed fields, so nothing set through the setters below is remembered on this
    /// side; every extern call goes to TagPrint_DLL.dll with the cdecl convention.
    /// </summary>
    internal static class TagPrinter
    {
        /* 공용 */
        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetUp();

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void setPrintIP(string strPrintIP);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void setPrintPort(string strPrintPort);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void setFileName(string strFileName);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void setTagDts(string strTagDts);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int TagPrint([MarshalAs(UnmanagedType.LPStr)]StringBuilder sResult);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SendStr(string strSend);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void ReadResponse([MarshalAs(UnmanagedType.LPStr)]StringBuilder sResponse);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SendFile(string strFilePath);

        /// <summary>
        /// A C# long is 64 bits, so count is passed as a 64-bit integer.
        /// </summary>
        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SendBuffer(byte[] pBuf, long count);

        /* BT-001 전용 */
        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SendForm(string sForm);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void ClearForm();

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int WriteTag(int iStartBlock, int iLen, string sData, int iWaitTime);

        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern int ReadTag(int iStartBlock, int iLen, [MarshalAs(UnmanagedType.LPStr)]StringBuilder sData, int iWaitTime);

        /// <summary>
        /// Private, unlike the other entry points, so only code inside TagPrinter can call it.
        /// </summary>
        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        private static extern int GetErrorCount();

        /* PX-004 전용 */
        [DllImport("TagPrint_DLL.dll", CallingConvention = CallingConvention.Cdecl)]
        internal static extern void SetLabelType(ushort iLabelType);


        /* Enum */
        public enum ResultType : short
        {
            /// <summary>
            /// Values are sparse rather than contiguous, in groups 0–11, 20–22, 50, 60, 101–107 and
            /// 201–202, so arithmetic or array indexing over them would not line up; the underlying
            /// type is short, but callers compare the int result against casts of these values.
            /// </summary>
            ERR_Success = 0,
            ERR_PaperOut = 1,
            ERR_PaperJam = 2,
            ERR_RibbonOut = 3,
            ERR_HeadOpen = 4,
            ERR_RewinderFull = 5,
            ERR_MemoryFull = 6,
            ERR_FileNotFound = 7,
            ERR_FilenameDuplicate = 8,
            ERR_SyntaxError = 9,
            ERR_CutterJam = 10,
            ERR_CFCardError = 11,

            ERR_Paused = 20,
            ERR_SETMode = 21,
            ERR_KBDMode = 22,

            ERR_Printing = 50,

            ERR_DataProcess = 60,

            ERR_Timeout = 101,
            ERR_PortClosed = 102,
            ERR_FormFileNotFound = 103,
            ERR_CanceledByUser = 104,
            ERR_Etc = 105,

            /* 정상출력 후의 오류 */
            ERR_OKAfterErr = 106,
            ERR_RfidEncoding = 107,

            ERR_UnRecorgnizeFW = 201,
            ERR_SendFail = 202,
        }

        #region "Methods"
        /** 
        * @brief 결과값으로 문자열 얻어오기 
        */
        public static string GetResultTypeDescription(int errCode)
        {
            // Every path through the switch assigns a non-empty text, so the returned string is
            // never empty.
            string desc = "";

            // errCode is the raw int result, matched against ResultType values cast to int; for
            // example 1 gives "Paper Out", and a code with no case, such as 999, falls to default
            // and gives "Unknown".
            switch (errCode)
            {
                case (int)ResultType.ERR_Success:
                    desc = "OK";
                    break;
                case (int)ResultType.ERR_PaperOut:
                    desc = "Paper Out";
                    break;
                case (int)ResultType.ERR_PaperJam:
                    desc = "Paper jam or missing gap";
                    break;
                case (int)ResultType.ERR_RibbonOut:
                    desc = "Ribbon out";
                    break;
                case (int)ResultType.ERR_HeadOpen:
                    desc = "Head is opened";
                    break;
                case (int)ResultType.ERR_RewinderFull:
                    desc = "Reqinder full";
                    break;
                case (int)ResultType.ERR_MemoryFull:
                    desc = "Memory is full";
                    break;
                case (int)ResultType.ERR_FileNotFound:
                    desc = "filenane can not be found";
                    break;
                case (int)ResultType.ERR_FilenameDuplicate:
                    desc = "Filename duplicate";
                    break;
                case (int)ResultType.ERR_SyntaxError:
                    desc = "Syntax error";
                    break;
                case (int)ResultType.ERR_CutterJam:
                    desc = "Cutter JAM";
                    break;
                case (int)ResultType.ERR_CFCardError:
                    desc = "CF Card not found";
                    break;
                case (int)ResultType.ERR_Paused:
                    desc = "Paused";
                    break;
                case (int)ResultType.ERR_SETMode:
                    desc = "In Setting Mode";
                    break;
                case (int)ResultType.ERR_KBDMode:
                    desc = "In Keyboard Mode";
                    break;
                case (int)ResultType.ERR_Printing:
                    desc = "Printer is printing";
                    break;
                case (int)ResultType.ERR_DataProcess:
                    desc = "Data in process";
                    break;
                case (int)ResultType.ERR_Timeout:
                    desc = "Timeout";
                    break;
                case (int)ResultType.ERR_PortClosed:
                    desc = "Connection Fail";
                    break;
                case (int)ResultType.ERR_FormFileNotFound:
                    desc = "FormFile not found";
                    break;
                // A few codes (105, 106, 201, 202) return Korean text, so whatever shows these
                // strings has to handle non-ASCII output.
                case (int)ResultType.ERR_Etc:
                    desc = "기타오류";
                    break;

                case (int)ResultType.ERR_OKAfterErr:
                    desc = "정상출력 후 일시적인 통신장애";
                    break;
                case (int)ResultType.ERR_RfidEncoding:
                    desc = "RFID Encoding FAIL";
                    break;

                case (int)ResultType.ERR_UnRecorgnizeFW:
                    desc = "Firmware 버전확인 실패";
                    break;


                case (int)ResultType.ERR_SendFail:
                    desc = "프린터로 데이터 전송중 에러";
                    break;


                default:
                    desc = "Unknown";
                    break;
            }

            return desc;
        }

        /**
         * @brief 인쇄폼 생성 (프린터로 전송)
         */
        internal static void SetForm(ITagForm tagForm, bool isTest, short printMode, string rewriteStr, TagTypes tagTypes)
        {
            // Order matters here. The form for the configured model is fetched, the printer's form
            // is cleared, a TEST or reprint line may be inserted, the organisation-name anchor is
            // shifted, and only then is the result sent. Each inserted line ends with the original
            // anchor text, so the shift below still finds it. The inserted line itself (AZ,89 /
            // AZ,23 / AZ,49) is not moved.
            //RFID Label BZPL 폼 가져오기
            string form = tagForm.GetForm(ConfigManager.DeviceConfig.Model, tagTypes);

            // Runs after GetForm, so an exception while fetching the form leaves the printer's
            // current form uncleared.
            ClearForm();

            // The test branch wins over rewrite: with isTest true, printMode and rewriteStr are
            // ignored.
            if (isTest)
            {
                // Tag types not listed get no TEST line, but the QR-data removal after the switch
                // still runs for them.
                switch (tagTypes)
                {
                    case TagTypes.ElectronicTag:
                    case TagTypes.TextileTag:
                    case TagTypes.LeatherTag:

                        // The model is matched by substring, so any model name containing "BT-001"
                        // takes the first set of coordinates and every other model the second.
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                        {
                            // string.Replace changes every occurrence; if the anchor is missing
                            // from the form, nothing is inserted and no error is raised.
                            form = form.Replace("AZ,656,444", "AZ,89,444,1,1,0,0,TEST\r\nAZ,656,444");
                        }
                        else
                            form = form.Replace("AZ,590,428", "AZ,23,428,1,1,0,0,TEST\r\nAZ,590,428");
                        break;
                    case TagTypes.ClosingTag:
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                            form = form.Replace("AZ,276,440", "AZ,49,440,1,1,0,0,TEST\r\nAZ,276,440");
                        else
                            form = form.Replace("AZ,250,440", "AZ,23,440,1,1,0,0,TEST\r\nAZ,250,440");
                        break;
                    // Same anchors and insert coordinates as ClosingTag.
                    case TagTypes.RFIDTWOntact:
                    case TagTypes.RFIDCON:
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                            form = form.Replace("AZ,276,440", "AZ,49,440,1,1,0,0,TEST\r\nAZ,276,440");
                        else
                            form = form.Replace("AZ,250,440", "AZ,23,440,1,1,0,0,TEST\r\nAZ,250,440");
                        break;
                }

                form = form.Replace("LK2,FC,3F,00\r\n", "");//테스트 출력때는 아무데이터도 큐알코드로 안맞도록 한다.
            }
            else if (printMode == TagPrintMethod.PRINT_MODE_REWRITE && !string.IsNullOrEmpty(rewriteStr))
            {   //타입별로 재작성 추가
                // Reached only outside test mode, when printMode equals PRINT_MODE_REWRITE and
                // rewriteStr has text; rewriteStr is inserted verbatim after the same fixed prefix
                // the TEST line uses, in place of the word TEST.
                switch (tagTypes)
                {
                    case TagTypes.ElectronicTag:
                    case TagTypes.TextileTag:
                    case TagTypes.LeatherTag:
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                        {
                            form = form.Replace("AZ,656,444", "AZ,89,444,1,1,0,0," + rewriteStr + "\r\nAZ,656,444");
                        }
                        else
                            form = form.Replace("AZ,590,428", "AZ,23,428,1,1,0,0," + rewriteStr + "\r\nAZ,590,428");
                        break;
                    case TagTypes.ClosingTag:
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                            form = form.Replace("AZ,276,440", "AZ,49,440,1,1,0,0," + rewriteStr + "\r\nAZ,276,440");
                        else
                            form = form.Replace("AZ,250,440", "AZ,23,440,1,1,0,0," + rewriteStr + "\r\nAZ,250,440");
                        break;
                    case TagTypes.RFIDTWOntact:
                    case TagTypes.RFIDCON:
                        if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                            form = form.Replace("AZ,276,440", "AZ,49,440,1,1,0,0," + rewriteStr + "\r\nAZ,276,440");
                        else
                            form = form.Replace("AZ,250,440", "AZ,23,440,1,1,0,0," + rewriteStr + "\r\nAZ,250,440");
                        break;
                }
            }

            int azX = 0;
            // The organisation name's length drives the shift; five characters is the baseline
            // that leaves the anchor where it is.
            int shiftLength = ConfigManager.OrgConfig.OrgName.Length;
            // Stays empty if tagTypes matches no case below, and then an empty string is sent.
            string result = "";

            switch (tagTypes)
            {
                case TagTypes.ElectronicTag:
                case TagTypes.TextileTag:
                case TagTypes.LeatherTag:

                    if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                    {
                        // Each character beyond five moves the anchor 20 left: a 7-character name
                        // gives 656 - (2 * 20) = 616, and a 3-character name gives 656 + 40 = 696;
                        // a 38-character name gives 656 - 660 = -4, which is written into the form
                        // as a negative number.
                        azX = 656 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,656,444", "AZ," + azX.ToString() + ",444");
                    }
                    else
                    {
                        // Same rule with base 590 for other models: a 7-character name gives 590 -
                        // 40 = 550.
                        azX = 590 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,590,428", "AZ," + azX.ToString() + ",428");
                    }
                    break;
                case TagTypes.ClosingTag:
                    if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                    {
                        // Base 276 for BT-001 closing forms: a 4-character name gives 276 + 20 =
                        // 296.
                        azX = 276 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,276,440", "AZ," + azX.ToString() + ",440");
                    }
                    else
                    {
                        // Base 250 for other models: a 6-character name gives 250 - 20 = 230.
                        azX = 250 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,250,440", "AZ," + azX.ToString() + ",440");
                    }
                    break;
                case TagTypes.RFIDTWOntact:
                case TagTypes.RFIDCON:
                    if (ConfigManager.DeviceConfig.Model.Contains("BT-001"))
                    {
                        azX = 276 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,276,440", "AZ," + azX.ToString() + ",440");
                    }
                    else
                    {
                        azX = 250 - ((shiftLength - 5) * 20); //comp name이 기본 5자리임
                        result = form.Replace("AZ,250,440", "AZ," + azX.ToString() + ",440");
                    }
                    break;
            }
            
            // Sends the shifted copy held in result; the variable form itself is never sent
            // directly.
            SendForm(result);
        }


        /**
         * @brief 인쇄폼 생성 (프린터로 전송)
         */
        internal static void SetForm(TagTypes tagTypes)
        {
            //lable의 위치나 size 변경
            if (tagTypes == TagTypes.ElectronicTag)
                SetLabelType((ushort)LabelTypes.ElectLabel);
            else if (tagTypes == TagTypes.ClosingTag)
                SetLabelType((ushort)LabelTypes.VermaLabel);
        }

        /**
         * @brief 인쇄폼에 데이터 삽입하여 인쇄
         */
        internal static string Print(TagParameter tag, TagTypes tagTypes, out int iResult)
        {
            // Receives any text TagPrint writes back; capacity 512 fixes the size of the native
            // buffer it is marshalled to.
            StringBuilder sb = new StringBuilder(512);

            // Types other than ElectronicTag and ClosingTag leave this empty, and the empty string
            // is still passed to setTagDts and printed.
            string tagParam = "";

            if (tagTypes == TagTypes.ElectronicTag)
            {
                // Eleven fields are joined by "!!", so each value's position is fixed; field 9
                // carries rewriteStr here, and the model name is cut to 65 by
                // RfidUtil.GetShortString and trimmed. A null field formats as an empty string, so
                // adjacent separators remain.
                tagParam = string.Format("{0}!!{1}!!{2}!!{3}!!{4}!!{5}!!{6}!!{7}!!{8}!!{9}!!{10}",
                                            tag.splitTitle,
                                            tag.titleDesc,
                                            tag.serialNo,
                                            tag.cost,
                                            tag.productName,
                                            tag.incomeDate,                                            
                                            RfidUtil.GetShortString(tag.modelName, 65).Trim(),
                                            tag.note,
                                            tag.rewriteStr,
                                            tag.agencyName,
                                            tag.rfidCode);
            }
            else if(tagTypes == TagTypes.ClosingTag)
            {
                // Same layout as the electronic tag, except for the model-name limit of 25 and
                // purchaseSequence in field 9 in place of rewriteStr.
                tagParam = string.Format("{0}!!{1}!!{2}!!{3}!!{4}!!{5}!!{6}!!{7}!!{8}!!{9}!!{10}",
                                            tag.splitTitle,
                                            tag.titleDesc,
                                            tag.serialNo,
                                            tag.cost,
                                            tag.productName,
                                            tag.incomeDate,
                                            RfidUtil.GetShortString(tag.modelName, 25).Trim(),
                                            tag.note,
                                            tag.purchaseSequence,
                                            tag.agencyName,
                                            tag.rfidCode);
            
            }    

            // TagPrint takes no data argument, so the tag data has to be handed over with
            // setTagDts before it is called.
            setTagDts(tagParam);

            int result = TagPrint(sb);

            // The raw code is returned through iResult on every path, so callers can tell a failed
            // print from a successful one that returned no text.
            iResult = result;

            // Text comes back only when the code is ERR_Success and the buffer is non-empty;
            // success with an empty buffer returns null with iResult 0.
            if (result == (int)ResultType.ERR_Success)
            {
                if (sb.ToString().Length > 0)
                    return sb.ToString();
            }

            return null;
        }

        /**
         * @brief 인쇄시 오류 발생하여 인쇄 취소시 
         *        입력한 라벨수만큼 recoed count 증가
         */
        internal static void PrintReset()
        {
            // Sends the literal string ~Z through SendStr and reads no response.
            SendStr("~Z");
        }
        #endregion
    }
}
