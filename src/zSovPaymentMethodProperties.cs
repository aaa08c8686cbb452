/*
 * Maps a payment method row into public fields: its code, name, type code, sort order, loosest
 * allowable display status and inactive flag. Create(DataSet) uses the first row of the first
 * table.
 */
using System.Data;

namespace RalraVan
{
    public class zSovPaymentMethodProperties
    {
        #region " Declarations "
        public string SovPaymentMethodIDCode;
        public string SovPaymentMethodName;
        public string SovPaymentTypeIDCode;
        public int? SovOrderByMe;
        public int? LoosestAllowableDisplayStatus;
        public bool? isInactive;
        #endregion

        public static zSovPaymentMethodProperties Create(System.Data.DataRow dr)
        {
            zSovPaymentMethodProperties p = new zSovPaymentMethodProperties();

            p.SovPaymentMethodIDCode = DataUtils.GetStr(dr, "SovPaymentMethodIDCode");
            p.SovPaymentMethodName = DataUtils.GetStr(dr, "SovPaymentMethodName");
            p.SovPaymentTypeIDCode = DataUtils.GetStr(dr, "SovPaymentTypeIDCode");
            p.SovOrderByMe = DataUtils.GetInt(dr, "SovOrderByMe");
            p.LoosestAllowableDisplayStatus = DataUtils.GetInt(dr, "LoosestAllowableDisplayStatus");
            p.isInactive = DataUtils.GetBool(dr, "isInactive");

            return p;
        }
        /// <summary>
        /// Further rows are ignored, and a DataSet with no table or no rows throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static zSovPaymentMethodProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }

    }
}
