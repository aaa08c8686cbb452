/*
 * Parses request XML into named arguments: each /request/arg gives a name, a type and a value, and
 * the value is passed through StringUtils.DecodeFrom64 and then converted to the named .NET type.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace RalraVan {
	public class APIRequest {
		public string rawXML;
		public bool isValid;

		public Dictionary<string, object> args = new Dictionary<string, object>();

		public APIRequest (string requestXML) {
			this.rawXML = requestXML;

			try {
				XmlDocument xDoc = new XmlDocument();
				xDoc.XmlResolver = null;
				xDoc.LoadXml(requestXML);
				XmlNodeList xNodes = xDoc.SelectNodes("/request/arg");

				// With no arg elements, isValid stays false and args stays empty.
				if (xNodes.Count == 0) { return; }

				foreach (XmlNode xNode in xNodes) {
					string type = xNode.SelectSingleNode("type").InnerText;

					object val = null;
					if (type.ToLower() != "null") {
						// parse value
						string encVal = StringUtils.DecodeFrom64(xNode.SelectSingleNode("value").InnerText);
						// The type text must resolve through Type.GetType, e.g. "System.Int32"; if
						// it does not, ChangeType receives null and throws. Failures are caught,
						// set isValid to false and are rethrown.
						val = Convert.ChangeType(encVal, Type.GetType(type));
					}

					this.args.Add(
						xNode.SelectSingleNode("name").InnerText,
						val
					);
				}

				this.isValid = true;
			} catch (Exception ex) {
				this.isValid = false;
				throw ex;
			}
		}
	}
}
