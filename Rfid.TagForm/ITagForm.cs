/*
 * Contract for classes that return printer form template strings chosen by printer model and tag
 * type.
 */
using Rfid.Data;
using Tag = Rfid.Data.Tag;

namespace Rfid.TagForm
{
    public interface ITagForm
    {
        string GetForm();
        string GetForm(string strPrtModel, bool b);
        string GetForm(string strPrtModel, Tag.TagTypes tagTypes);
    }
}
