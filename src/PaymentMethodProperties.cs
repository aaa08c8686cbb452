/*
 * Maps a site's payment method row into public fields: its code, name, accounting code, sort
 * order, display status and domestic-only flags. Create(DataSet) uses the first row of the first
 * table.
 */
using System.Data;

namespace RalraVan
{
    public class PaymentMethodProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string SovPaymentMethodIDCode;
        public string PaymentMethodName;
        public string PaymentMethodAccountingCode;
        public int? PaymentMethodOrderByMe;
        /// <summary>
        /// Display status is a nullable int read with GetInt, and its values are not interpreted
        /// here.
        /// </summary>
        public int? PaymentMethodDisplayStatus;
        public bool? isForDomesticShipCntryOnly;
        public bool? isForDomesticBillCntryOnly;
        #endregion

        public static PaymentMethodProperties Create(System.Data.DataRow dr)
        {
            PaymentMethodProperties p = new PaymentMethodProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.SovPaymentMethodIDCode = DataUtils.GetStr(dr, "SovPaymentMethodIDCode");
            p.PaymentMethodName = DataUtils.GetStr(dr, "PaymentMethodName");
            p.PaymentMethodOrderByMe = DataUtils.GetInt(dr, "PaymentMethodOrderByMe");
            p.PaymentMethodDisplayStatus = DataUtils.GetInt(dr, "PaymentMethodDisplayStatus");
            // The two flags are read separately, one for the shipping country and one for the
            // billing country.
            p.isForDomesticShipCntryOnly = DataUtils.GetBool(dr, "isForDomesticShipCntryOnly");
            p.isForDomesticBillCntryOnly = DataUtils.GetBool(dr, "isForDomesticBillCntryOnly");
            p.PaymentMethodAccountingCode = DataUtils.GetStr(dr, "PaymentMethodAccountingCode");

            return p;
        }
        /// <summary>
        /// Only the first row is read, and an empty DataSet or table throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static PaymentMethodProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }

    }
}
