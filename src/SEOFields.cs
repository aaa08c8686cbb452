/*
 * Chooses the URL slug, menu link fields, titles, meta fields, route name and ID for a page or an
 * item. The constructor fills fields from the page first and lets a category on the page override
 * the slug. An item, either passed in or built from the page's linked-item columns, then overrides
 * the slug, menu link fields, route and ID. The slug ends lower-case and hyphenated, and GetURL
 * passes it as the title route value.
 */
using System;
using System.Web;
using System.Web.UI;

namespace RalraVan
{
    public class SEOFields
    {
        public string ID;
        /// <summary>
        /// Stays empty when both arguments are null; otherwise it becomes PageRoute or ItemRoute.
        /// </summary>
        public string RouteName = "";

        public string FriendlyURL;
        public string MenuLinkText;
        public string MenuLinkTitle;
        public string MenuLinkCustomClass;
        public string H1Title;
        public string HeadTitle;
        public string HeadDescription;
        public string HeadKeywords;
        public string HeadScripts;
        public string AboveBodyEndScripts;

        /// <summary>
        /// At least one argument must leave FriendlyURL non-null, because the final cleanup hands
        /// it to Regex.Replace, which throws ArgumentNullException on null. For example, a page
        /// titled "About Us" with no friendly URL, category or linked item ends with FriendlyURL
        /// "about-us" and RouteName PageRoute.
        /// </summary>
        public SEOFields(ItemProperties item, PageProperties page)
        {
            if (page != null)
            {
                if (string.IsNullOrEmpty(page.PageFriendlyURL))
                {
                    this.FriendlyURL = page.PageTitle;
                }
                else
                {
                    this.FriendlyURL = page.PageFriendlyURL;
                }
                
                if (string.IsNullOrEmpty(page.PageHeadTitle))
                {
                    this.HeadTitle = page.PageTitle;
                }
                else
                {
                    this.HeadTitle = page.PageHeadTitle;
                }
                
                if (string.IsNullOrEmpty(page.PageMenuLinkText))
                {
                    this.MenuLinkText = page.PageTitle;
                }
                else
                {
                    this.MenuLinkText = page.PageMenuLinkText;
                }


                this.ID = page.PageID.ToString();
                this.RouteName = "PageRoute";
                this.H1Title = page.PageTitle;
                this.MenuLinkTitle = page.PageMenuLinkTitle;
                this.MenuLinkCustomClass = page.PageMenuLinkCustomClass;
                this.HeadDescription = page.PageHeadDescription;
                this.HeadKeywords = page.PageHeadKeywords;
                this.HeadScripts = page.PageHeadScripts;
                this.AboveBodyEndScripts = page.PageAboveBodyEndScripts;

                //category route | override page 
                if (!string.IsNullOrEmpty(page.CategoryID))
                {
                    // The category name replaces the slug even when the page has its own friendly
                    // URL. Link text, head title and H1 take the category name only where the
                    // page's own value is empty.
                    this.FriendlyURL = page.CategoryName;
                    if (string.IsNullOrEmpty(page.PageMenuLinkText))
                    {
                        this.MenuLinkText = page.CategoryName;
                    }

                    if (string.IsNullOrEmpty(page.PageHeadTitle))
                    {
                        this.HeadTitle = page.CategoryName;
                    }

                    if (string.IsNullOrEmpty(page.PageTitle))
                    {
                        this.H1Title = page.CategoryName;
                    }
                }

                //item link route | override page 
                if (item == null && (page.PageLinkItemID ?? 0) > 0)
                {
                    // When the caller passed no item but PageLinkItemID is above 0 (null counts as
                    // 0), an ItemProperties is built from the page's own Item columns, so the item
                    // rules below apply.
                    item = new ItemProperties();
                    item.ItemFriendlyURL = page.ItemFriendlyURL;
                    item.ItemMenuLinkText = page.ItemMenuLinkText;
                    item.ItemMenuLinkTitle = page.ItemMenuLinkTitle;
                    item.ItemMenuLinkCustomClass = page.ItemMenuLinkCustomClass;
                    item.ItemName = page.ItemName;
                    item.ItemID = page.PageLinkItemID;
                }
            }


            //item route is top priority
            if (item != null)
            {
                // The item wins over page and category for slug, link text, link title, link
                // class, route and ID. Head title, H1 and the meta fields keep the page's values,
                // or stay null when there is no page.
                this.FriendlyURL = item.ItemName;
                if (!string.IsNullOrEmpty(item.ItemFriendlyURL))
                {
                    this.FriendlyURL = item.ItemFriendlyURL;
                }
                if (string.IsNullOrEmpty(item.ItemMenuLinkText))
                {
                    this.MenuLinkText = item.ItemName;
                }
                else
                {
                    this.MenuLinkText = item.ItemMenuLinkText;
                }

                this.MenuLinkCustomClass = item.ItemMenuLinkCustomClass;
                this.MenuLinkTitle = item.ItemMenuLinkTitle;
                this.RouteName = "ItemRoute";
                this.ID = item.ItemID.ToString();

            }

            // For example, "Red & Blue Shirt!" becomes "red-blue-shirt".
            this.FriendlyURL = StringUtils.CleanStringForURL(this.FriendlyURL).ToLower();
        }

        /// <summary>
        /// Both branches ask the page for the URL of the named route, passing id and title route
        /// values.
        /// </summary>
        public static string RewriteURL(Page page, string RouteName, string ID, string Title)
        {
            string URL = "";

            if (RouteName == "ItemRoute")
            {
                URL = page.GetRouteUrl(RouteName, new { id = ID, title = Title });
            }
            else
            {
                URL = page.GetRouteUrl(RouteName, new { id = ID, title = Title });
            }
            return URL;
        }
        public string GetURL(Page page)
        {
            return RewriteURL(page, this.RouteName, this.ID, this.FriendlyURL);
        }
    }
}
