/*
 * Holds the tax rates and flags for one cart session. They are read through the DataUtils readers
 * from a DataRow, or from the first row of a DataSet's first table.
 */
using System.Data;

namespace RalraVan {
    public class CartTaxRateInfoProperties {

    public string WebsiteID;
    public string CustomerCartSessionID;

    public decimal? StateProvJurisTaxRate;
	public decimal? CountrySurchargeRate;
	public bool? IsStateProvJurisTaxExempt;
	public bool? DoJurisTaxShipping;



    public static CartTaxRateInfoProperties Create(DataRow dr) {

        CartTaxRateInfoProperties cartTaxRateInfo = new CartTaxRateInfoProperties();

        cartTaxRateInfo.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
        cartTaxRateInfo.CustomerCartSessionID = DataUtils.GetStr(dr, "CustomerCartSessionID");

        // GetDecimal returns 0 for a missing or DBNull column, so an absent rate reads the same as
        // a rate of zero.
        cartTaxRateInfo.StateProvJurisTaxRate = DataUtils.GetDecimal(dr, "StateProvJurisTaxRate");
        cartTaxRateInfo.CountrySurchargeRate = DataUtils.GetDecimal(dr, "CountrySurchargeRate");

        cartTaxRateInfo.IsStateProvJurisTaxExempt = DataUtils.GetBool(dr, "IsStateProvJurisTaxExempt");
        cartTaxRateInfo.DoJurisTaxShipping = DataUtils.GetBool(dr, "DoJurisTaxShipping");


        return cartTaxRateInfo;
    }

    public static CartTaxRateInfoProperties Create(DataSet ds) {
        // This throws when the DataSet has no table or no row.
        DataRow dr = ds.Tables[0].Rows[0];
        return Create(dr);
    }



}
}
