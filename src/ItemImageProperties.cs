/*
 * Maps an item image row into public fields. Create(DataSet) delegates to Create(DataRow) on the
 * first row of the first table.
 */
using System.Data;

namespace RalraVan
{
    public class ItemImageProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string ItemImageID;
        public int? ItemID;
        public string ImageFile;
        public string ImageAlt;
        public int? Order;

        #endregion

        public static ItemImageProperties Create(System.Data.DataRow DR)
        {
            ItemImageProperties p = new ItemImageProperties();

            p.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
            p.ItemImageID = DataUtils.GetStr(DR, "ItemImageID");
            p.ItemID = DataUtils.GetInt(DR, "ItemID");
            // The fields drop the Item prefix of their columns: ImageFile reads ItemImageFile,
            // ImageAlt reads ItemImageAlt and Order reads ItemImageOrder.
            p.ImageFile = DataUtils.GetStr(DR, "ItemImageFile");
            p.ImageAlt = DataUtils.GetStr(DR, "ItemImageAlt");
            p.Order = DataUtils.GetInt(DR, "ItemImageOrder");


            return p;
        }
        public static ItemImageProperties Create(DataSet DS)
        {

            DataRow DR = DS.Tables[0].Rows[0];

            return Create(DR);

        }
    }
}
