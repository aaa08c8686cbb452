/*
 * Maps one ship-method row into a plain object, with its display name, surcharge settings,
 * free-shipping threshold and display status. Create(DataSet) forwards the first row of the first
 * table to Create(DataRow), which reads each column of the same name through DataUtils. No charges
 * are computed here; the flags and amounts are only stored.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class ShipMethodProperties
    {


        public string WebsiteID = null;
        /// <summary>
        /// Same field name and type as in OrderProperties and zSovShipMethodProperties.
        /// </summary>
        public string SovShipMethodIDCode = null;
        public string ShipMethDisplayName = null;
        public decimal? SurchargePerOrderFlat = null;
        public decimal? SurchargePercentOfShipping = null;
        public decimal? SurchargePerOrderWeight = null;
        /// <summary>
        /// Each threshold has a separate bool? flag and decimal? amount; Create reads them
        /// independently, and nothing here checks that they agree.
        /// </summary>
        public bool? IsFreeShippingAboveAmount = null;
        public decimal? FreeShippingAboveAmount = null;
        public bool? IsSurchargeAboveAmount = null;
        public decimal? SurchargeAboveAmount = null;
        /// <summary>
        /// Only stored; nothing in this class fetches rates.
        /// </summary>
        public bool? UseRealTimeRateFeed = null;
        public int? ShipMethDisplayStatus = null;
        /// <summary>
        /// The field and its column both start with a lowercase i.
        /// </summary>
        public bool? isForDomesticShipCntryOnly = null;
        public string ShipMethodAccountingCode = null;



        public static ShipMethodProperties Create(DataRow dr)
        {
            ShipMethodProperties ShipMethodProperties = new ShipMethodProperties();
            
            ShipMethodProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            ShipMethodProperties.SovShipMethodIDCode = DataUtils.GetStr(dr, "SovShipMethodIDCode");
            ShipMethodProperties.ShipMethDisplayName = DataUtils.GetStr(dr, "ShipMethDisplayName");
            ShipMethodProperties.SurchargePerOrderFlat = DataUtils.GetDecimal(dr, "SurchargePerOrderFlat");
            ShipMethodProperties.SurchargePercentOfShipping = DataUtils.GetDecimal(dr, "SurchargePercentOfShipping");
            ShipMethodProperties.SurchargePerOrderWeight = DataUtils.GetDecimal(dr, "SurchargePerOrderWeight");
            ShipMethodProperties.IsFreeShippingAboveAmount = DataUtils.GetBool(dr, "IsFreeShippingAboveAmount");
            ShipMethodProperties.FreeShippingAboveAmount = DataUtils.GetDecimal(dr, "FreeShippingAboveAmount");
            ShipMethodProperties.IsSurchargeAboveAmount = DataUtils.GetBool(dr, "IsSurchargeAboveAmount");
            ShipMethodProperties.SurchargeAboveAmount = DataUtils.GetDecimal(dr, "SurchargeAboveAmount");
            ShipMethodProperties.UseRealTimeRateFeed = DataUtils.GetBool(dr, "UseRealTimeRateFeed");
            ShipMethodProperties.ShipMethDisplayStatus = DataUtils.GetInt(dr, "ShipMethDisplayStatus");
            ShipMethodProperties.isForDomesticShipCntryOnly = DataUtils.GetBool(dr, "isForDomesticShipCntryOnly");
            ShipMethodProperties.ShipMethodAccountingCode = DataUtils.GetStr(dr, "ShipMethodAccountingCode");
           
            return ShipMethodProperties;
        }

        public static ShipMethodProperties Create(DataSet ds)
        {
            // Only the first row is used; an empty first table throws.
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }

    }
}
