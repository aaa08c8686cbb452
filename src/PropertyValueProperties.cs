/*
 * Maps one property-value row into a plain object. It carries the value text, its sort position, a
 * surcharge and an integration code, together with string IDs for its property name and SKU.
 * Create(DataSet) forwards the first row of the first table to Create(DataRow).
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class PropertyValueProperties
    {




        public string WebsiteID = null;
        /// <summary>
        /// PropertyNameID and ItemSKUID match string fields of PropertyNameProperties and
        /// ItemSKUProperties.
        /// </summary>
        public string PropertyNameID = null;
        public string ItemSKUID = null;
        public string PropertyValueID = null;
        public string PropertyValue = null;
        public int? PropertyValueOrderBy = null;
        /// <summary>
        /// A decimal, like the order money fields, not a double like the SKU prices.
        /// </summary>
        public decimal? PropertySurcharge = null;
        public string PropValIntegrationCode = null;


        public static PropertyValueProperties Create(DataRow dr)
        {
           PropertyValueProperties PropertyValueProperties = new PropertyValueProperties (); 
           
           PropertyValueProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
           PropertyValueProperties.PropertyValueID = DataUtils.GetStr(dr, "PropertyValueID");
        
           PropertyValueProperties.ItemSKUID = DataUtils.GetStr(dr, "ItemSKUID");
           PropertyValueProperties.PropertyNameID = DataUtils.GetStr(dr, "PropertyNameID");
     
           PropertyValueProperties.PropertyValue = DataUtils.GetStr(dr, "PropertyValue");
           PropertyValueProperties.PropertyValueOrderBy = DataUtils.GetInt(dr, "PropertyValueOrderBy");
           PropertyValueProperties.PropertySurcharge = DataUtils.GetDecimal(dr, "PropertySurcharge");
           PropertyValueProperties.PropValIntegrationCode = DataUtils.GetStr(dr, "PropValIntegrationCode");

           return PropertyValueProperties;
        }

        public static PropertyValueProperties Create(DataSet ds)
        {
            // Throws when the first table has no rows; extra rows are ignored.
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
