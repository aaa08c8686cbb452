/*
 * Two helpers for doodad instances: one fills bracketed placeholders in a string from doodad and
 * website values. The other turns a properties XML document into a name-keyed dictionary of
 * DoodadInstanceProperty objects, at most two levels deep.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace RalraVan {
	public class DoodadUtils {
		public static string ReplaceUserVars(string input, DoodadInstanceProperties doodad, WebsiteProperties website) {
			// Each Replace swaps every occurrence, and the steps run in sequence, so text inserted
			// by one step is scanned again by later ones. A null replacement value removes the
			// placeholder.
			input = input.Replace("[id]", doodad.ElementID);
			input = input.Replace("[path]", doodad.Path);
			input = input.Replace("[name]", doodad.DoodadInstanceFolderName);

			input = input.Replace("[productimagedir]", "/ProductImagesCache");
			input = input.Replace("[siteimagedir]", "/SiteImagesCache");

			input = input.Replace("[themefolder]", website.DesignFolder);
			// For example, DesignFolder "blue" gives "/Files/Themes/blue".
			input = input.Replace("[themepath]", "/Files/Themes/" + website.DesignFolder);

			return input;
		}



		public static Dictionary<string, DoodadInstanceProperty> ProcessProperties(string propertyXML) {
			Dictionary<string, DoodadInstanceProperty> DIP = new Dictionary<string, DoodadInstanceProperty>();
			XmlDocument xDoc = new XmlDocument();
			xDoc.XmlResolver = null;
			xDoc.LoadXml(propertyXML);
			// The root must be named properties. Each child must carry name and value attributes,
			// or reading .Value on the missing attribute throws.
			foreach (XmlNode node in xDoc.SelectSingleNode("properties").ChildNodes) {
				// all first level nodes are properties
				DoodadInstanceProperty DI = new DoodadInstanceProperty();

				DI.Key = node.Attributes["name"].Value;
				DI.Value = node.Attributes["value"].Value;
				if (node.Attributes["type"] != null) {
					// Top-level types are upper-cased, while sub-property types below keep
					// their original case.
					DI.Type = node.Attributes["type"].Value.ToUpper();
				}
				// Sub-properties need only a name, and their value and type stay unset when
				// absent. Nodes below sub-properties are not read.
				if (node.HasChildNodes) {
					DI.Property = new Dictionary<string, DoodadInstanceProperty>();
					foreach (XmlNode subnode in node.ChildNodes) {
						DoodadInstanceProperty subDI = new DoodadInstanceProperty();
						subDI.Key = subnode.Attributes["name"].Value;
						if (subnode.Attributes["value"] != null) {
							subDI.Value = subnode.Attributes["value"].Value;
						}
						if (subnode.Attributes["type"] != null) {
							subDI.Type = subnode.Attributes["type"].Value;
						}

						DI.Property.Add(subDI.Key, subDI);
					}
				}

				// A duplicate name at either level makes Add throw.
				DIP.Add(DI.Key, DI);
			}


			return DIP;
		}

	}
}
