/*
 * Maps one row holding a ship method's code, name and provider code into a plain object.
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
    public class zSovShipMethodProperties
    {




        public string SovShipMethodIDCode = null;
        public string SovShipMethodName = null;
        public string SovShipMethodProviderIDCode = null;
        /// <summary>
        /// Create does not read an IsInactive column, so objects it builds keep this null.
        /// </summary>
        public bool? IsInactive = null;




        public static zSovShipMethodProperties Create(DataRow dr)
        {
            zSovShipMethodProperties shipMethod = new zSovShipMethodProperties();

            shipMethod.SovShipMethodIDCode = DataUtils.GetStr(dr, "SovShipMethodIDCode");
            shipMethod.SovShipMethodName = DataUtils.GetStr(dr, "SovShipMethodName");
            shipMethod.SovShipMethodProviderIDCode = DataUtils.GetStr(dr, "SovShipMethodProviderIDCode");


            return shipMethod;
        }

        public static zSovShipMethodProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }

    }
}
