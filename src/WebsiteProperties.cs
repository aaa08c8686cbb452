/*
 * Holds one website's settings as a flat record of public fields and builds it from a database
 * row. Create(DataRow) reads each column through the DataUtils typed getters into the field of the
 * same name, and Create(DataSet) hands it the first row of the first table. Strings hold names,
 * addresses, codes and account credentials, while nullable ints and bools hold page IDs, sizes,
 * limits and switches. DoodadUtils.ReplaceUserVars reads DesignFolder to fill the theme
 * placeholders.
 */
using System;
using System.Data;

namespace RalraVan {
	public class WebsiteProperties {
		public string WebsiteID;
		public string ClientID;
		/// <summary>
		/// The field name and the column name read in Create are spelled identically; keep them in
		/// step if either changes.
		/// </summary>
		public string WesiteLicenseLevel;
		public string WebsiteDomain;
		public string WebsiteAPIKey;
		/// <summary>
		/// A nullable flag has three states, so a test needs == true or .Value, and .Value throws
		/// InvalidOperationException when the flag is null.
		/// </summary>
		public bool? IsSSLInstalled = null;
		public bool? WebsiteLive = null;
		/// <summary>
		/// Read as a string through GetStr even though its name ends in ID, unlike the int page
		/// IDs.
		/// </summary>
		public string DefaultCategoryGroupID;
		public string OutOfStockDisplayInstructions;
		/// <summary>
		/// Each business field from here through BusinessFax has a shipping counterpart with the
		/// same suffix, in the same order.
		/// </summary>
		public string BusinessName;
		public string BusinessAddress1;
		public string BusinessAddress2;
		public string BusinessCity;
		public string BusinessStateProvIDPostalAbrev;
		public string BusinessPostalCode;
		/// <summary>
		/// Spelled with three "s" to match the column read in Create.
		/// </summary>
		public string BusinesssCountryIDPostalAbrev;
		public string BusinessPhone;
		public string BusinessFax;
		public string ShippingName;
		public string ShippingAddress1;
		public string ShippingAddress2;
		public string ShippingCity;
		public string ShippingStateProvIDPostalAbrev;
		public string ShippingPostalCode;
		public string ShippingCountryIDPostalAbrev;
		public string ShippingPhone;
		public string ShippingFax;
		public string EmarketingEmail;
		public string OrderManagementEmail;
		public string WebsiteName;
		/// <summary>
		/// The same three-state rule applies as for IsSSLInstalled: null is neither true nor false.
		/// </summary>
		public bool? StoreEntireCreditCardNumber = null;
		public bool? AllowDuplicateEmailAddresses = null;
		/// <summary>
		/// Image sizes are plain integers with no unit stated here, and they stay null when GetInt
		/// returns null.
		/// </summary>
		public int? LargeImageSize = null;
		public int? MediumImageSize = null;
		public int? SmallImageSize = null;
		/// <summary>
		/// Menu page IDs, like the template page IDs below, hold page identifiers as nullable ints.
		/// </summary>
		public int? LeftMenuPageID = null;
		public int? TopMenuPageID = null;
		public int? HeaderMenuPageID = null;
		public int? FooterMenuPageID = null;
		public string BodyEndCode;
		public string HeaderCode;
		/// <summary>
		/// ReplaceUserVars inserts this value for [themefolder] and appends it to "/Files/Themes/"
		/// for [themepath]. A null value removes [themefolder] and leaves "/Files/Themes/" for
		/// [themepath].
		/// </summary>
		public string DesignFolder;
		public string PayPalAccountEmail;
		public string AuthNetVersion;
		/// <summary>
		/// The AuthNet, UPS, FedEx, FTP and PayFlow credentials are plain strings, stored exactly
		/// as GetStr returns them.
		/// </summary>
		public string AuthNetLoginID;
		public string AuthNetTransKey;
		public string AuthNetTransType;
		/// <summary>
		/// Max pack weights are integers with no unit stated here.
		/// </summary>
		public int? UPSMaxPackWeight = null;
		public string UPSAccessKey;
		public string UPSUID;
		public string UPSPassword;
		public int? FedExMaxPackWeight = null;
		public string FedExAccNumber;
		public string FedExMeterNumber;
		public string FedExKey;
		public string FedExPassword;
		public string SMTPServer;
		public string ShippingRateServer;
		public bool? IsDebugMode = null;
		public int? TimeZone = null;
		public bool? ShowPOandInstructionsOnOrderPage = null;
		public string HeadTitlePrefix;
		public string HeadTitleSuffix;
		public int? ProductFileExpireDays = null;
		/// <summary>
		/// These IDs have no = null initializer, but nullable fields default to null, so they
		/// behave exactly like the fields above.
		/// </summary>
		public int? ItemTemplatePageID;
		public int? CheckoutTemplatePageID;
		public int? CartTemplatePageID;
		public int? ShippingUpdateTemplatePageID;
		public int? BillingUpdateTemplatePageID;
		public int? OrderDetailsTemplatePageID;
		public int? BlogTemplatePageID;
		public int? OrderReceiptTemplatePageID;
		public int? CategoryTemplatePageID;
		public int? SearchPageID;
		public int? HomePageID;
		public int? CustomerLoginTemplatePageID;
		/// <summary>
		/// Limits on products, orders and contacts, where a null limit is distinct from a zero
		/// limit.
		/// </summary>
		public int? MaxProducts = null;
		public int? MaxOrders = null;
		public int? EmarketingMaxContacts = null;
		public string FTPUserName;
		public string FTPPassword;
		public string GoogleAnalyticsAccountID;
		public string PayFlowUser;
		public string PayFlowVendorID;
		public string PayFlowPartner;
		public string PayFlowPassword;
		public bool? AuthNetTestMode = null;
		public bool? PayFlowTestMode = null;
		public string GateWayIDCode;



