/*
 * Returns fixed printer form templates for the tag types that TagFormSelector sends here (Type3,
 * Type4 and Type5). A form is chosen by two tests in turn: first whether the model string contains
 * "BT-001", then either a fold-label flag or the tag type. The parameterless overload delegates to
 * the flag overload. No state is kept, so calls can come in any order. Each template is returned
 * as is, with its ^V00 to ^V07 markers left in place.
 */
using System;
using System.Linq;

using Rfid.Data;
using Tag = Rfid.Data.Tag;

namespace Rfid.TagForm
{
    class RfidAccessoryForm : ITagForm
    {
        /// <summary>
        /// With model "BT-002" and no fold, this reaches the else/else branch and always yields
        /// form_002_gori_2.
        /// </summary>
        public string GetForm()
        {
            return GetForm("BT-002", false);
        }

        /// <summary>
        /// Contains is an ordinal, case-sensitive substring test, so "BT-001A" takes the first
        /// branch but "bt-001" does not. A null model throws. For any "BT-001" model the fold flag
        /// is ignored and form_001_gori_1 comes back.
        /// </summary>
        public string GetForm(string strPrtModel, bool bFoldLabel)
        {
            if (strPrtModel.Contains("BT-001"))
            {
                return form_001_gori_1;
            }
            else
            {
                if (bFoldLabel)
                {
                    return form_002_fold;
                }
                else
                {
                    return form_002_gori_2;
                }
            }
        }

        /// <summary>
        /// Every branch of both switches assigns strResult, so the empty initial value is never
        /// returned.
        /// </summary>
        public string GetForm(string strPrtModel, Tag.TagTypes tagTypes)
        {
            string strResult = "";

            if (strPrtModel.Contains("BT-001"))
            {
                // All cases, including default, give the same template, so any tag type works for
                // a "BT-001" model.
                switch (tagTypes)
                {
                    case Tag.TagTypes.Type3_152_102:
                        strResult = form_001_gori_1;
                        break;
                    case Tag.TagTypes.Type4_130_95:
                        strResult = form_001_gori_1;
                        break;
                    case Tag.TagTypes.Type5_130_95_Fold:
                        strResult = form_001_gori_1;
                        break;
                    default:
                        strResult = form_001_gori_1;
                        break;
                }
            }
            else
            {
                // Type5_130_95_Fold is the only type that picks the fold template. Every other
                // value, including unknown ones and the Type0 to Type2 values, falls back to
                // form_002_gori_2.
                switch (tagTypes)
                {
                    case Tag.TagTypes.Type3_152_102:
                        strResult = form_002_gori_2;
                        break;
                    case Tag.TagTypes.Type4_130_95:
                        strResult = form_002_gori_2;
                        break;
                    case Tag.TagTypes.Type5_130_95_Fold:
                        strResult = form_002_fold;
                        break;
                    default:
                        strResult = form_002_gori_2;
                        break;
                }
            }

            return strResult;
        }

