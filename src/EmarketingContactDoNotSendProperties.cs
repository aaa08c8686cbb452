/*
 * Maps a database row to an e-marketing do-not-send record, reading all four fields as strings
 * through DataUtils.GetStr.
 */
using System.Data;

namespace RalraVan {
	public class EmarketingContactDoNotSendProperties {
		public string WebsiteID;
		public string EmarketingContactDoNotSendID;
		public string EmailAddress;
		public string Reason;


		public static EmarketingContactDoNotSendProperties Create(DataRow dr) {
			EmarketingContactDoNotSendProperties EC = new EmarketingContactDoNotSendProperties();

			EC.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
			EC.EmarketingContactDoNotSendID = DataUtils.GetStr(dr, "EmarketingContactDoNotSendID");
			EC.EmailAddress = DataUtils.GetStr(dr, "EmailAddress");
			EC.Reason = DataUtils.GetStr(dr, "Reason");

			return EC;
		}

		public static EmarketingContactDoNotSendProperties Create(DataSet ds) {
			// Only the first row of the first table is used, and an empty DataSet throws here
			// instead of returning null.
			DataRow dr = ds.Tables[0].Rows[0];

			return Create(dr);
		}
	}
}
