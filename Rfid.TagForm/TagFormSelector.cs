/*
 * Maps a tag type to a new form provider, an accessory form for Type3 to Type5 and a TMS form
 * otherwise.
 */
using Rfid.Data;
using Tag = Rfid.Data.Tag;

namespace Rfid.TagForm
{
    public static class TagFormSelector
    {
        public static ITagForm GetForm(Tag.TagTypes tagTypes)
        {
            ITagForm itagform = null;

            switch (tagTypes)
            {
                case Tag.TagTypes.Type0_152_92:
                case Tag.TagTypes.Type1_152_102:
                case Tag.TagTypes.Type2_130_95:
                    itagform = new RfidTmsForm();
                    break;
                case Tag.TagTypes.Type3_152_102:
                case Tag.TagTypes.Type4_130_95:
                case Tag.TagTypes.Type5_130_95_Fold:
                    itagform = new RfidAccessoryForm();
                    break;
                // Unknown values fall back to RfidTmsForm, so this method never returns null.
                default:
                    itagform = new RfidTmsForm();
                    break;
            }

            return itagform;
        }
    }
}
