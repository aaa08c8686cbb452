/*
 * Builds a discount record from a database row through the DataUtils typed getters and derives
 * IsCodeExpired from the current UTC time and the validity window. The DataSet overload passes in
 * the first row of the first table.
 */
using System;
using System.Data;

namespace RalraVan {
	public class ItemDiscountProperties {
		public string WebsiteID;
		public string ItemDiscountID;
		public int? ItemID = null;
		public string DiscountCode;
		public string DiscountName;
		public string DiscountDescription;
		public DateTime? ValidStartUTCDate = null;
		public DateTime? ValidEndUTCDate = null;
		public DateTime? DiscountCreateUTCDate = null;
		public decimal? DiscountAmount = null;
		public decimal? DiscountPercent = null;
		public bool? IsWholeOrderDiscount = null;
		public string DiscountTypeCode;
		/// <summary>
		/// Set only in Create and never read from a column, so it reflects the moment Create ran.
		/// </summary>
		public bool IsCodeExpired;

		public static ItemDiscountProperties Create(DataRow DR) {
			ItemDiscountProperties ID = new ItemDiscountProperties();

			ID.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
			ID.ItemDiscountID = DataUtils.GetStr(DR, "ItemDiscountID");
			ID.ItemID = DataUtils.GetInt(DR, "ItemID");
			ID.DiscountCode = DataUtils.GetStr(DR, "DiscountCode");
			ID.DiscountName = DataUtils.GetStr(DR, "DiscountName");
			ID.DiscountDescription = DataUtils.GetStr(DR, "DiscountDescription");
			ID.ValidStartUTCDate = DataUtils.GetDateTime(DR, "ValidStartUTCDate");
			ID.ValidEndUTCDate = DataUtils.GetDateTime(DR, "ValidEndUTCDate");
			ID.DiscountCreateUTCDate = DataUtils.GetDateTime(DR, "DiscountCreateUTCDate");
			ID.DiscountAmount = DataUtils.GetDecimal(DR, "DiscountAmount");
			ID.DiscountPercent = DataUtils.GetDecimal(DR, "DiscountPercent");
			ID.IsWholeOrderDiscount = DataUtils.GetBool(DR, "IsWholeOrderDiscount");
			ID.DiscountTypeCode = DataUtils.GetStr(DR, "DiscountTypeCode");

			// Both bounds are inclusive. A comparison with a null date is false, so a missing
			// start or end marks the code expired. For example, with start day 1 and end day 31,
			// day 15 gives false and day 32 gives true.
			if (DateTime.UtcNow >= ID.ValidStartUTCDate && DateTime.UtcNow <= ID.ValidEndUTCDate) {
				ID.IsCodeExpired = false;
			} else {
				ID.IsCodeExpired = true;
			}

			return ID;
		}
		public static ItemDiscountProperties Create(DataSet DS) {
			DataRow DR = DS.Tables[0].Rows[0];

			return ItemDiscountProperties.Create(DR);
		}
	}
}
