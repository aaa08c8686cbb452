using System.Data;

namespace RalraVan
{
    /// <summary>
    /// Record for one saved order line, filled from a row by Create; every lookup goes through
    /// DataUtils, so a missing column or DBNull gives "" for strings and 0 for numbers, never null.
    /// </summary>
    public class OrderLineProperties
    {
        public string ClientID;
        public string WebsiteID;

        public string OrderID;
        public string OrderLineID;  //same as the CustomerCartSessionID
        public string ItemSKUID;
        public string ItemName;
        public string SKU;
        public string SKUName;
        /// <summary>
        /// The getters never return null, so a row read through Create always has a value here, 0
        /// when the column is absent or DBNull.
        /// </summary>
        public int? Quantity;  // use a nullable type in case we just update other values here
        public decimal? UnitPrice;  // use a nullable type in case we just update other values here

        //here are pricing history, hopefully these won't change, but if they do we have it tracked
        public decimal? LineDiscountRateHistory;
        public decimal? LineMfgDiscountAmount;
        public decimal? LineRetailerDiscAmount;
        public decimal? PropertySurchargeTotal;
        public decimal? StateProvJurisTaxRateHistory;
        public decimal? StateProvJurisTaxAmount;

        //here are the tracked attribues that might change, so track them
        public string UPC_Code;
        public string EAN_Code;
        public string SKUPartNumber;
        public string SKUUnitOfMeasure;
        public string SKUFile;
        public string PropertyXML;
        public decimal? Weight;
        public string SKUBrand;

        //here are the tracked pricing attributes that might change, so track them
        public decimal? SKUOriginalPrice;
        public decimal? SKUSalePrice;

        //because this is the saved version, these should be saved amounts only
        public decimal? LineTotal;  // per the original design, do not include the PropertySurchargeTotal, which is the additional total for the SKU and its line items
        public decimal? LineTaxableAmount;

        /// <summary>
        /// Maps the line id from the CustomerCartSessionID column, not an OrderLineID column, so a
        /// row must carry that name for OrderLineID to be set.
        /// </summary>
        public static OrderLineProperties Create(System.Data.DataRow dr)
        {
            OrderLineProperties orderLineProperties = new OrderLineProperties();
            orderLineProperties.ClientID = DataUtils.GetStr(dr, "ClientID");
            orderLineProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            orderLineProperties.OrderID = DataUtils.GetStr(dr, "OrderID");
            orderLineProperties.OrderLineID = DataUtils.GetStr(dr, "CustomerCartSessionID");
            orderLineProperties.ItemSKUID = DataUtils.GetStr(dr, "ItemSKUID");
            orderLineProperties.ItemName = DataUtils.GetStr(dr, "ItemName");
            orderLineProperties.SKU = DataUtils.GetStr(dr, "SKU");
            orderLineProperties.SKUName = DataUtils.GetStr(dr, "SKUName");
            orderLineProperties.Quantity = DataUtils.GetInt(dr, "Quantity");
            orderLineProperties.UnitPrice = DataUtils.GetDecimal(dr, "UnitPrice");

            // Nullable fields cannot tell a stored 0 from a missing value after this mapping,
            // because the default-less getters return 0 as well.
            orderLineProperties.LineDiscountRateHistory = DataUtils.GetDecimal(dr, "LineDiscountRateHistory");
            orderLineProperties.LineMfgDiscountAmount = DataUtils.GetDecimal(dr, "LineMfgDiscountAmount");
            orderLineProperties.LineRetailerDiscAmount = DataUtils.GetDecimal(dr, "LineRetailerDiscAmount");
            orderLineProperties.PropertySurchargeTotal = DataUtils.GetDecimal(dr, "PropertySurchargeTotal");
            orderLineProperties.StateProvJurisTaxRateHistory = DataUtils.GetDecimal(dr, "StateProvJurisTaxRateHistory", 0);
            orderLineProperties.StateProvJurisTaxAmount = DataUtils.GetDecimal(dr, "StateProvJurisTaxAmount", 0);
            orderLineProperties.PropertyXML = DataUtils.GetStr(dr, "PropertyXML");
            // PropertySurchargeTotal and PropertyXML are each read twice from the same column; the
            // later read wins, with the same value.
            orderLineProperties.PropertySurchargeTotal = DataUtils.GetDecimal(dr, "PropertySurchargeTotal");

            orderLineProperties.UPC_Code = DataUtils.GetStr(dr, "UPC_Code");
            orderLineProperties.EAN_Code = DataUtils.GetStr(dr, "EAN_Code");
            orderLineProperties.SKUPartNumber = DataUtils.GetStr(dr, "SKUPartNumber");
            orderLineProperties.SKUUnitOfMeasure = DataUtils.GetStr(dr, "SKUUnitOfMeasure");
            orderLineProperties.PropertyXML = DataUtils.GetStr(dr, "PropertyXML");
            orderLineProperties.Weight = DataUtils.GetDecimal(dr, "Weight");
            orderLineProperties.SKUBrand = DataUtils.GetStr(dr, "SKUBrand");
            orderLineProperties.SKUOriginalPrice = DataUtils.GetDecimal(dr, "SKUOriginalPrice");
            orderLineProperties.SKUSalePrice = DataUtils.GetDecimal(dr, "SKUSalePrice");
            orderLineProperties.SKUFile = DataUtils.GetStr(dr, "SKUFile");

            orderLineProperties.LineTotal = DataUtils.GetDecimal(dr, "LineTotal", 0);
            orderLineProperties.LineTaxableAmount = DataUtils.GetDecimal(dr, "LineTaxableAmount", 0);

            return orderLineProperties;
        }

        /// <summary>
        /// Reads only the first row of the first table; an empty set throws rather than returning
        /// null.
        /// </summary>
        public static OrderLineProperties Create(System.Data.DataSet ds)
        {
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }


    }
}
