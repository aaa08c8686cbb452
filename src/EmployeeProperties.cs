/*
 * Holds one employee record and fills it from a data row by column name. Create(DataRow) reads
 * every field through the DataUtils getters, so missing columns or DBNull give empty strings,
 * false or DateTime.MinValue rather than errors. Create(DataSet) takes the first row of the first
 * table and hands it on.
 */
using System;
using System.Data;

namespace RalraVan
{
    public class EmployeeProperties
    {
        public string ClientID;
        public string EmployeeID;
        public string EmpUserNameEmail;
        public string EmpFirstName;
        public string EmpLastName;
        public string EmpPassword;
        /// <summary>
        /// The role and status flags start null, but Create always assigns them. After Create each
        /// holds true or false, and false also covers an absent or null column.
        /// </summary>
        public bool? EmpIsSystemAdmin = null;
        public bool? EmpIsCMSAdmin = null;
        public bool? EmpIsItemAdmin = null;
        public bool? EmpIsEMarketingAdmin = null;
        public bool? EmpIsOrderAdmin = null;
        public bool? EmpIsOrderUser = null;
        /// <summary>
        /// Create stores DateTime.MinValue here, and in EmpSessionDate, when the column is missing
        /// or null.
        /// </summary>
        public DateTime? EmpCreateDate = null;
        public bool? EmpIsInactive = null;
        public bool? EmpMustChangePassword = null;
        public bool? EmpIsAlrirenAdmin = null;
        public string EmpSessionID;
        public string EmpExternalSessionID;
        public DateTime? EmpSessionDate = null;

        /// <summary>
        /// Each assignment reads its own column, so the order of the lines does not affect the
        /// result.
        /// </summary>
        public static EmployeeProperties Create(System.Data.DataRow dr)
        {
            EmployeeProperties employeeProperties = new EmployeeProperties();
            employeeProperties.ClientID = DataUtils.GetStr(dr, "ClientID");
            employeeProperties.EmployeeID = DataUtils.GetStr(dr, "EmployeeID");
            employeeProperties.EmpUserNameEmail = DataUtils.GetStr(dr, "EmpUserNameEmail");
            employeeProperties.EmpFirstName = DataUtils.GetStr(dr, "EmpFirstName");
            employeeProperties.EmpLastName = DataUtils.GetStr(dr, "EmpLastName");
            employeeProperties.EmpPassword = DataUtils.GetStr(dr, "EmpPassword");
            employeeProperties.EmpIsAlrirenAdmin = DataUtils.GetBool(dr, "EmpIsAlrirenAdmin");
            employeeProperties.EmpIsSystemAdmin = DataUtils.GetBool(dr, "EmpIsSystemAdmin");
            employeeProperties.EmpIsCMSAdmin = DataUtils.GetBool(dr, "EmpIsCMSAdmin");
            employeeProperties.EmpIsItemAdmin = DataUtils.GetBool(dr, "EmpIsItemAdmin");
            employeeProperties.EmpIsEMarketingAdmin = DataUtils.GetBool(dr, "EmpIsEMarketingAdmin");
            employeeProperties.EmpIsOrderAdmin = DataUtils.GetBool(dr, "EmpIsOrderAdmin");
            employeeProperties.EmpIsOrderUser = DataUtils.GetBool(dr, "EmpIsOrderUser");
            employeeProperties.EmpCreateDate = DataUtils.GetDateTime(dr, "EmpCreateDate");
            employeeProperties.EmpIsInactive = DataUtils.GetBool(dr, "EmpIsInactive");
            employeeProperties.EmpMustChangePassword = DataUtils.GetBool(dr, "EmpMustChangePassword");
            employeeProperties.EmpSessionID = DataUtils.GetStr(dr, "EmpSessionID");
            employeeProperties.EmpExternalSessionID = DataUtils.GetStr(dr, "EmpExternalSessionID");
            employeeProperties.EmpSessionDate = DataUtils.GetDateTime(dr, "EmpSessionDate");
            
            return employeeProperties;
        }

        public static EmployeeProperties Create(System.Data.DataSet ds)
        {
            // Throws when the set has no tables or the first table has no rows;
            // DataUtils.GetFirstRow returns null in those cases instead.
            System.Data.DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }

    }
}
