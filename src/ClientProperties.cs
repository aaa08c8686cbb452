/*
 * Maps one client record onto public fields, one per column, through the DataUtils readers. The
 * DataSet overload takes the first row of the first table and hands it to the DataRow overload.
 * The DataRow overload assigns every field, whether or not the row has the matching column.
 */
using System;
using System.Data;

namespace RalraVan {
    public class ClientProperties {

    public string ClientID;
    public string ClientAPIKey;
    public string ClientCompanyName;
    public int? ClientMaxEmployees = null;
    public string ClientAccessCode;
    public DateTime? ClientCreateDate = null;
    public string TripleDESKey;
    public string TripleDESIV;
    public string ClientAddress1;
    public string ClientAddress2;
    public string ClientCity;
    public string ClientStateProvIDPostalAbrev;
    public string ClientPostalCode;
    public string ClientCountryIDPostalAbrev;
    public string ClientPhone;
    public string ClientFax;
    public string TempDomainName;
    public string TempPassword;



    /// <summary>
    /// Each field is read by its exact column name. A missing or DBNull column gives the reader's
    /// default instead of an exception: an empty string, 0 for the int, or the default date.
    /// </summary>
    public static ClientProperties Create(DataRow dr) {

        ClientProperties client = new ClientProperties();

        client.ClientID = DataUtils.GetStr(dr, "ClientID");
        client.ClientAPIKey = DataUtils.GetStr(dr, "ClientAPIKey");
        client.ClientCompanyName = DataUtils.GetStr(dr, "ClientCompanyName");
        // GetInt gives 0, not null, for a missing column, so after Create this field cannot tell
        // "no limit stored" apart from zero.
        client.ClientMaxEmployees = DataUtils.GetInt(dr, "ClientMaxEmployees");
        client.ClientAccessCode = DataUtils.GetStr(dr, "ClientAccessCode");
        client.ClientCreateDate = DataUtils.GetDateTime(dr, "ClientCreateDate");
        // These two are copied as plain strings, like every other text column. Create makes no
        // conversion or check on them.
        client.TripleDESKey = DataUtils.GetStr(dr, "TripleDESKey");
        client.TripleDESIV = DataUtils.GetStr(dr, "TripleDESIV");
        client.ClientAddress1 = DataUtils.GetStr(dr, "ClientAddress1");
        client.ClientAddress2 = DataUtils.GetStr(dr, "ClientAddress2");
        client.ClientCity = DataUtils.GetStr(dr, "ClientCity");
        client.ClientStateProvIDPostalAbrev = DataUtils.GetStr(dr, "ClientStateProvIDPostalAbrev");
        client.ClientPostalCode = DataUtils.GetStr(dr, "ClientPostalCode");
        client.ClientCountryIDPostalAbrev = DataUtils.GetStr(dr, "ClientCountryIDPostalAbrev");
        client.ClientPhone = DataUtils.GetStr(dr, "ClientPhone");
        client.ClientFax = DataUtils.GetStr(dr, "ClientFax");
        client.TempDomainName = DataUtils.GetStr(dr, "TempDomainName");
        client.TempPassword = DataUtils.GetStr(dr, "TempPassword");
        return client;
    }

    public static ClientProperties Create(DataSet ds) {
        // Only the first row of the first table is used. An empty DataSet or an empty table throws
        // here.
        DataRow dr = ds.Tables[0].Rows[0];
        return Create(dr);
    }



}
}
