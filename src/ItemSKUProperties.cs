/*
 * Maps one SKU row into a plain object, with its identifiers, prices, weight, display settings and
 * image and file names. Create(DataSet) forwards the first row of the first table to
 * Create(DataRow). That method reads each column through the DataUtils getter for its type:
 * string, int?, double? or DateTime?. Prices and weight are doubles here, while the order and
 * property-value classes read money as decimals.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class ItemSKUProperties
    {


        public string WebsiteID = null;
        public int? ItemID = null;
        /// <summary>
        /// The SKU's own ID is a string while the parent ItemID is an int?; PropertyValueProperties
        /// carries a string field of the same name.
        /// </summary>
        public string ItemSKUID = null;
        public string SKU = null;
        public string SKUName = null;
        public string SKUDescription = null;
        public string SKUBrand = null;
        public string SKUManufacturer = null;
        public string SKUUPC = null;
        public string SKUEAN = null;
        public string SKUMPN = null;
        public string SKUISBN = null;
        public double? SKUWeight = null;
        public double? SKUOriginalPrice = null;
        public double? SKUSalePrice = null;
        public double? SKUUnitPrice_Calc = null;
        /// <summary>
        /// Filled from the column SKUOrderBy, not SKUOrder; renaming either side breaks this
        /// mapping.
        /// </summary>
        public double? SKUOrder = null;
        public int? SKUDisplayStatus = null;
        public DateTime? SKUCreateDate = null;
        public string SKUAccountingCode = null;
        public string SKUImageFile = null;
        public string SKUImageAlt = null;
        public string SKUFile = null;




        public static ItemSKUProperties Create(DataRow DR)
        {
            ItemSKUProperties ItemSKU = new ItemSKUProperties();

            ItemSKU.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
            ItemSKU.ItemSKUID = DataUtils.GetStr(DR, "ItemSKUID");
            ItemSKU.ItemID = DataUtils.GetInt(DR, "ItemID");
            ItemSKU.SKU = DataUtils.GetStr(DR, "SKU");
            ItemSKU.SKUName = DataUtils.GetStr(DR, "SKUName");
            ItemSKU.SKUDescription = DataUtils.GetStr(DR, "SKUDescription");
            ItemSKU.SKUBrand = DataUtils.GetStr(DR, "SKUBrand");
            ItemSKU.SKUManufacturer = DataUtils.GetStr(DR, "SKUManufacturer");
            ItemSKU.SKUUPC = DataUtils.GetStr(DR, "SKUUPC");
            ItemSKU.SKUEAN = DataUtils.GetStr(DR, "SKUEAN");
            ItemSKU.SKUMPN = DataUtils.GetStr(DR, "SKUMPN");
            ItemSKU.SKUISBN = DataUtils.GetStr(DR, "SKUISBN");
            ItemSKU.SKUWeight = DataUtils.GetDouble(DR, "SKUWeight");
            ItemSKU.SKUOriginalPrice = DataUtils.GetDouble(DR, "SKUOriginalPrice");
            ItemSKU.SKUSalePrice = DataUtils.GetDouble(DR, "SKUSalePrice");
            // Read like any other column; nothing here computes it from the original or sale
            // price.
            ItemSKU.SKUUnitPrice_Calc =  DataUtils.GetDouble(DR, "SKUUnitPrice_Calc");
            ItemSKU.SKUOrder = DataUtils.GetDouble(DR, "SKUOrderBy");
            ItemSKU.SKUDisplayStatus = DataUtils.GetInt(DR, "SKUDisplayStatus");
            ItemSKU.SKUCreateDate = DataUtils.GetDateTime(DR, "SKUCreateDate");
            ItemSKU.SKUAccountingCode = DataUtils.GetStr(DR, "SKUAccountingCode"); 
            ItemSKU.SKUImageFile = DataUtils.GetStr(DR, "SKUImageFile");
            ItemSKU.SKUImageAlt = DataUtils.GetStr(DR, "SKUImageAlt");
            ItemSKU.SKUFile = DataUtils.GetStr(DR, "SKUFile");

            return ItemSKU;
        }

        public static ItemSKUProperties Create(DataSet DS)
        {
            // Only the first row is used; an empty table throws IndexOutOfRangeException before
            // Create(DataRow) runs.
            DataRow dr = DS.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
