/*
 * Static helpers for moving data between XML text, DataSets, DataRows and XML nodes.
 * GetDataSetFromXML turns reply text into a DataSet, and the HasRecords and GetFirstRow methods
 * guard against missing tables and rows. Two families of typed getters read a field from an
 * XmlNode by XPath or from a DataRow by column name, falling back to a default when the field is
 * absent. The *Properties classes map rows through the DataRow getters. DBNV and
 * ReplaceStrMatchDBNull go the other way, turning values into DBNull.
 */
using System;
using System.Data;
using System.IO;

using System.Web;
using System.Xml.XPath;
using System.Xml;

namespace RalraVan
{
    public class DataUtils
    {
        /// <summary>
        /// Null or empty text yields an empty DataSet with no tables, never null.
        /// </summary>
        public static DataSet GetDataSetFromXML(string xml)
        {
            DataSet ds = new DataSet();
            ds = new System.Data.DataSet();
            if (!string.IsNullOrEmpty(xml))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // A DTD anywhere in the text makes the read throw an XmlException instead of being
                // processed.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                // With no inline schema, ReadXml infers tables and columns from the elements, and
                // inferred columns hold strings.
                ds.ReadXml(XmlReader.Create(new System.IO.StringReader(xml), settings));
            }
            return ds;
        }

        /// <summary>
        /// Overwrites destColumn with sourceColumn in every row; both columns must exist or the
        /// indexer throws. AcceptChanges then marks every row Unchanged, so these edits no longer
        /// count as pending changes.
        /// </summary>
        public static void CopyColumns(ref DataTable table, string sourceColumn, string destColumn)
        {
            foreach (DataRow dr in table.Rows)
            {
                dr[destColumn] = dr[sourceColumn];
            }
            table.AcceptChanges();
        }

        /// <summary>
        /// ImportRow copies each row's values and row state, matching columns by name and dropping
        /// columns the destination lacks. AcceptChanges then commits every row in the destination,
        /// including rows it already held.
        /// </summary>
        public static void ImportTable(ref DataTable destEmptyTable, DataTable srcTable)
        {
            foreach (DataRow dr in srcTable.Rows)
            {
                destEmptyTable.ImportRow(dr);
            }
            destEmptyTable.AcceptChanges();
        }

        public static bool HasRecords(System.Data.DataSet ds, string tableName)
        {
            // Contains is checked before the name indexer, which returns null for an unknown name.
            // The result is true only when the named table exists and has at least one row.
            return (ds != null && ds.Tables != null && ds.Tables.Count > 0 && ds.Tables.Contains(tableName) && HasRecords(ds.Tables[tableName]));
        }

        public static bool HasRecords(System.Data.DataSet ds, int tableIndex)
        {
            // The index is range-checked first, so a negative or too-large index gives false
            // rather than an exception.
            return (ds != null && ds.Tables != null && ds.Tables.Count > 0 && tableIndex >= 0 && tableIndex < ds.Tables.Count && HasRecords(ds.Tables[tableIndex]));
        }

