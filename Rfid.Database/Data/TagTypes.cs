namespace Rfid.Data.Tag
{
    /// <summary>
    /// Label kinds. The print job names them NORMAL_LABEL/NECK_TAG, the printer code
    /// ElectronicTag/ClosingTag and the form library Type0/Type3: one value under three names.
    /// </summary>
    public enum TagTypes
    {
        /// <summary>94 mm label, TMS form, organisation-name anchor 590,428.</summary>
        Type0_152_92 = 0,
        Type1_152_102 = 1,
        Type2_130_95 = 2,
        /// <summary>56 mm ring tag, accessory form, organisation-name anchor 250,440.</summary>
        Type3_152_102 = 3,
        Type4_130_95 = 4,
        Type5_130_95_Fold = 5,

        NORMAL_LABEL = Type0_152_92,
        NECK_TAG = Type3_152_102,
        SMALL_TAG = 6,

        ElectronicTag = Type0_152_92,
        TextileTag = 7,
        LeatherTag = 8,
        ClosingTag = Type3_152_102,
        RFIDTWOntact = 9,
        RFIDCON = 10
    }

    /// <summary>
    /// Tag form codes stored with a printed tag (slfanrfidcommon SLF003).
    /// </summary>
    public static class TagType
    {
        public static string GetCode(TagTypes tagTypes)
        {
            switch (tagTypes)
            {
                case TagTypes.NECK_TAG:
                    return "02";
                case TagTypes.SMALL_TAG:
                    return "03";
                default:
                    return "01";
            }
        }
    }

    /// <summary>
    /// Print modes: new issue, test print and reprint.
    /// </summary>
    public static class TagPrintMethod
    {
        public const short PRINT_MODE_WRITE = 1;
        public const short PRINT_MODE_TEST = 2;
        public const short PRINT_MODE_REWRITE = 3;
    }

    /// <summary>
    /// Label stock handed to the printer library's SetLabelType.
    /// </summary>
    public enum LabelTypes : ushort
    {
        ElectLabel = 0,
        VermaLabel = 1
    }

    /// <summary>
    /// Printer connection, as stored in RFIDConfig.xml Printer/porttype.
    /// </summary>
    public enum PortType
    {
        USB = 0,
        ETHERNET = 1
    }
}
