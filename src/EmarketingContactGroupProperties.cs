/*
 * Copies one contact-group row into a plain object. Create(DataSet) takes the first row of the
 * first table and passes it to Create(DataRow), which reads each column of the same name through
 * DataUtils.
 */
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class EmarketingContactGroupProperties
    {


        public string WebsiteID = null;
        /// <summary>
        /// The group ID is held as a string, unlike the integer IDs of the blog classes.
        /// </summary>
        public string EmarketingContactGroupID = null;
        public string EmarketingContactGroupName = null;
        public bool? EmarketingContactGroupIsDefault = null;




        public static EmarketingContactGroupProperties Create(DataRow dr)
        {
            EmarketingContactGroupProperties EmarketingContactGroupProperties = new EmarketingContactGroupProperties ();

            
            EmarketingContactGroupProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            EmarketingContactGroupProperties.EmarketingContactGroupID = DataUtils.GetStr(dr, "EmarketingContactGroupID");
            EmarketingContactGroupProperties.EmarketingContactGroupName = DataUtils.GetStr(dr, "EmarketingContactGroupName");
            EmarketingContactGroupProperties.EmarketingContactGroupIsDefault = DataUtils.GetBool(dr, "EmarketingContactGroupIsDefault");

            
            return EmarketingContactGroupProperties;
        }

        public static EmarketingContactGroupProperties Create(DataSet ds)
        {
            // Throws when the set has no tables or the first table is empty; later rows are
            // ignored.
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
