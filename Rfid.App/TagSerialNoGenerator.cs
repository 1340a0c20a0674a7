/*
 * Builds tag identifiers from an agency code, a job code and a serial. Readable codes and notes
 * come from format strings, hex RF codes come from RfidUtil.GetHexaStr with a fixed header, and
 * full tag IDs come from plain concatenation. GenerateTag draws a new serial through ConfigManager
 * and stores it in the static serialNo field. Overloads without a tagSerialNo parameter reuse that
 * stored value, so they must follow GenerateTag and see whatever the latest call from any thread
 * stored. The Rewrite and tagSerialNo overloads take the serial explicitly.
 */
using System;
using Rfid.App.Exceptions;
using Rfid.App.BizDac;

namespace Rfid.App
{
    public static class TagSerialNoGenerator
    {
        private const string NATIONAL_CODE = "KKR";
        private const string HEADER_STR = "05410D";
        /// <summary>
        /// For example, GenerateTag("ABC", "12", "T", "M") with serial S gives
        /// "KKR-ABC-12-S-01:T-M". The NOTE formats put " / " where the CODE formats put ":".
        /// </summary>
        private const string CODE_FORMAT = @"{0}-{1}-{2}-{3:D12}-01:{4}-{5}";
        private const string CODE_FORMAT_2 = @"{0}-{1}-{2}-{3:D12}-01:{4}";
        private const string NOTE_FORMAT = @"{0}-{1}-{2}-{3:D12}-01 / {4}-{5}";
        private const string NOTE_FORMAT_2 = @"{0}-{1}-{2}-{3:D12}-01 / {4}";
        private const string NOTE_FORMAT_REWRITE = @"{0}-{1}-{2}-{3:D12}-01 / {4}-{5}";
        private const string NOTE_FORMAT_2_REWRITE = @"{0}-{1}-{2}-{3:D12}-01 / {4}";

        /// <summary>
        /// Set only by GenerateTag and read by GenerateRFCode, GenerateFullTagID and
        /// GenerateNoteStr without a serial argument; it holds no serial until a GenerateTag call
        /// succeeds.
        /// </summary>
        private static string serialNo = "";

        public static string GenerateTag(string angencyCode, string jobCode, string typeNo, string modelNo)
        {
            // Codes of up to 3 and 2 characters pass, shorter ones included, and a null code
            // throws NullReferenceException.
            if (angencyCode.Length > 3)
            {
                throw new RfidException("기관코드의 자리수가 3자 이상입니다.");
            }
            if (jobCode.Length > 2)
            {
                throw new RfidException("업무코드의 자리수가 2자 이상입니다.");
            }
            try
            {

                // Each call draws a fresh serial from the database and overwrites the shared field
                // before formatting.
                serialNo = GetSerialNoFromDB(); //시리얼을 DB에서 가죠올 경우 사용
            }
            catch (Exception err)
            {
                throw err;
            }
            return string.Format(CODE_FORMAT, NATIONAL_CODE, angencyCode, jobCode, serialNo, typeNo, modelNo);
        }

        public static string GenerateTag(string angencyCode, string jobCode, string purcSno)
        {
            if (angencyCode.Length > 3)
            {
                throw new RfidException("기관코드의 자리수가 3자 이상입니다.");
            }
            if (jobCode.Length > 2)
            {
                throw new RfidException("업무코드의 자리수가 2자 이상입니다.");
            }
            try
            {
                serialNo = GetSerialNoFromDB(); //시리얼을 DB에서 가죠올 경우 사용
            }
            catch (Exception err)
            {
                throw err;
            }
            return string.Format(CODE_FORMAT_2, NATIONAL_CODE, angencyCode, jobCode, serialNo, purcSno);
        }

        public static string GenerateRFCode(string angencyCode, string jobCode)
        {
            if (angencyCode.Length > 3)
            {
                throw new RfidException("기관코드의 자리수가 3자 이상입니다.");
            }
            if (jobCode.Length > 2)
            {
                throw new RfidException("업무코드의 자리수가 2자 이상입니다.");
            }
            // With a 3-character agency and a 2-character job, the header gives 24 bits and the
            // six-bit part 8×6 = 48. A 12-digit serial plus "01" adds 14×4 = 56 bits, totalling
            // 128 bits, or 32 hex characters. If serial plus "01" has an odd length, the last 4
            // bits are dropped by the byte packing.
            string sixBitStr = NATIONAL_CODE + angencyCode + jobCode;
            string fourBitStr = serialNo + "01";
            return (RfidUtil.GetHexaStr(HEADER_STR, sixBitStr, fourBitStr));            
        }

        public static string GenerateRFCode(string angencyCode, string jobCode, string tagSerialNo)
        {
            if (angencyCode.Length > 3)
            {
                throw new RfidException("기관코드의 자리수가 3자 이상입니다.");
            }
            if (jobCode.Length > 2)
            {
                throw new RfidException("업무코드의 자리수가 2자 이상입니다.");
            }
            string sixBitStr = NATIONAL_CODE + angencyCode + jobCode;
            string fourBitStr = tagSerialNo + "01";
            return RfidUtil.GetHexaStr(HEADER_STR, sixBitStr, fourBitStr);
        }

        /// <summary>
        /// Plain concatenation with no bit encoding, using the serial stored by the last
        /// GenerateTag.
        /// </summary>
        public static string GenerateFullTagID(string angencyCode, string jobCode)
        {
            return (HEADER_STR + NATIONAL_CODE + angencyCode + jobCode + serialNo + "01");
        }

        public static string GenerateFullTagID(string angencyCode, string jobCode, string tagSerialNo)
        {
            return (HEADER_STR + NATIONAL_CODE + angencyCode + jobCode + tagSerialNo + "01");
        }
        
        /// <summary>
        /// Uses the stored serial; the Rewrite overloads below produce the same layout from a
        /// caller-supplied serial.
        /// </summary>
        public static string GenerateNoteStr(string angencyCode, string jobCode, string purcSno)
        {
            return string.Format(NOTE_FORMAT_2, NATIONAL_CODE, angencyCode, jobCode, serialNo, purcSno);
        }

        public static string GenerateNoteStr(string angencyCode, string jobCode, string typeNo, string modelNo)
        {
            return string.Format(NOTE_FORMAT, NATIONAL_CODE, angencyCode, jobCode, serialNo, typeNo, modelNo);
        }

        public static string GenerateNoteStrRewrite(string angencyCode, string jobCode, string tagSerialNo, string purcSno)
        {
            return string.Format(NOTE_FORMAT_2_REWRITE, NATIONAL_CODE, angencyCode, jobCode, tagSerialNo, purcSno);
        }

        public static string GenerateNoteStrRewrite(string angencyCode, string jobCode, string tagSerialNo, string typeNo, string modelNo)
        {
            return string.Format(NOTE_FORMAT_REWRITE, NATIONAL_CODE, angencyCode, jobCode, tagSerialNo, typeNo, modelNo);
        }

        private static string GetSerialNo()
        {
            return ConfigManager.GetMaxSerialNo();
        }

        private static string GetSerialNoFromDB()
        {
            try
            {
                return ConfigManager.GetMaxSerialNoFromDB();
            }
            catch (DbException err)
            {
                throw err; 
            }
            catch (Exception err)
            {
                throw err;
            }
        }
    }
}