        public static bool HasRecords(System.Data.DataTable dt)
        {
            if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static DataRow GetFirstRow(System.Data.DataSet ds)
        {
            // Returns null rather than throwing when the set, its first table or that table's
            // first row is missing, so callers must check for null.
            if (!HasRecords(ds, 0))
            {
                return null;
            }
            return ds.Tables[0].Rows[0];
        }

        public static DataRow GetFirstRow(DataTable dt)
        {
            if (!HasRecords(dt))
            {
                return null;
            }
            return dt.Rows[0];
        }

        /// <summary>
        /// Turns a sentinel string into DBNull and passes anything else through. Example: ("", "")
        /// gives DBNull.Value and ("x", "") gives "x". Two nulls also compare equal and give
        /// DBNull.
        /// </summary>
        public static object ReplaceStrMatchDBNull(string str, string compareTo)
        {
            if (str == compareTo)
            {
                return System.DBNull.Value;
            }
            return str;
        }

        #region XMLNode GET Functions

        /// <summary>
        /// GetXmlStr
        /// </summary>
        public static string GetXMLStr(System.Xml.XmlNode node, string fieldName, string defaultValue)
        {
            // fieldName is an XPath relative to node, and the first match's InnerText is used. A
            // present element is used even when its text is empty, so only absence selects the
            // default.
            if (node.SelectSingleNode(fieldName) != null)
            {
                return node.SelectSingleNode(fieldName).InnerText;
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetXmlStr
        /// </summary>
        public static string GetXMLStr(XmlNode node, string fieldName)
        {
            // An absent element gives an empty string, not null.
            if (node.SelectSingleNode(fieldName) != null)
            {
                return node.SelectSingleNode(fieldName).InnerText;
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// GetXmlInt
        /// </summary>
        public static int GetXMLInt(XmlNode node, string fieldName, int defaultValue)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                // Convert.ToInt32 parses with the current culture. A present but empty or
                // non-numeric element throws FormatException instead of returning the default.
                return Convert.ToInt32(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetXmlInt
        /// </summary>
        public static int GetXMLInt(XmlNode node, string fieldName)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToInt32(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// GetXmlBool
        /// </summary>
        public static bool GetXMLBool(XmlNode node, string fieldName, bool defaultValue)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                // Text must read True or False, ignoring case and surrounding spaces; "1" throws
                // FormatException.
                return Convert.ToBoolean(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetXmlBool
        /// </summary>
        public static bool GetXMLBool(XmlNode node, string fieldName)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToBoolean(node.SelectSingleNode(fieldName).InnerText);
            }
            return false;
        }

        /// <summary>
        /// GetXmlDecimal
        /// </summary>
        public static decimal GetXMLDecimal(XmlNode node, string fieldName)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                // Decimal and double text is parsed with the current culture's number format.
                return Convert.ToDecimal(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// GetXmlDecimal
        /// </summary>
        public static decimal GetXMLDecimal(System.Xml.XmlNode node, string fieldName, Decimal defaultValue)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToDecimal(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetXmlDouble
        /// </summary>
        public static double GetXMLDouble(XmlNode node, string fieldName)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToDouble(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// GetXmlDouble
        /// </summary>
        public static double GetXMLDouble(XmlNode node, string fieldName, double defaultValue)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToDouble(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// GetXmlDateTime
        /// </summary>
        public static DateTime GetXMLDateTime(XmlNode node, string fieldName, DateTime defaultValue)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                // Date text is parsed with the current culture.
                return Convert.ToDateTime(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return defaultValue;
            }
        }
        /// <summary>
        /// GetXmlDateTime
        /// </summary>
        public static DateTime GetXMLDateTime(XmlNode node, string fieldName)
        {
            if (node.SelectSingleNode(fieldName) != null)
            {
                return Convert.ToDateTime(node.SelectSingleNode(fieldName).InnerText);
            }
            else
            {
                return new DateTime();
            }
        }


        #endregion


        #region DataRow GET Functions
        /// <summary>
        /// GetStr
        /// </summary>
        public static string GetStr(System.Data.DataRow dr, string fieldName, string defaultValue)
        {
            // Only a missing column or a DBNull value selects the default. Any other value is
            // converted, so an empty string stored in the row comes back as an empty string.
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                // ToString formats numbers and dates with the current culture.
                return dr[fieldName].ToString();
            }
        }

        /// <summary>
        /// GetStr
        /// </summary>
        public static string GetStr(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return "";
            }
            else
            {
                return dr[fieldName].ToString();
            }
        }

        /// <summary>
        /// GetInt
        /// </summary>
        public static int GetInt(System.Data.DataRow dr, string fieldName, int defaultValue)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                // Accepts numeric values and numeric strings. A fractional value is rounded to
                // even, so 2.5 gives 2 and 3.5 gives 4.
                return Convert.ToInt32(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetInt
        /// </summary>
        public static int GetInt(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetBool
        /// </summary>
        public static bool GetBool(System.Data.DataRow dr, string fieldName, bool defaultValue)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                // A numeric value gives true when non-zero, but a string value must read True or
                // False; "1" throws.
                return Convert.ToBoolean(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetBool
        /// </summary>
        public static bool GetBool(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                // Gives false, so callers cannot tell a stored false from an absent column.
                return false;
            }
            else
            {
                return Convert.ToBoolean(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetDecimal
        /// </summary>
        public static decimal GetDecimal(System.Data.DataRow dr, string fieldName, decimal defaultValue)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                return Convert.ToDecimal(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetDecimal
        /// </summary>
        public static decimal GetDecimal(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToDecimal(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetDouble
        /// </summary>
        public static double GetDouble(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return 0;
            }
            else
            {
                return Convert.ToDouble(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetDateTime
        /// </summary>
        public static DateTime GetDateTime(System.Data.DataRow dr, string fieldName, DateTime defaultValue)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                return defaultValue;
            }
            else
            {
                return Convert.ToDateTime(dr[fieldName]);
            }
        }

        /// <summary>
        /// GetDateTime
        /// </summary>
        public static DateTime GetDateTime(System.Data.DataRow dr, string fieldName)
        {
            if (dr.Table.Columns.Contains(fieldName) == false || dr[fieldName] == System.DBNull.Value)
            {
                // A missing column or DBNull gives DateTime.MinValue.
                return new DateTime();
            }
            else
            {
                return Convert.ToDateTime(dr[fieldName]);
            }
        }

        #endregion


        /// <summary>
        /// DBNV
        /// </summary>
        public static object DBNV(string FieldValue)
        {
            // Only null becomes DBNull; an empty string passes through unchanged.
            if (FieldValue != null)
            {
                return FieldValue;
            }
            else
            {
                return System.DBNull.Value;
            }
        }
        
        /// <summary>
        /// GetCookie
        /// </summary>
        public static string GetCookie(HttpRequest oRequest, string key, string DefaultValue)
        {
            // Replaced only when a cookie with that key is present, so an existing but empty
            // cookie returns an empty string.
            string ret = DefaultValue;
            if (oRequest.Cookies[key] != null)
            {
                ret = oRequest.Cookies[key].Value;
            }
            return ret;

        }
    }
}
