/*
 * Carries one payment against an order, covering the amounts attempted, accepted, captured and
 * voided, plus card, address-verification and provider response data, and converts it to and from
 * ADO.NET DataSets. ToDataSet writes the fields as a single-row table. Create(DataRow) reads them
 * back by column name through DataUtils, using the same 31 column names, so a DataSet from
 * ToDataSet can be handed to Create(DataSet). CardHolderVerificationNumber takes part in neither
 * direction and lives only on the in-memory object.
 */
using System;
using System.Data;

namespace RalraVan
{
    public class PaymentProperties
    {
        #region "Variables/PropertiesConstructor"
        public string WebsiteID;
        /// <summary>
        /// Held as a string; nothing in this class checks its format.
        /// </summary>
        public string PaymentID;
        public string OrderID;
        public DateTime? PaymentCreateDate = null; //nullable since not listed/available when first creating
        /// <summary>
        /// Each amount tracks its own stage of the payment; none is derived from another in this
        /// class.
        /// </summary>
        public decimal? PaymentAmountAttempted = null; //nullable since not listed/available when first creating
        public decimal? PaymentAmountAccepted = null; //nullable since not listed/available when first creating
        /// <summary>
        /// Captured and voided amounts sit beside their own dates and response texts further down,
        /// and ToDataSet and Create carry all three of each set.
        /// </summary>
        public decimal? PaymentAmountCaptured = null; //nullable since not listed/available when first creating
        public decimal? PaymentAmountVoided = null; //nullable since not listed/available when first creating
        /// <summary>
        /// Only these AVS fields hold an address; for the bill-to party, this class keeps just the
        /// first and last name below.
        /// </summary>
        public string AVSCity;
        public string AVSAddress1;
        public string AVSStateProv;
        public string AVSPostalCode;
        public string AVSCountry;
        public string EmployeeUserName; //for processing payments offline, such as on an ipad, where the employee did the original pass through the other site and store it in database for later processing through API/Alriren's processing (copy registry will update with new payment, but NOT approved in offline state)
        public string SovPaymentMethodIDCode;
        public string SovPaymentTypeIDCode;
        public string PayMethDisplayName;
        public string CardOrOtherMethodType;
        public string CardHolderName;
        public string CardHolderNumber;
        /// <summary>
        /// Kept as a string in whatever year/month form the source supplies; nothing here parses or
        /// checks it.
        /// </summary>
        public string CardHolderExpireYearMonth;
        /// <summary>
        /// Full and friendly provider responses are stored side by side, and both pass through
        /// ToDataSet and Create unchanged.
        /// </summary>
        public string ProviderFullAuthResponse;
        public string ProviderFriendlyAuthResponse;
        public string ProviderAuthTransactionCode;
        public DateTime? PaymentCapturedDate = null; //nullable since not listed/available when first creating
        public string PaymentCaptureResponse;
        public DateTime? PaymentVoidDate = null; //nullable since not listed/available when first creating
        public string PaymentVoidResponse;
        /// <summary>
        /// Three states: null when no result is recorded yet, as distinct from false for a failed
        /// transaction.
        /// </summary>
        public bool? IsSuccessfulTransaction = null; //nullable since not listed/available when first creating
        public string BillFirstName;
        public string BillLastName;

                /// <summary>
                /// Neither ToDataSet nor Create touches this field, so it is lost on any DataSet
                /// round trip and must be set directly on the object.
                /// </summary>
                public string CardHolderVerificationNumber;  //used only for in-program processing
        
        #endregion

        #region datasetcreate


