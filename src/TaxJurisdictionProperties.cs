/*
 * Holds one postal-code tax row and builds it from a DataRow, or from the first row of a DataSet's
 * first table, through the DataUtils getters.
 */
using System.Data;

namespace RalraVan
{
    public class TaxJurisdictionProperties
    {
        public string WebsiteID;
        public string CountryIDPostalAbrev;
        public string StateProvIDPostalAbrev;
        public string PostalCode;
        public decimal? CodeJurisTaxRate = null;

        public static TaxJurisdictionProperties Create(System.Data.DataRow dr)
        {
            TaxJurisdictionProperties tjp = new TaxJurisdictionProperties();
            tjp.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            tjp.CountryIDPostalAbrev = DataUtils.GetStr(dr, "CountryIDPostalAbrev");
            tjp.StateProvIDPostalAbrev = DataUtils.GetStr(dr, "StateProvIDPostalAbrev");
            tjp.PostalCode = DataUtils.GetStr(dr, "PostalCode");
            // GetDecimal gives 0 when the column is missing or null, so this rate is never left
            // null by Create.
            tjp.CodeJurisTaxRate = DataUtils.GetDecimal(dr, "CodeJurisTaxRate");

            return tjp;
        }

        public static TaxJurisdictionProperties Create(System.Data.DataSet ds)
        {
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
