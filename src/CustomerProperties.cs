/*
 * Holds one customer record and fills it from a data row by column name. Create(DataRow) reads
 * each column through the DataUtils getters, so a missing column or DBNull gives an empty string,
 * false, zero or DateTime.MinValue rather than an error. Create(DataSet) picks the first row of
 * the first table and hands it on.
 */
using System;
using System.Data;

namespace RalraVan
{
    public class CustomerProperties
    {
        public string WebsiteID;
        public string CustomerID;
        public string CustomerAccountingCode;
        public string EmployeeUserNameEmail;
        public string UserNameEmail;
        public string Password;
        public string CustomerCartSessionID;
        public string CustomerNote;
        /// <summary>
        /// These nullable flags start as null, but Create always assigns them. After Create, false
        /// covers both a false value and an absent or null column.
        /// </summary>
        public bool? IsStateProvJurisTaxExempt = null;
        public bool? IsCreditApproved = null;
        public bool? IsInactive = null;
        public bool? IsEmailOptIn = null;
        public string CustomerCustom1;
        public string CustomerCustom2;
        public string CustomerCustom3;
        public string CustOrigination;
        /// <summary>
        /// Create stores DateTime.MinValue here when the column is missing or null.
        /// </summary>
        public DateTime? CustomerCreateDate = null;       
        //AddressProperties
        public string ShippingAddressID;
        public string BillingAddressID;

        /// <summary>
        /// Create fills only ShippingAddressID and BillingAddressID, so these two objects stay
        /// null.
        /// </summary>
        public AddressProperties ShippingAddress;
        public AddressProperties BillingAddress;
        
        //Stats
        public int? OrderCount = null;

        public static CustomerProperties Create(DataRow DR)
        {
            CustomerProperties customerProperties = new CustomerProperties();
            customerProperties.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
            customerProperties.CustomerID = DataUtils.GetStr(DR, "CustomerID");
            customerProperties.CustomerAccountingCode = DataUtils.GetStr(DR, "CustomerAccountingCode");
            customerProperties.EmployeeUserNameEmail = DataUtils.GetStr(DR, "EmployeeUserNameEmail");
            customerProperties.UserNameEmail = DataUtils.GetStr(DR, "UserNameEmail");
            customerProperties.Password = DataUtils.GetStr(DR, "Password");
            customerProperties.CustomerCartSessionID = DataUtils.GetStr(DR, "CustomerCartSessionID");
            customerProperties.CustomerNote = DataUtils.GetStr(DR, "CustomerNote");
            customerProperties.IsStateProvJurisTaxExempt = DataUtils.GetBool(DR, "IsStateProvJurisTaxExempt");
            customerProperties.IsCreditApproved = DataUtils.GetBool(DR, "IsCreditApproved");
            customerProperties.IsInactive = DataUtils.GetBool(DR, "IsInactive");
            customerProperties.IsEmailOptIn = DataUtils.GetBool(DR, "IsEmailOptIn");
            customerProperties.CustomerCustom1 = DataUtils.GetStr(DR, "CustomerCustom1");
            customerProperties.CustomerCustom2 = DataUtils.GetStr(DR, "CustomerCustom2");
            customerProperties.CustomerCustom3 = DataUtils.GetStr(DR, "CustomerCustom3");
            customerProperties.CustOrigination = DataUtils.GetStr(DR, "CustOrigination");
            customerProperties.CustomerCreateDate = DataUtils.GetDateTime(DR, "CustomerCreateDate");
            customerProperties.ShippingAddressID = DataUtils.GetStr(DR, "ShippingAddressID");
            customerProperties.BillingAddressID = DataUtils.GetStr(DR, "BillingAddressID");
            // GetInt defaults to 0, so OrderCount becomes 0, not null, when the column is absent.
            customerProperties.OrderCount = DataUtils.GetInt(DR, "OrderCount");

            return customerProperties;
        }

        public static CustomerProperties Create(System.Data.DataSet ds)
        {
            // Throws when the set has no tables or the first table has no rows;
            // DataUtils.GetFirstRow returns null in those cases instead.
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