        /// <summary>
        /// 
        /// This returns an XML structure that is the entire 'datatable' for this object- used for sending across any pipes such as web services, and also for creating an entire data transaction log of all information regarding every OrderID. 
        /// 
        /// </summary>
        public DataSet ToDataSet()
        {


            // Each call builds a new DataSet, so later changes to the object do not show in one
            // already returned; these names become the element names if the DataSet is written out
            // as XML.
            DataSet thisPaymentProperties = new DataSet("PaymentPropertiesDataSet");


            thisPaymentProperties.Tables.Add("PaymentPropertiesDataTable");
            // Column order here defines the positions that Rows.Add(params object[]) fills below.
            // Values are matched by position, not by name, so a new field needs a column here and
            // a value at the same index in the Rows.Add list.
            thisPaymentProperties.Tables[0].Columns.Add("WebsiteID", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentID", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("OrderID", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("AVSCity", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("AVSAddress1", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("AVSStateProv", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("AVSPostalCode", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("AVSCountry", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("EmployeeUserName", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("SovPaymentMethodIDCode", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("SovPaymentTypeIDCode", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("PayMethDisplayName", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("CardOrOtherMethodType", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("CardHolderName", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("CardHolderNumber", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("CardHolderExpireYearMonth", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("ProviderFullAuthResponse", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("ProviderFriendlyAuthResponse", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("ProviderAuthTransactionCode", typeof(string));
            // Dates, amounts and the success flag get typed columns so they keep their type in the
            // table; the remaining columns are strings.
            thisPaymentProperties.Tables[0].Columns.Add("PaymentCreateDate", typeof(DateTime));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentAmountAttempted", typeof(decimal));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentAmountAccepted", typeof(decimal));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentAmountCaptured", typeof(decimal));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentAmountVoided", typeof(decimal));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentCaptureResponse", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentCapturedDate", typeof(DateTime));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentVoidResponse", typeof(string));
            thisPaymentProperties.Tables[0].Columns.Add("PaymentVoidDate", typeof(DateTime));
            thisPaymentProperties.Tables[0].Columns.Add("IsSuccessfulTransaction", typeof(Boolean));
            thisPaymentProperties.Tables[0].Columns.Add("BillFirstName", typeof(string));
            // This is the last column, so its index must match BillLastName, the last value passed
            // to Rows.Add.
            thisPaymentProperties.Tables[0].Columns.Add("BillLastName", typeof(string));
            

