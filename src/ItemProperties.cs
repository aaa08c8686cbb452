/*
 * Holds one catalog item's display, menu, head, status and priority values, plus an optional list
 * of its categories. Create(DataSet) passes the first row of the first table to Create(DataRow),
 * which copies each column by name and then builds the SEO object from the filled item. Categories
 * arrive separately: categoryList stays null until AddCategories is called with a second DataSet.
 * Until then ContainsCategory answers false, so callers that need category checks must call
 * AddCategories after Create.
 */
using System.Web;
using System.Data;
using System;
using System.Web.UI;
using System.Collections.Generic;


namespace RalraVan
{
    public class ItemProperties
    {
        #region "Variables/PropertiesConstructor"
        public string WebsiteID;
        public int? ItemID = null; //nullable so can be tested
        public string ItemSummary;
        public string ItemDescription;
        public string ItemName;
        public string ItemFriendlyURL;

        //Menu Fields
        public string ItemMenuLinkText;
        public string ItemMenuLinkTitle;
        public string ItemMenuLinkCustomClass; //on the link itself
        //HEAD Sections
        public string ItemHeadTitle;
        public string ItemHeadDescription;
        public string ItemHeadKeywords;
        public string ItemHeadScripts;
        //JS, just above the closing BODY tag
        
        public string ItemAboveBodyEndScripts;
        //Custom class for item list
        public string ItemListCustomClass;

        public string ItemAccountingCode;
        public string ItemImageFile;
        public string ItemImageAlt;
        public string ItemSKUDisplayType;
        public Boolean? ItemDisplaySKUListOnItemList = null; //nullable 
        public int? ItemDisplayStatus = null; //ENUM-driven
        public DateTime? ItemCreateDate = null; //nullable - can all go based on CreateDate, as can UpdateDate
        public Decimal? ItemPriorityGeneral = null;
        public Decimal? ItemPriorityCategoryFeatured = null;
        public Decimal? ItemPriorityGlobalFeatured = null;
        public SEOFields SEO;

        //Composite object that holds multiple categories
        public List<CategoryProperties> categoryList;

        
        #endregion
        #region helpermethods

       


        /// <summary>
        /// Checks if this item contains the category - uses GUID-based comparison on two GUID-compatible strings 
        /// </summary>
        public bool ContainsCategory(string CategoryID)
        {
            // A null list means AddCategories was never called, since Create does not set it; an
            // empty list from an empty table also ends in false below.
            if (this.categoryList == null) return false;
            else
            {
                foreach (CategoryProperties catEX in this.categoryList)
                {

                    // Both sides are parsed as Guid values, so the match ignores hex case and
                    // accepts any format the Guid constructor takes; for example, a braced
                    // lowercase form equals the bare uppercase form of the same value. A non-GUID
                    // string on either side throws FormatException. A null CategoryID throws at
                    // ToUpper as soon as the list holds one entry. The argument is parsed again on
                    // every loop pass.
                    if (new Guid(catEX.CategoryID) == new Guid(CategoryID.ToUpper())) return true;
                
                }
                
                return false;
            }

        }



        #endregion
        #region datasetgrab
        public static ItemProperties Create(DataRow DR)
        {
            ItemProperties itemPropObj = new ItemProperties();
            itemPropObj.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
            itemPropObj.ItemID = DataUtils.GetInt(DR, "ItemID");
            itemPropObj.ItemSummary = DataUtils.GetStr(DR, "ItemSummary");
            itemPropObj.ItemDescription = DataUtils.GetStr(DR, "ItemDescription");
            itemPropObj.ItemName = DataUtils.GetStr(DR, "ItemName");
            itemPropObj.ItemFriendlyURL = DataUtils.GetStr(DR, "ItemFriendlyURL");
            itemPropObj.ItemMenuLinkText = DataUtils.GetStr(DR, "ItemMenuLinkText");
            itemPropObj.ItemMenuLinkTitle = DataUtils.GetStr(DR, "ItemMenuLinkTitle");
            itemPropObj.ItemMenuLinkCustomClass = DataUtils.GetStr(DR, "ItemMenuLinkCustomClass");
            itemPropObj.ItemHeadTitle = DataUtils.GetStr(DR, "ItemHeadTitle");
            itemPropObj.ItemHeadDescription = DataUtils.GetStr(DR, "ItemHeadDescription");
            itemPropObj.ItemHeadKeywords = DataUtils.GetStr(DR, "ItemHeadKeywords");
            itemPropObj.ItemHeadScripts = DataUtils.GetStr(DR, "ItemHeadScripts");
            itemPropObj.ItemAboveBodyEndScripts = DataUtils.GetStr(DR, "ItemAboveBodyEndScripts");
            itemPropObj.ItemListCustomClass = DataUtils.GetStr(DR, "ItemListCustomClass");
            itemPropObj.ItemAccountingCode = DataUtils.GetStr(DR, "ItemAccountingCode");
            itemPropObj.ItemImageFile = DataUtils.GetStr(DR, "ItemImageFile");
            itemPropObj.ItemImageAlt = DataUtils.GetStr(DR, "ItemImageAlt");
            itemPropObj.ItemSKUDisplayType = DataUtils.GetStr(DR, "ItemSKUDisplayType");
            itemPropObj.ItemDisplaySKUListOnItemList = DataUtils.GetBool(DR, "ItemDisplaySKUListOnItemList");
            itemPropObj.ItemDisplayStatus = DataUtils.GetInt(DR, "ItemDisplayStatus");
            itemPropObj.ItemPriorityGeneral = DataUtils.GetDecimal(DR, "ItemPriorityGeneral");
            itemPropObj.ItemPriorityCategoryFeatured = DataUtils.GetDecimal(DR, "ItemPriorityCategoryFeatured");
            itemPropObj.ItemPriorityGlobalFeatured = DataUtils.GetDecimal(DR, "ItemPriorityGlobalFeatured");
            itemPropObj.ItemCreateDate = DataUtils.GetDateTime(DR, "ItemCreateDate");
            // Built last, after every column is copied, because the item itself is passed in; any
            // value SEOFields reads from it at construction is already set.
            itemPropObj.SEO = new SEOFields(itemPropObj, null);
            return itemPropObj;
        }

        /// <summary>
        /// Replaces any existing categoryList rather than appending to it, and reads every row of
        /// only the first table through CategoryProperties.Create. An empty table leaves an empty
        /// list; a DataSet with no tables throws after the old list has already been replaced by an
        /// empty one.
        /// </summary>
        public void AddCategories(DataSet categories)
        {            
            categoryList = new List<CategoryProperties>();
            foreach (DataRow dr in categories.Tables[0].Rows)
            {
                categoryList.Add(CategoryProperties.Create(dr));
            }

        }

        /// <summary>
        /// Only the first row of the first table is used; an empty table or a DataSet without
        /// tables throws, and categories are not loaded here.
        /// </summary>
        public static ItemProperties Create(DataSet DS)
        {
            DataRow dr = DS.Tables[0].Rows[0];
            return (Create(dr));
        }
        #endregion
    }
}
