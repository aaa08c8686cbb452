/*
 * Holds one country row and builds it from a DataRow, or from the first row of a DataSet's first
 * table, through the DataUtils getters.
 */
using System.Data;

namespace RalraVan
{
    public class LocationCountryProperties
    {
        public string WebsiteID;
        public string CountryIDPostalAbrev;
        public string CountryDisplayName;
        public decimal? CountrySurchargeRate = null;
        public string SovDefaultDisplayName;

        public static LocationCountryProperties Create(System.Data.DataRow dr)
        {
            LocationCountryProperties lcp = new LocationCountryProperties();
            lcp.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            lcp.CountryIDPostalAbrev = DataUtils.GetStr(dr, "CountryIDPostalAbrev");
            lcp.CountryDisplayName = DataUtils.GetStr(dr, "CountryDisplayName");
            // GetDecimal gives 0 for a missing or null rate, so Create never leaves this nullable
            // field null.
            lcp.CountrySurchargeRate = DataUtils.GetDecimal(dr, "CountrySurchargeRate");
            lcp.SovDefaultDisplayName = DataUtils.GetStr(dr, "SovDefaultDisplayName");

            return lcp;
        }

        public static LocationCountryProperties Create(System.Data.DataSet ds)
        {
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
