namespace Rfid.App.Controls
{
    /// <summary>
    /// Search-filter field for an item name: the size-name field under its own label.
    /// </summary>
    public class AtclCategoryControl : AtclSizControl
    {
        public AtclCategoryControl()
        {
            this.LabelName = "물    품    명 : ";
        }

        public string AtclName
        {
            get
            {
                return this.AtclSizName;
            }
        }
    }

    /// <summary>
    /// Search-filter field for an item class number: the size-number field under its own label.
    /// </summary>
    public class AtclCategoryNumControl : AtclSizNumControl
    {
        public AtclCategoryNumControl()
        {
            this.LabelName = "물품분류번호 : ";
        }

        public string AtclNum
        {
            get
            {
                return this.AtclSizNum;
            }
        }
    }
}
