using System.Web;
using System.Data;
using System;
using System.Web.UI;


namespace RalraVan
{
    /// <summary>
    /// This class holds the multiple parameters that might be entered on the CSR search screen to create a unified result - returned through a special sproc in the CARTDB
    /// </summary>
    public class CustomerOrOrderSearchProperties
    {
        /// <summary>
        /// The criteria a staff member may enter on the search screen, read from a single row.
        /// Fields that come back empty or null are left for the search to treat as not given.
        /// </summary>
        public string WebsiteID;
        public DateTime? DateRangeStart = null;
        public DateTime? DateRangeEnd = null;
        public string CustomerAccountingCode;
        public string BillCompanyName;
        public string BillFirstName;
        public string BillLastName;
        public string BillAddress1;
        public string BillAddress2;
        public string BillCity;
        public string BillStateProvIDPostalAbrev;
        public string BillPostalCode;
        public string BillPhonePrimary;
        public string UserNameEmail;
        /// <summary>
        /// These two hold terms that do not fit the named fields. Nothing here reads them; they are
        /// passed through unchanged.
        /// </summary>
        public string SearchAlternateCriteria; //Other criteria that can be used besides a top-level combination of the ones already provided - this usually holds an alteranate search term such as an eVal Number, which only parts of the system know how to interpret
        public string SearchAlternateCriteria2; //Other criteria that can be used besides a top-level combination of the ones already provided - this usually holds an alteranate search term such as an eVal Number, which only parts of the system know how to interpret
        #region datasetgrab

        /// <summary>
        /// Reads the same column names as the fields. The date bounds are nullable, so either end
        /// of the range can be left open.
        /// </summary>
        public static CustomerOrOrderSearchProperties Create(DataRow dr)
        {
            CustomerOrOrderSearchProperties thisObj = new CustomerOrOrderSearchProperties();
            thisObj.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            thisObj.CustomerAccountingCode = DataUtils.GetStr(dr, "CustomerAccountingCode");
            thisObj.BillCompanyName = DataUtils.GetStr(dr, "BillCompanyName");
            thisObj.BillFirstName = DataUtils.GetStr(dr, "BillFirstName");
            thisObj.BillLastName = DataUtils.GetStr(dr, "BillLastName");
            thisObj.BillAddress1 = DataUtils.GetStr(dr, "BillAddress1");
            thisObj.BillAddress2 = DataUtils.GetStr(dr, "BillAddress2");
            thisObj.BillCity = DataUtils.GetStr(dr, "BillCity");
            thisObj.BillStateProvIDPostalAbrev = DataUtils.GetStr(dr, "BillStateProvIDPostalAbrev");
            thisObj.BillPostalCode = DataUtils.GetStr(dr, "BillPostalCode");
            thisObj.BillPhonePrimary = DataUtils.GetStr(dr, "BillPhonePrimary");
            thisObj.UserNameEmail = DataUtils.GetStr(dr, "UserNameEmail");
            // Start and end are read separately and not checked against each other here, so a
            // start later than the end passes through unchanged.
            thisObj.DateRangeStart = DataUtils.GetDateTime(dr, "DateRangeStart");
            thisObj.DateRangeEnd = DataUtils.GetDateTime(dr, "DateRangeEnd");
            thisObj.SearchAlternateCriteria = DataUtils.GetStr(dr, "SearchAlternateCriteria");
            thisObj.SearchAlternateCriteria2 = DataUtils.GetStr(dr, "SearchAlternateCriteria2");
            return thisObj;
        }

        /// <summary>
        /// Reads only the first row of the first table, so a set with no rows throws instead of
        /// returning empty criteria.
        /// </summary>
        public static CustomerOrOrderSearchProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return (Create(dr));
        }
        #endregion
    }
}
