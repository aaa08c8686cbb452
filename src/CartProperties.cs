/*
 * Maps one cart header row into public fields: the session, shipping method, shipping charge and
 * tax, country surcharge, and the quantity, weight, tax and grand totals. Create(DataRow) copies
 * each column by name through DataUtils, and Create(DataSet) passes it the first row of the first
 * table. Every total is read as stored, and none is recalculated here.
 */
using System;
using System.Data;

namespace RalraVan
{
    public class CartProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string CustomerCartSessionID;
        public DateTime? CartCreateDate;
        public string LastCheckoutPage;
        public string SovShipMethodIDCode;
        public string ShipMethDisplayName;
        public string DiscountCode;
        public decimal? ShippingChargeAmount;
        public decimal? ShippingTaxRateHistory;
        public decimal? ShippingTaxAmount;
        public decimal? CountrySurchargeRateHistory;
        public decimal? CountrySurchargeAmount;
        public decimal? SubTotal;
        public decimal? TaxSubTotal;
        public decimal? GrandTotal;
        public decimal? WeightTotal;
        /// <summary>
        /// QuantityTotal is a decimal here, unlike the int Quantity on a cart line.
        /// </summary>
        public decimal? QuantityTotal;
        public decimal? TaxTotal;

        #endregion

        /// <summary>
        /// CartCreateDate comes through GetDateTime into a nullable DateTime. The surcharge amount
        /// and all totals pass 0 as an extra argument to GetDecimal, while the rate and shipping
        /// charge fields do not.
        /// </summary>
        public static CartProperties Create(System.Data.DataRow dr)
        {
            CartProperties p = new CartProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.CustomerCartSessionID = DataUtils.GetStr(dr, "CustomerCartSessionID");
            p.CartCreateDate = DataUtils.GetDateTime(dr, "CartCreateDate");
            p.LastCheckoutPage = DataUtils.GetStr(dr, "LastCheckoutPage");
            p.SovShipMethodIDCode = DataUtils.GetStr(dr, "SovShipMethodIDCode");
            p.ShipMethDisplayName = DataUtils.GetStr(dr, "ShipMethDisplayName");
            p.ShippingChargeAmount = DataUtils.GetDecimal(dr, "ShippingChargeAmount");
            p.ShippingTaxRateHistory = DataUtils.GetDecimal(dr, "ShippingTaxRateHistory");
            p.ShippingTaxAmount = DataUtils.GetDecimal(dr, "ShippingTaxAmount");
            p.CountrySurchargeRateHistory = DataUtils.GetDecimal(dr, "CountrySurchargeRateHistory");
            p.CountrySurchargeAmount = DataUtils.GetDecimal(dr, "CountrySurchargeAmount", 0);
            p.SubTotal = DataUtils.GetDecimal(dr, "SubTotal", 0);
            p.TaxSubTotal = DataUtils.GetDecimal(dr, "TaxSubTotal", 0);
            p.TaxTotal = DataUtils.GetDecimal(dr, "TaxTotal", 0);
            p.GrandTotal = DataUtils.GetDecimal(dr, "GrandTotal", 0);
            p.QuantityTotal = DataUtils.GetDecimal(dr, "QuantityTotal", 0);
            p.WeightTotal = DataUtils.GetDecimal(dr, "WeightTotal", 0);
            p.DiscountCode = DataUtils.GetStr(dr, "DiscountCode");

            return p;
        }
        /// <summary>
        /// Only the first row of the first table is used. A DataSet with no table, or an empty
        /// table, throws IndexOutOfRangeException.
        /// </summary>
        public static CartProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
