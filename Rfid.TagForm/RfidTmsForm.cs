/*
 * Returns fixed printer form templates for the Type0 to Type2 tag types, and also for any tag type
 * TagFormSelector does not list. The "BT-001" model test comes first, and any such model gets
 * form_001 whatever the tag type. Other models pick one of three form_002 templates by tag type.
 * The parameterless and flag overloads always land on form_001 or form_002_1, so only the tag-type
 * overload reaches form_002_2 or form_002_3. No state is kept between calls.
 */
using System;
using System.Linq;

using Rfid.Data;
using Tag = Rfid.Data.Tag;

namespace Rfid.TagForm
{
    class RfidTmsForm : ITagForm
    {
        /// <summary>
        /// Equivalent to calling GetForm with tag type Type0_152_92 and model "BT-002", which gives
        /// form_002_1.
        /// </summary>
        public string GetForm()
        {
            return GetForm("BT-002", false);
        }
        /// <summary>
        /// bFoldLabel is accepted only to meet the interface and has no effect here. A null model
        /// throws on Contains.
        /// </summary>
        public string GetForm(string strPrtModel, bool bFoldLabel)
        {
            if (strPrtModel.Contains("BT-001"))
            {
                return form_001;
            }
            else
            {
                return form_002_1;
            }
        }

        /// <summary>
        /// For example, ("BT-002", Type1_152_102) gives form_002_2, and ("BT-001", Type1_152_102)
        /// gives form_001.
        /// </summary>
        public string GetForm(string strPrtModel, Tag.TagTypes tagTypes)
        {
            string strResult = "";

            if (strPrtModel.Contains("BT-001"))
            {
                strResult = form_001;
            }
            else
            {
                switch (tagTypes)
                {
                    case Tag.TagTypes.Type0_152_92:
                        strResult = form_002_1;
                        break;
                    case Tag.TagTypes.Type1_152_102:
                        strResult = form_002_2;
                        break;
                    case Tag.TagTypes.Type2_130_95:
                        strResult = form_002_3;
                        break;
                    // Accessory types such as Type5_130_95_Fold also land here and get form_002_1.
                    default:
                        strResult = form_002_1;
                        break;
                }
            }

            return strResult;
        }