            //Build Dataset Start            
            thisPaymentProperties.Tables[0].Rows.Add
            (
                WebsiteID,
                PaymentID,
                OrderID,
                AVSCity,
                AVSAddress1,
                AVSStateProv,
                AVSPostalCode,
                AVSCountry,
                EmployeeUserName,
                SovPaymentMethodIDCode,
                SovPaymentTypeIDCode,
                PayMethDisplayName,
                CardOrOtherMethodType,
                CardHolderName,
                CardHolderNumber,
                CardHolderExpireYearMonth,
                ProviderFullAuthResponse,
                ProviderFriendlyAuthResponse,
                ProviderAuthTransactionCode,
                PaymentCreateDate,
                PaymentAmountAttempted,
                PaymentAmountAccepted,
                PaymentAmountCaptured,
                PaymentAmountVoided,
                PaymentCaptureResponse,
                PaymentCapturedDate,
                PaymentVoidResponse,
                PaymentVoidDate,
                IsSuccessfulTransaction,
                BillFirstName,
                BillLastName

            );
            //Build Dataset End
            return thisPaymentProperties;
        }


        #endregion
        #region datasetpopulateproperties

        /// <summary>
        /// Reads each column by name, so only the names in the source row matter, not their order.
        /// Dates use GetDateTime, amounts GetDecimal and the success flag GetBool, matching the
        /// typed columns ToDataSet creates, while every other field goes through GetStr.
        /// </summary>
        public static PaymentProperties Create(DataRow dr)
        {
            PaymentProperties thisPaymentPropertiesObj = new PaymentProperties();
            // WebsiteID, PaymentID and OrderID come first, as in ToDataSet, though this method
            // does not rely on that order.
            thisPaymentPropertiesObj.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            thisPaymentPropertiesObj.PaymentID = DataUtils.GetStr(dr, "PaymentID");
            thisPaymentPropertiesObj.OrderID = DataUtils.GetStr(dr, "OrderID");
		    thisPaymentPropertiesObj.AVSCity = DataUtils.GetStr(dr, "AVSCity");
            thisPaymentPropertiesObj.AVSAddress1 = DataUtils.GetStr(dr, "AVSAddress1");
            thisPaymentPropertiesObj.AVSStateProv = DataUtils.GetStr(dr, "AVSStateProv");
            thisPaymentPropertiesObj.AVSPostalCode = DataUtils.GetStr(dr, "AVSPostalCode");
            thisPaymentPropertiesObj.AVSCountry = DataUtils.GetStr(dr, "AVSCountry");
            thisPaymentPropertiesObj.EmployeeUserName = DataUtils.GetStr(dr, "EmployeeUserName");
            thisPaymentPropertiesObj.SovPaymentMethodIDCode = DataUtils.GetStr(dr, "SovPaymentMethodIDCode");
            thisPaymentPropertiesObj.SovPaymentTypeIDCode = DataUtils.GetStr(dr, "SovPaymentTypeIDCode");
            thisPaymentPropertiesObj.PayMethDisplayName = DataUtils.GetStr(dr, "PayMethDisplayName");
            thisPaymentPropertiesObj.CardOrOtherMethodType = DataUtils.GetStr(dr, "CardOrOtherMethodType");
            thisPaymentPropertiesObj.CardHolderName = DataUtils.GetStr(dr, "CardHolderName");
            thisPaymentPropertiesObj.CardHolderNumber = DataUtils.GetStr(dr, "CardHolderNumber");
            thisPaymentPropertiesObj.CardHolderExpireYearMonth = DataUtils.GetStr(dr, "CardHolderExpireYearMonth");
            thisPaymentPropertiesObj.ProviderFullAuthResponse = DataUtils.GetStr(dr, "ProviderFullAuthResponse");
            thisPaymentPropertiesObj.ProviderFriendlyAuthResponse = DataUtils.GetStr(dr, "ProviderFriendlyAuthResponse");
            thisPaymentPropertiesObj.ProviderAuthTransactionCode = DataUtils.GetStr(dr, "ProviderAuthTransactionCode");
            thisPaymentPropertiesObj.PaymentCreateDate = DataUtils.GetDateTime(dr, "PaymentCreateDate");
            thisPaymentPropertiesObj.PaymentAmountAttempted = DataUtils.GetDecimal(dr, "PaymentAmountAttempted");
            thisPaymentPropertiesObj.PaymentAmountAccepted = DataUtils.GetDecimal(dr, "PaymentAmountAccepted");
            thisPaymentPropertiesObj.PaymentAmountCaptured = DataUtils.GetDecimal(dr, "PaymentAmountCaptured");
            thisPaymentPropertiesObj.PaymentAmountVoided = DataUtils.GetDecimal(dr, "PaymentAmountVoided");
            thisPaymentPropertiesObj.PaymentCaptureResponse = DataUtils.GetStr(dr, "PaymentCaptureResponse");
            thisPaymentPropertiesObj.PaymentCapturedDate = DataUtils.GetDateTime(dr, "PaymentCapturedDate");
            thisPaymentPropertiesObj.PaymentVoidResponse = DataUtils.GetStr(dr, "PaymentVoidResponse");
            thisPaymentPropertiesObj.PaymentVoidDate = DataUtils.GetDateTime(dr, "PaymentVoidDate");
            thisPaymentPropertiesObj.IsSuccessfulTransaction = DataUtils.GetBool(dr, "IsSuccessfulTransaction");
            thisPaymentPropertiesObj.BillFirstName = DataUtils.GetStr(dr, "BillFirstName");
            thisPaymentPropertiesObj.BillLastName = DataUtils.GetStr(dr, "BillLastName");
            return thisPaymentPropertiesObj;
        }

        /// <summary>
        /// Uses only the first row of the first table, which fits the single-row DataSet that
        /// ToDataSet produces; a DataSet with no tables, or an empty table, throws.
        /// </summary>
        public static PaymentProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return (Create(dr));
        }

        #endregion
    }
}