		/// <summary>
		/// Every field declared above is assigned exactly once, in an order unrelated to the
		/// declarations. No assignment depends on another, so lines can be reordered. Each column
		/// name matches its field name exactly, so a renamed column needs the string here changed
		/// too.
		/// </summary>
		public static WebsiteProperties Create(DataRow dr) {
			WebsiteProperties WP = new WebsiteProperties();

			WP.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
			WP.ClientID = DataUtils.GetStr(dr, "ClientID");
			WP.WesiteLicenseLevel = DataUtils.GetStr(dr, "WesiteLicenseLevel");
			WP.WebsiteDomain = DataUtils.GetStr(dr, "WebsiteDomain");
			WP.WebsiteAPIKey = DataUtils.GetStr(dr, "WebsiteAPIKey");
			// The template and page IDs are read as a group first, and their order within the
			// group has no effect.
			WP.ItemTemplatePageID = DataUtils.GetInt(dr, "ItemTemplatePageID");
			WP.CheckoutTemplatePageID = DataUtils.GetInt(dr, "CheckoutTemplatePageID");
			WP.CartTemplatePageID = DataUtils.GetInt(dr, "CartTemplatePageID");
			WP.ShippingUpdateTemplatePageID = DataUtils.GetInt(dr, "ShippingUpdateTemplatePageID");
			WP.BillingUpdateTemplatePageID = DataUtils.GetInt(dr, "BillingUpdateTemplatePageID");
			WP.CategoryTemplatePageID = DataUtils.GetInt(dr, "CategoryTemplatePageID");
			WP.HomePageID = DataUtils.GetInt(dr, "HomePageID");
			WP.SearchPageID = DataUtils.GetInt(dr, "SearchPageID");
			WP.OrderDetailsTemplatePageID = DataUtils.GetInt(dr, "OrderDetailsTemplatePageID");
			WP.BlogTemplatePageID = DataUtils.GetInt(dr, "BlogTemplatePageID");
			WP.OrderReceiptTemplatePageID = DataUtils.GetInt(dr, "OrderReceiptTemplatePageID");
			WP.CustomerLoginTemplatePageID = DataUtils.GetInt(dr, "CustomerLoginTemplatePageID");
			WP.DefaultCategoryGroupID = DataUtils.GetStr(dr, "DefaultCategoryGroupID");
			WP.OutOfStockDisplayInstructions = DataUtils.GetStr(dr, "OutOfStockDisplayInstructions");
			// GetBool fills the nullable switches and GetInt fills the nullable sizes, limits and
			// page IDs; every other field goes through GetStr.
			WP.IsSSLInstalled = DataUtils.GetBool(dr, "IsSSLInstalled");
			WP.WebsiteLive = DataUtils.GetBool(dr, "WebsiteLive");
			WP.BusinessName = DataUtils.GetStr(dr, "BusinessName");
			WP.BusinessAddress1 = DataUtils.GetStr(dr, "BusinessAddress1");
			WP.BusinessAddress2 = DataUtils.GetStr(dr, "BusinessAddress2");
			WP.BusinessCity = DataUtils.GetStr(dr, "BusinessCity");
			WP.BusinessStateProvIDPostalAbrev = DataUtils.GetStr(dr, "BusinessStateProvIDPostalAbrev");
			WP.BusinessPostalCode = DataUtils.GetStr(dr, "BusinessPostalCode");
			WP.BusinesssCountryIDPostalAbrev = DataUtils.GetStr(dr, "BusinesssCountryIDPostalAbrev");
			WP.BusinessPhone = DataUtils.GetStr(dr, "BusinessPhone");
			WP.BusinessFax = DataUtils.GetStr(dr, "BusinessFax");
			WP.ShippingName = DataUtils.GetStr(dr, "ShippingName");
			WP.ShippingAddress1 = DataUtils.GetStr(dr, "ShippingAddress1");
			WP.ShippingAddress2 = DataUtils.GetStr(dr, "ShippingAddress2");
			WP.ShippingCity = DataUtils.GetStr(dr, "ShippingCity");
			WP.ShippingStateProvIDPostalAbrev = DataUtils.GetStr(dr, "ShippingStateProvIDPostalAbrev");
			WP.ShippingPostalCode = DataUtils.GetStr(dr, "ShippingPostalCode");
			WP.ShippingCountryIDPostalAbrev = DataUtils.GetStr(dr, "ShippingCountryIDPostalAbrev");
			WP.ShippingPhone = DataUtils.GetStr(dr, "ShippingPhone");
			WP.ShippingFax = DataUtils.GetStr(dr, "ShippingFax");
			WP.EmarketingEmail = DataUtils.GetStr(dr, "EmarketingEmail");
			WP.OrderManagementEmail = DataUtils.GetStr(dr, "OrderManagementEmail");
			WP.WebsiteName = DataUtils.GetStr(dr, "WebsiteName");
			WP.StoreEntireCreditCardNumber = DataUtils.GetBool(dr, "StoreEntireCreditCardNumber");
			WP.AllowDuplicateEmailAddresses = DataUtils.GetBool(dr, "AllowDuplicateEmailAddresses");
			WP.LargeImageSize = DataUtils.GetInt(dr, "LargeImageSize");
			WP.MediumImageSize = DataUtils.GetInt(dr, "MediumImageSize");
			WP.SmallImageSize = DataUtils.GetInt(dr, "SmallImageSize");
			WP.MaxOrders = DataUtils.GetInt(dr, "MaxOrders");
			WP.MaxProducts = DataUtils.GetInt(dr, "MaxProducts");
			WP.EmarketingMaxContacts = DataUtils.GetInt(dr, "EmarketingMaxContacts");
			WP.BodyEndCode = DataUtils.GetStr(dr, "BodyEndCode");
			WP.HeaderCode = DataUtils.GetStr(dr, "HeaderCode");
			WP.LeftMenuPageID = DataUtils.GetInt(dr, "LeftMenuPageID");
			WP.TopMenuPageID = DataUtils.GetInt(dr, "TopMenuPageID");
			WP.HeaderMenuPageID = DataUtils.GetInt(dr, "HeaderMenuPageID");
			WP.FooterMenuPageID = DataUtils.GetInt(dr, "FooterMenuPageID");
			WP.DesignFolder = DataUtils.GetStr(dr, "DesignFolder");
			WP.PayPalAccountEmail = DataUtils.GetStr(dr, "PayPalAccountEmail");
			WP.AuthNetVersion = DataUtils.GetStr(dr, "AuthNetVersion");
			WP.AuthNetLoginID = DataUtils.GetStr(dr, "AuthNetLoginID");
			WP.AuthNetTransKey = DataUtils.GetStr(dr, "AuthNetTransKey");
			WP.AuthNetTransType = DataUtils.GetStr(dr, "AuthNetTransType");
			WP.UPSMaxPackWeight = DataUtils.GetInt(dr, "UPSMaxPackWeight");
			WP.UPSAccessKey = DataUtils.GetStr(dr, "UPSAccessKey");
			WP.UPSUID = DataUtils.GetStr(dr, "UPSUID");
			WP.UPSPassword = DataUtils.GetStr(dr, "UPSPassword");
			WP.FedExMaxPackWeight = DataUtils.GetInt(dr, "FedExMaxPackWeight");
			WP.FedExAccNumber = DataUtils.GetStr(dr, "FedExAccNumber");
			WP.FedExMeterNumber = DataUtils.GetStr(dr, "FedExMeterNumber");
			WP.FedExKey = DataUtils.GetStr(dr, "FedExKey");
			WP.FedExPassword = DataUtils.GetStr(dr, "FedExPassword");
			WP.SMTPServer = DataUtils.GetStr(dr, "SMTPServer");
			WP.ShippingRateServer = DataUtils.GetStr(dr, "ShippingRateServer");
			WP.IsDebugMode = DataUtils.GetBool(dr, "IsDebugMode");
			WP.TimeZone = DataUtils.GetInt(dr, "TimeZone");
			WP.ShowPOandInstructionsOnOrderPage = DataUtils.GetBool(dr, "ShowPOandInstructionsOnOrderPage");
			WP.HeadTitlePrefix = DataUtils.GetStr(dr, "HeadTitlePrefix");
			WP.HeadTitleSuffix = DataUtils.GetStr(dr, "HeadTitleSuffix");
			WP.ProductFileExpireDays = DataUtils.GetInt(dr, "ProductFileExpireDays");
			// FTPPassword is read before FTPUserName, the reverse of their declaration order, and
			// either order gives the same result.
			WP.FTPPassword = DataUtils.GetStr(dr, "FTPPassword");
			WP.FTPUserName = DataUtils.GetStr(dr, "FTPUserName");
			WP.GoogleAnalyticsAccountID = DataUtils.GetStr(dr, "GoogleAnalyticsAccountID");
			WP.PayFlowUser = DataUtils.GetStr(dr, "PayFlowUser");
			WP.PayFlowVendorID = DataUtils.GetStr(dr, "PayFlowVendorID");
			WP.PayFlowPartner = DataUtils.GetStr(dr, "PayFlowPartner");
			WP.PayFlowPassword = DataUtils.GetStr(dr, "PayFlowPassword");
			WP.GateWayIDCode = DataUtils.GetStr(dr, "GateWayIDCode");
			WP.AuthNetTestMode = DataUtils.GetBool(dr, "AuthNetTestMode");
			WP.PayFlowTestMode = DataUtils.GetBool(dr, "PayFlowTestMode");



			// Each call returns a new object and nothing is cached, so two calls on the same row
			// give separate objects.
			return WP;
		}
		public static WebsiteProperties Create(DataSet ds) {
			// Only the first row of the first table is used and extra rows are ignored. A DataSet
			// with no tables or no rows throws at this indexing.
			DataRow dr = ds.Tables[0].Rows[0];

			return WebsiteProperties.Create(dr);
		}
	}
}