        /// <summary>
        /// Both form_001 templates open with ^W51 and place their text from x=38, while the
        /// form_002 templates use ^W57 and x=12. That difference is what separates the two model
        /// branches.
        /// </summary>
        private const string form_001_gori_1 = "^XSET,ACTIVERESPONSE,1\r\n^W51\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n^R20\r\n~R200\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,38,122,1,1,0,0,^V07\r\nAZ,38,224,1,1,0,0,분 류  번 호\r\nAZ,38,265,1,1,0,0,구 입  일 자\r\nAZ,38,306,1,1,0,0,규   격   명\r\nAZ,38,347,1,1,0,0,비        고\r\nAZ,38,388,1,1,0,0,구입일련번호\r\nAZ,196,224,1,1,0,0,^V00\r\nAZ,196,265,1,1,0,0,^V01\r\nAZ,196,306,1,1,0,0,^V02\r\nAZ,196,347,1,1,0,0,^V03\r\nAZ,196,388,1,1,0,0,^V04\r\nAZ,276,440,1,1,0,0,^V05 자산입니다.\r\nLo,30,256,531,258\r\nLo,30,296,531,298\r\nLo,30,336,531,338\r\nLo,30,376,531,378\r\nLo,187,212,189,425\r\nR28,210,531,425,5,5\r\nWB2,18,2,4000^V06\r\nLK2,FC,3F,00\r\nE\r\n";
        private const string form_001_gori_2 = "^XSET,ACTIVERESPONSE,1\r\n^W51\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n^R20\r\n~R200\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,38,122,1,1,0,0,^V07\r\nAZ,38,224,1,1,0,0,분 류  번 호\r\nAZ,38,265,1,1,0,0,구 입  일 자\r\nAZ,38,306,1,1,0,0,규   격   명\r\nAZ,38,347,1,1,0,0,비        고\r\nAZ,38,388,1,1,0,0,구입일련번호\r\nAZ,196,224,1,1,0,0,^V00\r\nAZ,196,265,1,1,0,0,^V01\r\nAZ,196,306,1,1,0,0,^V02\r\nAZ,196,347,1,1,0,0,^V03\r\nAZ,196,388,1,1,0,0,^V04\r\nAZ,276,440,1,1,0,0,^V05 자산입니다.\r\nLo,30,256,531,258\r\nLo,30,296,531,298\r\nLo,30,336,531,338\r\nLo,30,376,531,378\r\nLo,187,212,189,425\r\nR28,210,531,425,5,5\r\nWB2,18,2,4000^V06\r\nLK2,FC,3F,00\r\nE\r\n";
        private const string form_002_gori_1 = "^XSET,ACTIVERESPONSE,1\r\n^W57\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R72\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,12,122,1,1,0,0,^V07\r\nAZ,12,224,1,1,0,0,분 류  번 호\r\nAZ,12,265,1,1,0,0,구 입  일 자\r\nAZ,12,306,1,1,0,0,규   격   명\r\nAZ,12,347,1,1,0,0,비        고\r\nAZ,12,388,1,1,0,0,구입일련번호\r\nAZ,170,224,1,1,0,0,^V00\r\nAZ,170,265,1,1,0,0,^V01\r\nAZ,170,306,1,1,0,0,^V02\r\nAZ,170,347,1,1,0,0,^V03\r\nAZ,170,388,1,1,0,0,^V04\r\nAZ,250,440,1,1,0,0,^V05 자산입니다.\r\nLo,4,256,505,258\r\nLo,4,296,505,298\r\nLo,4,336,505,338\r\nLo,4,376,505,378\r\nLo,161,212,163,425\r\nR2,210,505,425,5,5\r\nHS42,1\r\nWB2,18,2,4000^V06\r\nLK2,FC,3F,00\r\nE\r\n";
        /// <summary>
        /// form_002_gori_2 and form_002_fold have the same layout. They differ in their ^R line,
        /// ^R72 here against ^R380 in the fold template.
        /// </summary>
        private const string form_002_gori_2 = "^XSET,ACTIVERESPONSE,1\r\n^W57\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R72\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,12,122,1,1,0,0,^V07\r\nAZ,12,224,1,1,0,0,분 류  번 호\r\nAZ,12,265,1,1,0,0,구 입  일 자\r\nAZ,12,306,1,1,0,0,규   격   명\r\nAZ,12,347,1,1,0,0,비        고\r\nAZ,12,388,1,1,0,0,구입일련번호\r\nAZ,170,224,1,1,0,0,^V00\r\nAZ,170,265,1,1,0,0,^V01\r\nAZ,170,306,1,1,0,0,^V02\r\nAZ,170,347,1,1,0,0,^V03\r\nAZ,170,388,1,1,0,0,^V04\r\nAZ,250,440,1,1,0,0,^V05 자산입니다.\r\nLo,4,256,505,258\r\nLo,4,296,505,298\r\nLo,4,336,505,338\r\nLo,4,376,505,378\r\nLo,161,212,163,425\r\nR2,210,505,425,5,5\r\nHS42,1\r\nWB2,18,2,4000^V06\r\nLK2,FC,3F,00\r\nE\r\n";
        private const string form_002_fold = "^XSET,ACTIVERESPONSE,1\r\n^W57\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R380\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,12,122,1,1,0,0,^V07\r\nAZ,12,224,1,1,0,0,분 류  번 호\r\nAZ,12,265,1,1,0,0,구 입  일 자\r\nAZ,12,306,1,1,0,0,규   격   명\r\nAZ,12,347,1,1,0,0,비        고\r\nAZ,12,388,1,1,0,0,구입일련번호\r\nAZ,170,224,1,1,0,0,^V00\r\nAZ,170,265,1,1,0,0,^V01\r\nAZ,170,306,1,1,0,0,^V02\r\nAZ,170,347,1,1,0,0,^V03\r\nAZ,170,388,1,1,0,0,^V04\r\nAZ,250,440,1,1,0,0,^V05 자산입니다.\r\nLo,4,256,505,258\r\nLo,4,296,505,298\r\nLo,4,336,505,338\r\nLo,4,376,505,378\r\nLo,161,212,163,425\r\nR2,210,505,425,5,5\r\nHS42,1\r\nWB2,18,2,4000^V06\r\nLK2,FC,3F,00\r\nE\r\n";
    }
}
