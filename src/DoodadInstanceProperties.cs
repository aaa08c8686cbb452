/*
 * Maps a doodad instance row into public fields and adds three derived values. These are a
 * URL-safe ElementID built from the instance ID, a Path under /Doodads/ built from the folder
 * name, and the XML of the whole DataSet that holds the row. Create(DataSet) passes the first row
 * of the first table to Create(DataRow). DoodadInstanceProperty describes a string-typed key/value
 * setting that can hold nested settings by key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace RalraVan
{
    public class DoodadInstanceProperties
    {
        public string DoodadInstanceID;
        public int? PageID;
        public string WebsiteID;
        public int? DoodadLibraryID;
        public string DoodadInstanceName;
        public string DoodadInstanceFolderName;
        public string DoodadInstanceHTML;
        public string DoodadInstanceCSSClass;
        public string DoodadInstanceContainerID;
        public int? DoodadInstanceLoadOrder;
        public string DoodadInstanceInlineCSS;
        public string DoodadInstancePropertyXML;
        public bool? DoodadInstanceIsInactive;
        public string DoodadInstanceCSSFiles;
        public string DoodadInstanceScripts;
        public bool? DoodadInstanceHideBasicSettings;
        public string DoodadInstanceFolderPath;
        public string ParentElementID;

        public string ElementID; //SGUID of DoodadInstanceID
        public string Path;

        public string DoodadInstanceXML; //RAW of DR Table

        public static DoodadInstanceProperties Create(System.Data.DataRow dr)
        {
            DoodadInstanceProperties p = new DoodadInstanceProperties();

            p.DoodadInstanceID = DataUtils.GetStr(dr, "DoodadInstanceID");
            p.PageID = DataUtils.GetInt(dr, "PageID");
            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.DoodadLibraryID = DataUtils.GetInt(dr, "DoodadLibraryID");
            p.DoodadInstanceName = DataUtils.GetStr(dr, "DoodadInstanceName");
            p.DoodadInstanceFolderName = DataUtils.GetStr(dr, "DoodadInstanceFolderName");
            p.DoodadInstanceHTML = DataUtils.GetStr(dr, "DoodadInstanceHTML");
            p.DoodadInstanceCSSClass = DataUtils.GetStr(dr, "DoodadInstanceCSSClass");
            p.DoodadInstanceContainerID = DataUtils.GetStr(dr, "DoodadInstanceContainerID");
            p.DoodadInstanceLoadOrder = DataUtils.GetInt(dr, "DoodadInstanceLoadOrder");
            p.DoodadInstanceInlineCSS = DataUtils.GetStr(dr, "DoodadInstanceInlineCSS");
            p.DoodadInstancePropertyXML = DataUtils.GetStr(dr, "DoodadInstancePropertyXML");
            p.DoodadInstanceIsInactive = DataUtils.GetBool(dr, "DoodadInstanceIsInactive");
            p.DoodadInstanceCSSFiles = DataUtils.GetStr(dr, "DoodadInstanceCSSFiles");
            p.DoodadInstanceScripts = DataUtils.GetStr(dr, "DoodadInstanceScripts");
            p.DoodadInstanceHideBasicSettings = DataUtils.GetBool(dr, "DoodadInstanceHideBasicSettings");
            p.DoodadInstanceFolderPath = DataUtils.GetStr(dr, "DoodadInstanceFolderPath");

            // EncodeSGUID base64-encodes the ID's UTF-8 bytes and swaps '/' for '_' and '+' for
            // '-'. A 36-character GUID string gives a 48-character value with no padding.
            p.ElementID = StringUtils.EncodeSGUID(p.DoodadInstanceID);
            // If the folder name is null, string concatenation treats it as empty, giving
            // "/Doodads/".
            p.Path = "/Doodads/" + p.DoodadInstanceFolderName;
            // Serializes the entire DataSet the row belongs to, with every table and row, not only
            // this row. The row's table must belong to a DataSet: a detached table has a null
            // DataSet, and this call would then throw NullReferenceException.
            p.DoodadInstanceXML = dr.Table.DataSet.GetXml();
            return p;
        }
        public static DoodadInstanceProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }

    }

    /// <summary>
    /// Key, Value and Type are plain strings, and Property maps string keys to child settings, so
    /// one setting can contain others. The class never creates the dictionary, so it stays null
    /// until a caller assigns one.
    /// </summary>
    public class DoodadInstanceProperty
    {
        public const string Int = "INT";
        public const string Bool = "BOOL";
        public const string MultiSelect = "MULTISELECT";
        public const string DropDown = "DROPDOWN";
        public const string Color = "COLOR";
        public const string Date = "DATE";
        public const string Image = "IMAGE";
        public const string Category = "CATEGORY";


        public string Key;
        public string Value;
        public string Type;
        public Dictionary<string, DoodadInstanceProperty>  Property;
    }
}
