/*
 * Holds one state or province row and builds it from a DataRow, or from the first row of a
 * DataSet's first table, through the DataUtils getters.
 */
using System.Data;

namespace RalraVan
{
    public class LocationStateProvProperties
    {
        public string WebsiteID;
        public string StateProvIDPostalAbrev;
        public string CountryIDPostalAbrev;
        public string StateProvDisplayName;
        public bool? DoesNotQualForDomesticShipMeth = null;
        public string SovDefaultDisplayName;
        public decimal? StateProvJurisTaxRate = null;
        public bool? DoJurisTaxShipping = null;

        public static LocationStateProvProperties Create(System.Data.DataRow dr)
        {
            LocationStateProvProperties lspp = new LocationStateProvProperties();
            lspp.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            lspp.StateProvIDPostalAbrev = DataUtils.GetStr(dr, "StateProvIDPostalAbrev");
            lspp.CountryIDPostalAbrev = DataUtils.GetStr(dr, "CountryIDPostalAbrev");
            lspp.StateProvDisplayName = DataUtils.GetStr(dr, "StateProvDisplayName");
            // A missing column or DBNull becomes false for both flags and 0 for the tax rate,
            // never null.
            lspp.DoesNotQualForDomesticShipMeth = DataUtils.GetBool(dr, "DoesNotQualForDomesticShipMeth");
            lspp.SovDefaultDisplayName = DataUtils.GetStr(dr, "SovDefaultDisplayName");
            // A string column is parsed with the current culture's number format.
            lspp.StateProvJurisTaxRate = DataUtils.GetDecimal(dr, "StateProvJurisTaxRate");
            lspp.DoJurisTaxShipping = DataUtils.GetBool(dr, "DoJurisTaxShipping");

            return lspp;
        }

        public static LocationStateProvProperties Create(System.Data.DataSet ds)
        {
            // Throws when there is no table or no row; DataUtils.GetFirstRow returns null instead.
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
