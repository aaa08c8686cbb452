/*
 * Maps one database row describing an e-marketing contact onto a plain field holder.
 * Create(DataSet) takes the first row of the first table and hands it to Create(DataRow), which
 * copies each column by name through DataUtils.
 */
using System.Web;
using System.Data;
using System.Web.UI;


namespace RalraVan
{
    public class EmarketingContactProperties
    {
        public string WebsiteID;
        public string EmarketingContactID;
        public string EmarketingContactGroupID;
        public string EmailAddress;
        public int? BounceCount = null; //nullable updated each time there is a failure
        #region datasetgrab

        public static EmarketingContactProperties Create(DataRow dr)
        {
            EmarketingContactProperties thisObj = new EmarketingContactProperties();
            thisObj.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            thisObj.EmarketingContactID = DataUtils.GetStr(dr, "EmarketingContactID");
            thisObj.EmarketingContactGroupID = DataUtils.GetStr(dr, "EmarketingContactGroupID");
            thisObj.EmailAddress = DataUtils.GetStr(dr, "EmailAddress");
            thisObj.BounceCount = DataUtils.GetInt(dr, "BounceCount");
            
            return thisObj;
        }

        /// <summary>
        /// Throws if the DataSet has no table or the table has no rows; any rows after the first
        /// are ignored.
        /// </summary>
        public static EmarketingContactProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return (Create(dr));
        }
        #endregion
    }
}