        /// <summary>
        /// Carries ^V00 to ^V09 markers, two more than the accessory forms, placed at x positions
        /// from 84 upward.
        /// </summary>
        private const string form_001 = "^XSET,ACTIVERESPONSE,1\r\n^W94\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n^R0\r\n~R200\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,84,138,1,1,0,0,^V09\r\nAZ,84,208,1,1,0,0,^V08\r\nAZ,96,252,1,1,0,0,분류번호\r\nAZ,94,302,1,1,0,0,물 품 명\r\nAZ,94,350,1,1,0,0,규 격 명\r\nAZ,94,400,1,1,0,0,비    고\r\nAZ,635,252,1,1,0,0,구입(납품)단가\r\nAZ,635,300,1,1,0,0,구입(납품)일자\r\nAZ,231,252,1,1,0,0,^V00\r\nAZ,846,252,1,1,0,0,^V01\r\nAZ,231,302,1,1,0,0,^V02\r\nAZ,878,302,1,1,0,0,^V03\r\nAZ,231,350,1,1,0,0,^V04\r\nAZ,231,396,1,1,0,0,^V05\r\nAZ,656,444,1,1,0,0,이 물품은 ^V06 자산입니다.\r\nLo,74,288,1044,290\r\nLo,74,336,1044,338\r\nLo,212,242,214,431\r\nLo,618,240,620,335\r\nLo,828,240,830,335\r\nLo,74,386,1044,388\r\nR72,238,1044,432,5,5\r\nWB2,18,2,4000^V07\r\nLK2,FC,3F,00\r\nE\r\n";
        /// <summary>
        /// The three form_002 templates share a layout and differ in their ^W and ^R values:
        /// ^W100/^R80, ^W110/^R146 and ^W105/^R110.
        /// </summary>
        private const string form_002_1 = "^XSET,ACTIVERESPONSE,1\r\n^W100\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R80\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,18,122,1,1,0,0,^V09\r\nAZ,18,192,1,1,0,0,^V08\r\nAZ,30,236,1,1,0,0,분류번호\r\nAZ,28,286,1,1,0,0,물 품 명\r\nAZ,28,334,1,1,0,0,규 격 명\r\nAZ,28,384,1,1,0,0,비    고\r\nAZ,569,236,1,1,0,0,구입(납품)단가\r\nAZ,569,284,1,1,0,0,구입(납품)일자\r\nAZ,165,236,1,1,0,0,^V00\r\nAZ,780,236,1,1,0,0,^V01\r\nAZ,165,286,1,1,0,0,^V02\r\nAZ,812,286,1,1,0,0,^V03\r\nAZ,165,334,1,1,0,0,^V04\r\nAZ,165,380,1,1,0,0,^V05\r\nAZ,590,428,1,1,0,0,이 물품은 ^V06 자산입니다.\r\nLo,8,272,978,274\r\nLo,8,320,978,322\r\nLo,146,226,148,415\r\nLo,552,224,554,319\r\nLo,762,224,764,319\r\nLo,8,370,978,372\r\nR6,222,978,416,5,5\r\nHS42,1\r\nWB2,18,2,4000^V07\r\nLK2,FC,3F,00\r\nE\r\n";
        private const string form_002_2 = "^XSET,ACTIVERESPONSE,1\r\n^W110\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R146\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,18,122,1,1,0,0,^V09\r\nAZ,18,192,1,1,0,0,^V08\r\nAZ,30,236,1,1,0,0,분류번호\r\nAZ,28,286,1,1,0,0,물 품 명\r\nAZ,28,334,1,1,0,0,규 격 명\r\nAZ,28,384,1,1,0,0,비    고\r\nAZ,569,236,1,1,0,0,구입(납품)단가\r\nAZ,569,284,1,1,0,0,구입(납품)일자\r\nAZ,165,236,1,1,0,0,^V00\r\nAZ,780,236,1,1,0,0,^V01\r\nAZ,165,286,1,1,0,0,^V02\r\nAZ,812,286,1,1,0,0,^V03\r\nAZ,165,334,1,1,0,0,^V04\r\nAZ,165,380,1,1,0,0,^V05\r\nAZ,590,428,1,1,0,0,이 물품은 ^V06 자산입니다.\r\nLo,8,272,978,274\r\nLo,8,320,978,322\r\nLo,146,226,148,415\r\nLo,552,224,554,319\r\nLo,762,224,764,319\r\nLo,8,370,978,372\r\nR6,222,978,416,5,5\r\nHS42,1\r\nWB2,18,2,4000^V07\r\nLK2,FC,3F,00\r\nE\r\n";
        private const string form_002_3 = "^XSET,ACTIVERESPONSE,1\r\n^W105\r\n^Q50,5,0\r\n^H15\r\n^P1\r\n~R200\r\n^R110\r\n^L\r\nPW2,00000000,00000000,11111111,11111111\r\nFONT,돋움체\r\nAD,18,122,1,1,0,0,^V09\r\nAZ,18,192,1,1,0,0,^V08\r\nAZ,30,236,1,1,0,0,분류번호\r\nAZ,28,286,1,1,0,0,물 품 명\r\nAZ,28,334,1,1,0,0,규 격 명\r\nAZ,28,384,1,1,0,0,비    고\r\nAZ,569,236,1,1,0,0,구입(납품)단가\r\nAZ,569,284,1,1,0,0,구입(납품)일자\r\nAZ,165,236,1,1,0,0,^V00\r\nAZ,780,236,1,1,0,0,^V01\r\nAZ,165,286,1,1,0,0,^V02\r\nAZ,812,286,1,1,0,0,^V03\r\nAZ,165,334,1,1,0,0,^V04\r\nAZ,165,380,1,1,0,0,^V05\r\nAZ,590,428,1,1,0,0,이 물품은 ^V06 자산입니다.\r\nLo,8,272,978,274\r\nLo,8,320,978,322\r\nLo,146,226,148,415\r\nLo,552,224,554,319\r\nLo,762,224,764,319\r\nLo,8,370,978,372\r\nR6,222,978,416,5,5\r\nHS42,1\r\nWB2,18,2,4000^V07\r\nLK2,FC,3F,00\r\nE\r\n";
    }
}
