namespace Rfid.Data.Tag
{
    /// <summary>
    /// The printed text and codes of one tag. The main window fills the asset fields; the print
    /// job fills splitTitle, note, rfidCode, retTagID and rewriteStr.
    /// </summary>
    public class TagParameter
    {
        public string itemClsNumber;
        public string specNumber;
        public string serialNo;
        public string productName;
        public string cost;
        public string incomeDate;
        public string modelName;
        public string note;
        public string rfidCode;
        public string agencyName;
        public string comment;
        public string purchaseSequence;
        public string titleDesc;
        public string splitTitle;
        public string retTagID;
        public string currentTagID;
        public string rewriteStr;
    }
}
