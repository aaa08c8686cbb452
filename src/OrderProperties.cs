/*
 * Flattens one order row into a plain object. It holds the customer, the shipping and billing
 * addresses, the chosen ship method, tracking and origin codes, hold and archive flags, and money
 * totals. Create(DataSet) forwards the first row of the first table to Create(DataRow), which
 * reads each column through the DataUtils getter for its type. Most fields are nullable and start
 * as null; OrderDisplayID is a plain int that starts at 0. The ship-method fields share names with
 * fields of ShipMethodProperties and zSovShipMethodProperties.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace RalraVan {
    public class OrderProperties
    {


        public string ClientID = null;
        public string WebsiteID = null;
        /// <summary>
        /// OrderID is a string, while OrderDisplayID is a separate int; both are read from the row.
        /// </summary>
        public string OrderID = null;
        /// <summary>
        /// Not nullable: an object built without Create keeps 0 here.
        /// </summary>
        public int OrderDisplayID = 0;
        public string CustomerID = null;
        public string CustomerAccountingCode = null;
        public string CustomerUsernameEmail = null;
        public string ShipNickName = null;
        public string ShipCompanyName = null;
        public string ShipLastName = null;
        public string ShipFirstName = null;
        public string ShipAddress1 = null;
        public string ShipAddress2 = null;
        public string ShipCity = null;
        public string ShipStateProv = null;
        public string ShipPostalCode = null;
        public string ShipCountry = null;
        public string PONumber = null;
        public string ShipPhone = null;
        public string ShipFax = null;
        public string BillCompanyName = null;
        public string BillFirstName = null;
        public string BillLastName = null;
        public string BillAddress1 = null;
        public string BillAddress2 = null;
        public string BillCity = null;
        public string BillStateProv = null;
        public string BillPostalCode = null;
        public string BillCountry = null;
        public string BillPhonePrimary = null;
        public string BillPhoneSecondary = null;
        public string CustomerNote = null;
        /// <summary>
        /// Dealer and credit flags are bool? values filled through DataUtils.GetBool.
        /// </summary>
        public bool? IsDealer = null;
        public bool? IsCreditApproved = null;
        /// <summary>
        /// SovShipMethodIDCode, SovShipMethodName and SovShipMethodProviderIDCode match fields of
        /// zSovShipMethodProperties; ShipMethDisplayName and ShipMethodAccountingCode match fields
        /// of ShipMethodProperties.
        /// </summary>
        public string SovShipMethodIDCode = null;
        public string ShipMethDisplayName = null;
        public string SovShipMethodName = null;
        public string SovShipMethIntegrationCode = null;
        public string SovShipMethodProviderIDCode = null;
        public string ShipMethodAccountingCode = null;
        public string ShipTrackNumber = null;
        /// <summary>
        /// Ship and email-sent dates stay strings, while OrderCreateDate and LastPositivePayDate
        /// are DateTime?.
        /// </summary>
        public string ShipDate = null;
        public string ShipInfoEmailSentDate = null;
        public string OrderInstructions = null;
        /// <summary>
        /// A string, not a C# enum; its values are not checked here.
        /// </summary>
        public string SaleOrReturnEnum = null;
        public string Origination = null;
        public string CustOrigination = null;
        public string WebsiteName = null;
        public string EmarketingCode = null;
        public string OtherTrackingCode = null;
        public string EmpUsernameEmail = null;
        /// <summary>
        /// Surcharge, shipping, tax and total amounts are decimals, so sums of them keep base-10
        /// cents exact.
        /// </summary>
        public decimal? CountrySurchargeRateHistory = null;
        public decimal? CountrySurchargeAmount = null;
        /// <summary>
        /// IsOnHold and OnHoldNote are read separately; nothing here requires a note when the flag
        /// is set.
        /// </summary>
        public bool? IsOnHold = null;
        public string OnHoldNote = null;
        public bool? IsArchived = null;
        public DateTime? OrderCreateDate = null;
        public decimal? ShippingChargeAmount = null;
        public decimal? ShippingTaxRateHistory = null;
        public decimal? ShippingTaxAmount = null;
        public bool? DoJurisTaxShipping = null;
        public bool? IsStateProvJurisTaxExempt = null;
        public decimal? SubTotal = null;
        public decimal? TaxSubTotal = null;
        public decimal? TaxTotal = null;
        /// <summary>
        /// GrandTotal, PaymentTotal and AmountToPay are each read from their own columns; none is
        /// computed from the others here.
        /// </summary>
        public decimal? GrandTotal = null;
        public decimal? WeightTotal = null;
        public decimal? QuantityTotal = null;
        public decimal? PaymentTotal = null;
        public decimal? PaymentCapturedTotal = null;
        public decimal? AmountToPay = null;
        /// <summary>
        /// Neither this field nor LastPosSovPaymentMethodIDCode is assigned in Create, so both stay
        /// null on objects built from a row.
        /// </summary>
        public DateTime? LastPositivePayDate = null;
        public string LastPosSovPaymentMethodIDCode = null;




        public static OrderProperties Create(DataRow dr) {
            OrderProperties orderProperties = new OrderProperties();

            orderProperties.ClientID = DataUtils.GetStr(dr, "ClientID");
            orderProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            orderProperties.OrderID = DataUtils.GetStr(dr, "OrderID");
            orderProperties.OrderDisplayID = DataUtils.GetInt(dr, "OrderDisplayID");
            orderProperties.CustomerID = DataUtils.GetStr(dr, "CustomerID");
            orderProperties.CustomerAccountingCode = DataUtils.GetStr(dr, "CustomerAccountingCode");
            orderProperties.CustomerUsernameEmail = DataUtils.GetStr(dr, "CustomerUsernameEmail");
            orderProperties.ShipNickName = DataUtils.GetStr(dr, "ShipNickName");
            orderProperties.ShipCompanyName = DataUtils.GetStr(dr, "ShipCompanyName");
            orderProperties.ShipLastName = DataUtils.GetStr(dr, "ShipLastName");
            orderProperties.ShipFirstName = DataUtils.GetStr(dr, "ShipFirstName");
            orderProperties.ShipAddress1 = DataUtils.GetStr(dr, "ShipAddress1");
            orderProperties.ShipAddress2 = DataUtils.GetStr(dr, "ShipAddress2");
            orderProperties.ShipCity = DataUtils.GetStr(dr, "ShipCity");
            // The column name differs from the field: the value comes from
            // ShipStateProvIDPostalAbrev.
            orderProperties.ShipStateProv = DataUtils.GetStr(dr, "ShipStateProvIDPostalAbrev");
            orderProperties.ShipPostalCode = DataUtils.GetStr(dr, "ShipPostalCode");
            // Filled from ShipCountryIDPostalAbrev, while BillStateProv and BillCountry read
            // columns of their own names.
            orderProperties.ShipCountry = DataUtils.GetStr(dr, "ShipCountryIDPostalAbrev");
            orderProperties.PONumber = DataUtils.GetStr(dr, "PONumber");
            orderProperties.ShipPhone = DataUtils.GetStr(dr, "ShipPhone");
            orderProperties.ShipFax = DataUtils.GetStr(dr, "ShipFax");
            orderProperties.BillCompanyName = DataUtils.GetStr(dr, "BillCompanyName");
            orderProperties.BillLastName = DataUtils.GetStr(dr, "BillLastName");
            orderProperties.BillFirstName = DataUtils.GetStr(dr, "BillFirstName");
            orderProperties.BillAddress1 = DataUtils.GetStr(dr, "BillAddress1");
            orderProperties.BillAddress2 = DataUtils.GetStr(dr, "BillAddress2");
            orderProperties.BillCity = DataUtils.GetStr(dr, "BillCity");
            orderProperties.BillStateProv = DataUtils.GetStr(dr, "BillStateProv");
            orderProperties.BillPostalCode = DataUtils.GetStr(dr, "BillPostalCode");
            orderProperties.BillCountry = DataUtils.GetStr(dr, "BillCountry");
            orderProperties.BillPhonePrimary = DataUtils.GetStr(dr, "BillPhonePrimary");
            orderProperties.BillPhoneSecondary = DataUtils.GetStr(dr, "BillPhoneSecondary");
            orderProperties.CustomerNote = DataUtils.GetStr(dr, "CustomerNote");
            orderProperties.IsDealer = DataUtils.GetBool(dr, "IsDealer");
            orderProperties.IsCreditApproved = DataUtils.GetBool(dr, "IsCreditApproved");
            orderProperties.SovShipMethodIDCode = DataUtils.GetStr(dr, "SovShipMethodIDCode");
            orderProperties.ShipMethDisplayName = DataUtils.GetStr(dr, "ShipMethDisplayName");
            orderProperties.SovShipMethodName = DataUtils.GetStr(dr, "SovShipMethodName");
            orderProperties.SovShipMethIntegrationCode = DataUtils.GetStr(dr, "SovShipMethIntegrationCode");
            orderProperties.SovShipMethodProviderIDCode = DataUtils.GetStr(dr, "SovShipMethodProviderIDCode");
            orderProperties.ShipMethodAccountingCode = DataUtils.GetStr(dr, "ShipMethodAccountingCode");
            orderProperties.DoJurisTaxShipping = DataUtils.GetBool(dr, "DoJurisTaxShipping");
            orderProperties.ShipTrackNumber = DataUtils.GetStr(dr, "ShipTrackNumber");
            orderProperties.ShipDate = DataUtils.GetStr(dr, "ShipDate");
            orderProperties.ShipInfoEmailSentDate = DataUtils.GetStr(dr, "ShipInfoEmailSentDate");
            orderProperties.OrderInstructions = DataUtils.GetStr(dr, "OrderInstructions");
            orderProperties.SaleOrReturnEnum = DataUtils.GetStr(dr, "SaleOrReturnEnum");
            orderProperties.Origination = DataUtils.GetStr(dr, "Origination");
            orderProperties.CustOrigination = DataUtils.GetStr(dr, "CustOrigination");
            orderProperties.WebsiteName = DataUtils.GetStr(dr, "WebsiteName");
            orderProperties.EmarketingCode = DataUtils.GetStr(dr, "EmarketingCode");
            orderProperties.OtherTrackingCode = DataUtils.GetStr(dr, "OtherTrackingCode");
            orderProperties.EmpUsernameEmail = DataUtils.GetStr(dr, "EmpUsernameEmail");
            // The column is spelled isOnHold, with a lowercase i, unlike the field.
            orderProperties.IsOnHold = DataUtils.GetBool(dr, "isOnHold");
            orderProperties.OnHoldNote = DataUtils.GetStr(dr, "OnHoldNote");
            orderProperties.CountrySurchargeRateHistory = DataUtils.GetDecimal(dr, "CountrySurchargeRateHistory");
            orderProperties.CountrySurchargeAmount = DataUtils.GetDecimal(dr, "CountrySurchargeAmount");
            orderProperties.IsArchived = DataUtils.GetBool(dr, "IsArchived");
            orderProperties.OrderCreateDate = DataUtils.GetDateTime(dr, "OrderCreateDate");
            orderProperties.ShippingChargeAmount = DataUtils.GetDecimal(dr, "ShippingChargeAmount");
            orderProperties.ShippingTaxRateHistory = DataUtils.GetDecimal(dr, "ShippingTaxRateHistory");
            orderProperties.ShippingTaxAmount = DataUtils.GetDecimal(dr, "ShippingTaxAmount");
            orderProperties.DoJurisTaxShipping = DataUtils.GetBool(dr, "DoJurisTaxShipping");
            orderProperties.IsStateProvJurisTaxExempt = DataUtils.GetBool(dr, "IsStateProvJurisTaxExempt");
            // The totals from here down pass 0 as a third argument to GetDecimal, unlike the
            // surcharge and shipping amounts above, which use the two-argument form.
            orderProperties.SubTotal = DataUtils.GetDecimal(dr, "SubTotal", 0);
            orderProperties.TaxSubTotal = DataUtils.GetDecimal(dr, "TaxSubTotal", 0);
            orderProperties.TaxTotal = DataUtils.GetDecimal(dr, "TaxTotal", 0);
            orderProperties.GrandTotal = DataUtils.GetDecimal(dr, "GrandTotal", 0);
            // QuantityTotal and WeightTotal are decimals, so fractional quantities and weights
            // fit.
            orderProperties.QuantityTotal = DataUtils.GetDecimal(dr, "QuantityTotal", 0);
            orderProperties.WeightTotal = DataUtils.GetDecimal(dr, "WeightTotal", 0);
            orderProperties.PaymentTotal = DataUtils.GetDecimal(dr, "PaymentTotal", 0);
            orderProperties.PaymentCapturedTotal = DataUtils.GetDecimal(dr, "PaymentCapturedTotal", 0);
            orderProperties.AmountToPay = DataUtils.GetDecimal(dr, "AmountToPay", 0);

            return orderProperties;
        }


        public static OrderProperties Create(DataSet ds) {
            // Only the first row of the first table is used; an empty table throws
            // IndexOutOfRangeException before Create(DataRow) runs.
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
