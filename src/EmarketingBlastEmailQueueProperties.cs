/*
 * Maps one queued blast email row into public fields. The row ties a blast to a contact and
 * contact group and carries the send outcome flags, failure count and order amount.
 * Create(DataSet) passes the first row of the first table to Create(DataRow).
 */
using System.Data;

namespace RalraVan
{
    public class EmarketingBlastEmailQueueProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string EmarketingBlastEmailQueueID;
        public string EmarketingBlastID;
        public string EmarketingContactID;
        public string EmarketingContactGroupID;
        public string ToEmailAddress;
        /// <summary>
        /// DateSent is kept as the column's text and is not parsed into a DateTime.
        /// </summary>
        public string DateSent;

        public bool? DidOpenEmail;
        public bool? DidClickThrough;
        /// <summary>
        /// Despite the Did prefix, this is a decimal amount read through GetDecimal, not a flag.
        /// </summary>
        public decimal? DidPlaceOrder_Amount;
        public int? FailedCount;
        public bool? ContactDoNotSend;
        #endregion

        public static EmarketingBlastEmailQueueProperties Create(System.Data.DataRow dr)
        {
            EmarketingBlastEmailQueueProperties p = new EmarketingBlastEmailQueueProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.EmarketingBlastEmailQueueID = DataUtils.GetStr(dr, "EmarketingBlastEmailQueueID");
            p.EmarketingBlastID = DataUtils.GetStr(dr, "EmarketingBlastID");
            p.EmarketingContactID = DataUtils.GetStr(dr, "EmarketingContactID");
            p.EmarketingContactGroupID = DataUtils.GetStr(dr, "EmarketingContactGroupID");
            p.ToEmailAddress = DataUtils.GetStr(dr, "ToEmailAddress");
            p.DateSent = DataUtils.GetStr(dr, "DateSent");

            p.FailedCount = DataUtils.GetInt(dr, "FailedCount");
            p.DidOpenEmail = DataUtils.GetBool(dr, "DidOpenEmail");
            p.DidClickThrough = DataUtils.GetBool(dr, "DidClickThrough");
            p.DidPlaceOrder_Amount = DataUtils.GetDecimal(dr, "DidPlaceOrder_Amount");
            p.ContactDoNotSend = DataUtils.GetBool(dr, "ContactDoNotSend");
            return p;
        }
        /// <summary>
        /// Other rows are ignored, and a DataSet with no table, or an empty table, throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static EmarketingBlastEmailQueueProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
