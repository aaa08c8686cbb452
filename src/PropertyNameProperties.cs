/*
 * Maps one property-name row into a plain object. Create(DataSet) forwards the first row of the
 * first table to Create(DataRow), which reads each column of the same name through DataUtils.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class PropertyNameProperties
    {


        public string WebsiteID = null;
        /// <summary>
        /// A string ID; PropertyValueProperties carries a field of the same name and type.
        /// </summary>
        public string PropertyNameID = null;
        public string PropertyName = null;
        /// <summary>
        /// An int? here, while ItemSKUProperties keeps its sort order as a double.
        /// </summary>
        public int? PropertyNameOrderBy = null;




        public static PropertyNameProperties Create(DataRow dr)
        {
            PropertyNameProperties PropertyNameProperties = new PropertyNameProperties ();

            PropertyNameProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            PropertyNameProperties.PropertyNameID = DataUtils.GetStr(dr, "PropertyNameID");
            PropertyNameProperties.PropertyName = DataUtils.GetStr(dr, "PropertyName");
            PropertyNameProperties.PropertyNameOrderBy = DataUtils.GetInt(dr, "PropertyNameOrderBy");
            
            return PropertyNameProperties;
        }

        public static PropertyNameProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
