/*
 * Maps a blast row into public fields. These cover the sender, subject and body, the target
 * contact group, the ordered and completed dates, and archived totals for opens, click-throughs
 * and order amount. They also hold the Google Analytics campaign settings. Create(DataSet) passes
 * the first row of the first table to Create(DataRow).
 */
using System.Data;

namespace RalraVan
{
    public class EmarketingBlastProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string EmarketingBlastID;
        public string EmarketingContactGroupID;
        public string FromEmailAddress;
        public string SubjectLine;
        public string MessageBody;
        /// <summary>
        /// Both dates are held as the column's text rather than as DateTime.
        /// </summary>
        public string DateOrdered;
        public string DateComplete;
        public int? ArchivedTotalEmailOpened;
        public int? ArchivedTotalClickThrough;
        public decimal? ArchivedTotalPlaceOrder_Amount;

        public string EmarketingBlastName;
        /// <summary>
        /// UseGoogleAnalytics is a nullable flag. The five string fields after it hold the campaign
        /// source, medium, term, content and name.
        /// </summary>
        public bool? UseGoogleAnalytics;
        public string GoogleAnalyticsCampaignSource;
        public string GoogleAnalyticsCampaignMedium;
        public string GoogleAnalyticsCampaignTerm;
        public string GoogleAnalyticsCampaignContent;
        public string GoogleAnalyticsCampaignName;
        #endregion

        /// <summary>
        /// Columns are read by name in three groups: message fields as strings, archived totals as
        /// int and decimal, then the campaign settings.
        /// </summary>
        public static EmarketingBlastProperties Create(System.Data.DataRow dr)
        {
            EmarketingBlastProperties p = new EmarketingBlastProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.EmarketingBlastID = DataUtils.GetStr(dr, "EmarketingBlastID");
            p.EmarketingContactGroupID = DataUtils.GetStr(dr, "EmarketingContactGroupID");
            p.FromEmailAddress = DataUtils.GetStr(dr, "FromEmailAddress");
            p.SubjectLine = DataUtils.GetStr(dr, "SubjectLine");
            p.MessageBody = DataUtils.GetStr(dr, "MessageBody");
            p.DateOrdered = DataUtils.GetStr(dr, "DateOrdered");
            p.DateComplete = DataUtils.GetStr(dr, "DateComplete");

            p.ArchivedTotalEmailOpened = DataUtils.GetInt(dr, "ArchivedTotalEmailOpened");
            p.ArchivedTotalClickThrough = DataUtils.GetInt(dr, "ArchivedTotalClickThrough");
            p.ArchivedTotalPlaceOrder_Amount = DataUtils.GetDecimal(dr, "ArchivedTotalPlaceOrder_Amount");

            p.EmarketingBlastName = DataUtils.GetStr(dr, "EmarketingBlastName");
            p.UseGoogleAnalytics = DataUtils.GetBool(dr, "UseGoogleAnalytics");
            p.GoogleAnalyticsCampaignSource = DataUtils.GetStr(dr, "GoogleAnalyticsCampaignSource");
            p.GoogleAnalyticsCampaignMedium = DataUtils.GetStr(dr, "GoogleAnalyticsCampaignMedium");
            p.GoogleAnalyticsCampaignTerm = DataUtils.GetStr(dr, "GoogleAnalyticsCampaignTerm");
            p.GoogleAnalyticsCampaignContent = DataUtils.GetStr(dr, "GoogleAnalyticsCampaignContent");
            p.GoogleAnalyticsCampaignName = DataUtils.GetStr(dr, "GoogleAnalyticsCampaignName");
            return p;
        }
        /// <summary>
        /// Only Tables[0].Rows[0] is read, and further rows are ignored. An empty DataSet or empty
        /// first table throws IndexOutOfRangeException.
        /// </summary>
        public static EmarketingBlastProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
