/*
 * Maps one address record onto a plain object with one public field per column. The record comes
 * either as a DataRow or as the first row of a DataSet's first table. The DataSet overload only
 * picks that row and passes it to the DataRow overload, which reads each column by its exact name
 * through the DataUtils readers.
 */
using System;
using System.Data;

namespace RalraVan {
	public class AddressProperties {

		public string WebsiteID;
		public string AddressID;
		public string CustomerID;
		public string AddressNickName;
		public string AddressCompanyName;
		public string AddressFirstName;
		public string AddressLastName;
		public string AddressLine1;
		public string AddressLine2;
		public string AddressCity;
		public string AddressCountryIDPostalAbrev;
		public string AddressStateProvIDPostalAbrev;
		public string AddressPostalCode;
		public string AddressPhone;
		/// <summary>
		/// The null initializer only matters for objects made with new. Create always assigns this
		/// field, and for a missing or DBNull column GetDateTime gives DateTime's default rather
		/// than null.
		/// </summary>
		public DateTime? AddressCreateDate = null;
		public string AddressPhoneSecondary;
		public string AddressFax;
		public bool? AddressIsCommercial = null;

        /// <summary>
        /// A column that is absent from the row, or holds DBNull, yields the reader's default (an
        /// empty string, false, or the default date) instead of throwing. A result table that
        /// carries only some address columns therefore still maps.
        /// </summary>
        public static AddressProperties Create(DataRow DR) {

			AddressProperties address = new AddressProperties();
			
			address.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
			address.AddressID = DataUtils.GetStr(DR, "AddressID");
			address.CustomerID = DataUtils.GetStr(DR, "CustomerID");
			address.AddressNickName = DataUtils.GetStr(DR, "AddressNickName");
			address.AddressCompanyName = DataUtils.GetStr(DR, "AddressCompanyName");
			address.AddressFirstName = DataUtils.GetStr(DR, "AddressFirstName");
			address.AddressLastName = DataUtils.GetStr(DR, "AddressLastName");
			address.AddressLine1 = DataUtils.GetStr(DR, "AddressLine1");
			address.AddressLine2 = DataUtils.GetStr(DR, "AddressLine2");
			address.AddressCity = DataUtils.GetStr(DR, "AddressCity");
			address.AddressCountryIDPostalAbrev = DataUtils.GetStr(DR, "AddressCountryIDPostalAbrev");
			address.AddressStateProvIDPostalAbrev = DataUtils.GetStr(DR, "AddressStateProvIDPostalAbrev");
			address.AddressPostalCode = DataUtils.GetStr(DR, "AddressPostalCode");
			address.AddressPhone = DataUtils.GetStr(DR, "AddressPhone");
			address.AddressCreateDate = DataUtils.GetDateTime(DR, "AddressCreateDate");
			address.AddressPhoneSecondary = DataUtils.GetStr(DR, "AddressPhoneSecondary");
			address.AddressFax = DataUtils.GetStr(DR, "AddressFax");
			address.AddressIsCommercial = DataUtils.GetBool(DR, "AddressIsCommercial");

			return address;
		}

		public static AddressProperties Create(DataSet ds) {
			// This throws if the DataSet has no tables or its first table has no rows. When there
			// are several rows, every row after the first is ignored.
			DataRow dr = ds.Tables[0].Rows[0];
			return Create(dr);
		}



	}
}
