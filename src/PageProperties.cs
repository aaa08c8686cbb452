/*
 * Holds flat records for a website page and a category group. Each record is filled from a
 * database row, from the first row of a DataSet's first table, or, for pages, from the child
 * elements of an XML node, with every value read through the typed DataUtils helpers. A page
 * carries its own columns plus the name and link fields of its joined category and linked item.
 * Once its fields are set, each page builds its SEOFields from itself. CalculatePublishStatus then
 * works out IsPublished from the status code and the optional publish and expiry date strings,
 * measured against the current UTC time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Drawing;
using System.Drawing.Imaging;


namespace RalraVan {
    /// <summary>
    /// Nullable fields start as null through their initializers. They stay null until a Create
    /// overload assigns whatever DataUtils returns for that column or element.
    /// </summary>
    public class PageProperties {

        public string WebsiteID;
        public int? PageID = null;
        public int? ParentPageID = null;
        public string CategoryID;
        public int? PageLinkItemID = null;
        public string PageFriendlyURL;
        public string PageMenuLinkText;
        public string PageMenuLinkTitle;
        public string PageMenuLinkCustomClass;
        public string PageTitle;
        public string PageHeadTitle;
        public string PageHeadDescription;
        public string PageHeadKeywords;
        public string PageHeadScripts;
        public string PageAboveBodyEndScripts;
        public string PageLinkOverrideURL;

        public bool? PageLinkOpenInNewWindow = null;
        /// <summary>
        /// The publish and expiry dates are kept as raw strings. They are only parsed with
        /// Convert.ToDateTime when CalculatePublishStatus runs.
        /// </summary>
        public string PagePublishOnDate;
        public string PageExpiresOnDate;
        /// <summary>
        /// Holds an Enums.PublishStatus code stored as an int. CalculatePublishStatus compares it
        /// against the Published, Unpublished and PublishByDate values.
        /// </summary>
        public int? PagePublishStatus = null;
        public decimal? PageOrderBy = null;

        /// <summary>
        /// Starts as true, and no Create overload sets it. Only CalculatePublishStatus changes it,
        /// so a page that never passes through that method counts as published.
        /// </summary>
        public bool IsPublished = true;

        public string PageFeaturedImage;

        public string PageTemplateLayoutType;

        public bool? PageIsRoot = null;
        public int? TemplatePageID = null;
        public bool? PageIsTrashed = null;
        public bool? PageIsTemplate = null;
        public DateTime? PageCreateDate = null;

        /// <summary>
        /// From here down to ItemName, the fields hold the joined category's name and the linked
        /// item's URL and menu link values. They are read from the same row or node as the page.
        /// </summary>
        public string CategoryName;
        public string ItemFriendlyURL;
        public string ItemMenuLinkText;
        public string ItemMenuLinkTitle;
        public string ItemMenuLinkCustomClass;
        public string ItemName;

        public bool? IsUnDeleteable = null;
        public bool? IsInTemplateList = null;

        public decimal? PageFeaturedPriority = null;

        /// <summary>
        /// Each Create overload sets this last or almost last, passing null and the page itself to
        /// the SEOFields constructor.
        /// </summary>
        public SEOFields SEO;
        public string TemplateLayoutTypeInherited = null;
        public int? DirectChildCount = null;

        /// <summary>
        /// The page is passed by ref, but only its fields are written and the reference itself is
        /// never replaced. PagePublishStatus must have a value, because .Value is read directly.
        /// Both date strings are parsed before the status is checked, so a date string that
        /// Convert.ToDateTime cannot parse throws even when the status is Published or Unpublished.
        /// </summary>
        public static void CalculatePublishStatus(ref PageProperties page, int offset)
        {

            // Start from unpublished so that every path that does not set the flag to true,
            // including unknown status codes and status 2 outside its dates, ends as false.
            page.IsPublished = false;

            // Both dates go through ToUniversalTime so that they can be compared with this UTC
            // time. A parsed string with no offset has Unspecified kind, which ToUniversalTime
            // treats as local time.
            DateTime now = DateTime.UtcNow;
            // When the string is empty, the value stays at default(DateTime). The PublishByDate
            // test checks for an empty string before comparing, so this default is never used in a
            // comparison.
            DateTime publishDate = default(DateTime);
            if (! string.IsNullOrEmpty(page.PagePublishOnDate))
            {
                publishDate = Convert.ToDateTime(page.PagePublishOnDate).ToUniversalTime();
			}

            DateTime expireDate = default(DateTime);
			if (!string.IsNullOrEmpty(page.PageExpiresOnDate))
			{
                expireDate = Convert.ToDateTime(page.PageExpiresOnDate).ToUniversalTime();
			}
			
            // The explicit Published and Unpublished codes return at once and ignore both dates.
            if (page.PagePublishStatus.Value == (int)Enums.PublishStatus.Published)
            {
				page.IsPublished = true;
				return;
            }
            else if (page.PagePublishStatus.Value == (int)Enums.PublishStatus.Unpublished)
            {
				page.IsPublished = false;
				return;
			}

            else if (page.PagePublishStatus.Value == (int)Enums.PublishStatus.PublishByDate)
            {
                // At least one date must be set, and each date that is set must allow the page.
                if ((!string.IsNullOrEmpty(page.PagePublishOnDate) || !string.IsNullOrEmpty(page.PageExpiresOnDate))
                    && (string.IsNullOrEmpty(page.PagePublishOnDate) || now >= publishDate)
                    && (string.IsNullOrEmpty(page.PageExpiresOnDate) || now < expireDate))
                {
					// Worked examples. If the publish date was yesterday and there is no expiry,
					// all three clauses hold and the page is published. If the publish date is
					// tomorrow, now >= publishDate fails and the page stays false. If both dates
					// are empty, the first clause fails and the page stays false. If the expiry
					// equals now exactly, now < expireDate fails and the page stays false.
					page.IsPublished = true;
				}
			}
		}

        /// <summary>
        /// Builds a page from child elements of an XML node, using the same field names as the
        /// DataRow overload.
        /// </summary>
        public static PageProperties Create(XmlNode node)
        {

            // Each field is read from the child element whose name matches it, in the same order
            // as the DataRow overload.
            PageProperties pageProperties = new PageProperties();

            pageProperties.WebsiteID = DataUtils.GetXMLStr(node, "WebsiteID");
            pageProperties.PageID = DataUtils.GetXMLInt(node, "PageID");
            pageProperties.ParentPageID = DataUtils.GetXMLInt(node, "ParentPageID");
            pageProperties.CategoryID = DataUtils.GetXMLStr(node, "CategoryID");
            pageProperties.PageLinkItemID = DataUtils.GetXMLInt(node, "PageLinkItemID");
            pageProperties.PageFriendlyURL = DataUtils.GetXMLStr(node, "PageFriendlyURL");
            pageProperties.PageMenuLinkText = DataUtils.GetXMLStr(node, "PageMenuLinkText");
            pageProperties.PageMenuLinkTitle = DataUtils.GetXMLStr(node, "PageMenuLinkTitle");
            pageProperties.PageMenuLinkCustomClass = DataUtils.GetXMLStr(node, "PageMenuLinkCustomClass");
            pageProperties.PageTitle = DataUtils.GetXMLStr(node, "PageTitle");
            pageProperties.PageHeadTitle = DataUtils.GetXMLStr(node, "PageHeadTitle");
            pageProperties.PageHeadDescription = DataUtils.GetXMLStr(node, "PageHeadDescription");
            pageProperties.PageHeadKeywords = DataUtils.GetXMLStr(node, "PageHeadKeywords");
            pageProperties.PageHeadScripts = DataUtils.GetXMLStr(node, "PageHeadScripts");
            pageProperties.PageAboveBodyEndScripts = DataUtils.GetXMLStr(node, "PageAboveBodyEndScripts");
            pageProperties.PageLinkOverrideURL = DataUtils.GetXMLStr(node, "PageLinkOverrideURL");
            pageProperties.PageLinkOpenInNewWindow = DataUtils.GetXMLBool(node, "PageLinkOpenInNewWindow");
            // These stay as strings here, while PageCreateDate below is read as a DateTime.
            pageProperties.PagePublishOnDate = DataUtils.GetXMLStr(node, "PagePublishOnDate");
            pageProperties.PageExpiresOnDate = DataUtils.GetXMLStr(node, "PageExpiresOnDate");
            pageProperties.PagePublishStatus = DataUtils.GetXMLInt(node, "PagePublishStatus");
            pageProperties.PageOrderBy = DataUtils.GetXMLDecimal(node, "PageOrderBy");
            pageProperties.PageFeaturedPriority = DataUtils.GetXMLDecimal(node, "PageFeaturedPriority");
            pageProperties.PageFeaturedImage = DataUtils.GetXMLStr(node, "PageFeaturedImage");
            pageProperties.PageTemplateLayoutType = DataUtils.GetXMLStr(node, "PageTemplateLayoutType");
            pageProperties.PageIsRoot = DataUtils.GetXMLBool(node, "PageIsRoot");
            pageProperties.TemplatePageID = DataUtils.GetXMLInt(node, "TemplatePageID");
            pageProperties.PageIsTrashed = DataUtils.GetXMLBool(node, "PageIsTrashed");
            pageProperties.PageIsTemplate = DataUtils.GetXMLBool(node, "PageIsTemplate");
            pageProperties.PageCreateDate = DataUtils.GetXMLDateTime(node, "PageCreateDate");

            pageProperties.CategoryName = DataUtils.GetXMLStr(node, "CategoryName");
            pageProperties.ItemFriendlyURL = DataUtils.GetXMLStr(node, "ItemFriendlyURL");
            pageProperties.ItemMenuLinkText = DataUtils.GetXMLStr(node, "ItemMenuLinkText");
            pageProperties.ItemMenuLinkTitle = DataUtils.GetXMLStr(node, "ItemMenuLinkTitle");
            pageProperties.ItemMenuLinkCustomClass = DataUtils.GetXMLStr(node, "ItemMenuLinkCustomClass");
            pageProperties.ItemName = DataUtils.GetXMLStr(node, "ItemName");

            pageProperties.TemplateLayoutTypeInherited = DataUtils.GetXMLStr(node, "TemplateLayoutTypeInherited");
            pageProperties.IsUnDeleteable = DataUtils.GetXMLBool(node, "IsUnDeleteable");

            pageProperties.IsInTemplateList = DataUtils.GetXMLBool(node, "IsInTemplateList");

            // Here SEO is built before DirectChildCount is assigned, so while the SEOFields
            // constructor runs, this page's DirectChildCount is still null. The DataRow overload
            // assigns DirectChildCount before building SEO.
            pageProperties.SEO = new SEOFields(null, pageProperties);
            pageProperties.DirectChildCount = DataUtils.GetXMLInt(node, "DirectChildCount");
            return pageProperties;
        }

        /// <summary>
        /// Reads each field by its column name through the DataUtils typed getters. The same column
        /// names are used as the XML element names in the other overload.
        /// </summary>
        public static PageProperties Create(DataRow dr)
        {

            PageProperties pageProperties = new PageProperties();

            pageProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            pageProperties.PageID = DataUtils.GetInt(dr, "PageID");
            pageProperties.ParentPageID = DataUtils.GetInt(dr, "ParentPageID");
            pageProperties.CategoryID = DataUtils.GetStr(dr, "CategoryID");
            pageProperties.PageLinkItemID = DataUtils.GetInt(dr, "PageLinkItemID");
            pageProperties.PageFriendlyURL = DataUtils.GetStr(dr, "PageFriendlyURL");
            pageProperties.PageMenuLinkText = DataUtils.GetStr(dr, "PageMenuLinkText");
            pageProperties.PageMenuLinkTitle = DataUtils.GetStr(dr, "PageMenuLinkTitle");
            pageProperties.PageMenuLinkCustomClass = DataUtils.GetStr(dr, "PageMenuLinkCustomClass");
            pageProperties.PageTitle = DataUtils.GetStr(dr, "PageTitle");
            pageProperties.PageHeadTitle = DataUtils.GetStr(dr, "PageHeadTitle");
            pageProperties.PageHeadDescription = DataUtils.GetStr(dr, "PageHeadDescription");
            pageProperties.PageHeadKeywords = DataUtils.GetStr(dr, "PageHeadKeywords");
            pageProperties.PageHeadScripts = DataUtils.GetStr(dr, "PageHeadScripts");
            pageProperties.PageAboveBodyEndScripts = DataUtils.GetStr(dr, "PageAboveBodyEndScripts");
            pageProperties.PageLinkOverrideURL = DataUtils.GetStr(dr, "PageLinkOverrideURL");
            pageProperties.PageLinkOpenInNewWindow = DataUtils.GetBool(dr, "PageLinkOpenInNewWindow");
            pageProperties.PagePublishOnDate = DataUtils.GetStr(dr, "PagePublishOnDate");
            pageProperties.PageExpiresOnDate = DataUtils.GetStr(dr, "PageExpiresOnDate");
            pageProperties.PagePublishStatus = DataUtils.GetInt(dr, "PagePublishStatus");
            pageProperties.PageOrderBy = DataUtils.GetDecimal(dr, "PageOrderBy");
            pageProperties.PageFeaturedPriority = DataUtils.GetDecimal(dr, "PageFeaturedPriority");
            pageProperties.PageFeaturedImage = DataUtils.GetStr(dr, "PageFeaturedImage");
            pageProperties.PageTemplateLayoutType = DataUtils.GetStr(dr, "PageTemplateLayoutType");
            pageProperties.PageIsRoot = DataUtils.GetBool(dr, "PageIsRoot");
            pageProperties.TemplatePageID = DataUtils.GetInt(dr, "TemplatePageID");
            pageProperties.PageIsTrashed = DataUtils.GetBool(dr, "PageIsTrashed");
            pageProperties.PageIsTemplate = DataUtils.GetBool(dr, "PageIsTemplate");
            pageProperties.PageCreateDate = DataUtils.GetDateTime(dr, "PageCreateDate");

            pageProperties.CategoryName = DataUtils.GetStr(dr, "CategoryName");
            pageProperties.ItemFriendlyURL = DataUtils.GetStr(dr, "ItemFriendlyURL");
            pageProperties.ItemMenuLinkText = DataUtils.GetStr(dr, "ItemMenuLinkText");
            pageProperties.ItemMenuLinkTitle = DataUtils.GetStr(dr, "ItemMenuLinkTitle");
            pageProperties.ItemMenuLinkCustomClass = DataUtils.GetStr(dr, "ItemMenuLinkCustomClass");
            pageProperties.ItemName = DataUtils.GetStr(dr, "ItemName");


            pageProperties.TemplateLayoutTypeInherited = DataUtils.GetStr(dr, "TemplateLayoutTypeInherited");
            pageProperties.IsUnDeleteable = DataUtils.GetBool(dr, "IsUnDeleteable");

            pageProperties.IsInTemplateList = DataUtils.GetBool(dr, "IsInTemplateList");

            // This is assigned before SEO is built, so the SEOFields constructor sees the count.
            pageProperties.DirectChildCount = DataUtils.GetInt(dr, "DirectChildCount");

            // SEO is built after every other field is set, because the constructor receives the
            // page itself.
            pageProperties.SEO = new SEOFields(null, pageProperties);

            return pageProperties;

        }

        /// <summary>
        /// Only the first row of the first table is used, and any further rows are ignored. A
        /// DataSet with no tables, or a first table with no rows, throws IndexOutOfRangeException
        /// here.
        /// </summary>
        public static PageProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }



    }







    /// <summary>
    /// A category group record with three string fields. Each is read by column name from a row.
    /// </summary>
    public class CategoryGroupProperties
    {

        public string WebsiteID;
        public string CategoryGroupID;
        public string CategoryGroupName;

        /// <summary>
        /// Reads WebsiteID, CategoryGroupID and CategoryGroupName from the row. No other columns
        /// are consulted.
        /// </summary>
        public static CategoryGroupProperties Create(DataRow dr)
        {
            CategoryGroupProperties categoryGroup = new CategoryGroupProperties();

            categoryGroup.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            categoryGroup.CategoryGroupID = DataUtils.GetStr(dr, "CategoryGroupID");

            categoryGroup.CategoryGroupName = DataUtils.GetStr(dr, "CategoryGroupName");

            return categoryGroup;
        }

        /// <summary>
        /// Like the page overload, this takes only the first row of the first table, and an empty
        /// DataSet or table throws IndexOutOfRangeException.
        /// </summary>
        public static CategoryGroupProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);
        }



    }
}
