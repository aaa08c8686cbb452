/*
 * Maps one cart line row, which carries both line columns and item and SKU columns, into a flat
 * object of public fields. Create(DataRow) copies each column by name through DataUtils helpers,
 * and Create(DataSet) hands it the first row of the first table. Nothing here computes totals, tax
 * or weight: LineTotal, LineTaxableAmount and LineWeightTotal are read as they are stored in the
 * row.
 */
using System.Data;

namespace RalraVan
{
    public class CartLineProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string CartLineID;
        public string CustomerCartSessionID;
        public int? Quantity;
        public string ItemSKUID;



        public decimal? LineDiscountRateHistory;
        public decimal? LineMfgDiscountAmount;
        public decimal? LineRetailerDiscountAmount;
        public string DiscountCode;
        public string PropertyXML;
        public decimal? PropertySurchargeTotal;
        public decimal? StateProvJurisTaxRateHistory;
        public decimal? StateProvJurisTaxAmount;

        public string ItemID;
        public string ItemName;
        public string ItemImageFile;
        public string ItemSummary;
        public string SKUName;
        public string SKU;
        public decimal? Weight;
        public string SKUDescription;
        public decimal? UnitPrice;

        public decimal? LineTaxableAmount;
        public decimal? LineTotal;
        public decimal? LineWeightTotal;

        #endregion

        /// <summary>
        /// Each field is read by its column name, so a renamed column must be renamed here as well.
        /// String columns go through GetStr, counts through GetInt, and money, rates and weight
        /// through GetDecimal.
        /// </summary>
        public static CartLineProperties Create(System.Data.DataRow dr)
        {
            CartLineProperties p = new CartLineProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.CartLineID = DataUtils.GetStr(dr, "CartLineID");
            p.CustomerCartSessionID = DataUtils.GetStr(dr, "CustomerCartSessionID");
            p.Quantity = DataUtils.GetInt(dr, "Quantity");
            p.ItemSKUID = DataUtils.GetStr(dr, "ItemSKUID");
            p.LineDiscountRateHistory = DataUtils.GetDecimal(dr, "LineDiscountRateHistory");
            p.LineMfgDiscountAmount = DataUtils.GetDecimal(dr, "LineMfgDiscountAmount");
            p.LineRetailerDiscountAmount = DataUtils.GetDecimal(dr, "LineRetailerDiscountAmount");
            p.PropertyXML = DataUtils.GetStr(dr, "PropertyXML");
            p.PropertySurchargeTotal = DataUtils.GetDecimal(dr, "PropertySurchargeTotal");
            p.DiscountCode = DataUtils.GetStr(dr, "DiscountCode");
            // The two tax fields and the three line totals below pass 0 as an extra argument to
            // GetDecimal. The discount, surcharge, weight and price fields use the two-argument
            // form.
            p.StateProvJurisTaxRateHistory = DataUtils.GetDecimal(dr, "StateProvJurisTaxRateHistory", 0);
            p.StateProvJurisTaxAmount = DataUtils.GetDecimal(dr, "StateProvJurisTaxAmount", 0);

            p.ItemID = DataUtils.GetStr(dr, "ItemID");
            p.ItemName = DataUtils.GetStr(dr, "ItemName");
            p.ItemImageFile = DataUtils.GetStr(dr, "ItemImageFile");
            p.ItemSummary = DataUtils.GetStr(dr, "ItemSummary");
            p.SKUName = DataUtils.GetStr(dr, "SKUName");
            p.SKU = DataUtils.GetStr(dr, "SKU");
            p.SKUDescription = DataUtils.GetStr(dr, "SKUDescription");
            p.Weight = DataUtils.GetDecimal(dr, "Weight");
            p.UnitPrice = DataUtils.GetDecimal(dr, "UnitPrice");
            p.LineTotal = DataUtils.GetDecimal(dr, "LineTotal", 0);
            p.LineTaxableAmount = DataUtils.GetDecimal(dr, "LineTaxableAmount", 0);
            p.LineWeightTotal = DataUtils.GetDecimal(dr, "LineWeightTotal", 0);

            return p;
        }
        /// <summary>
        /// Reads only Tables[0].Rows[0], and further rows are ignored. A DataSet with no table, or
        /// an empty first table, makes the indexer throw IndexOutOfRangeException.
        /// </summary>
        public static CartLineProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
