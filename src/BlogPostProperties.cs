/*
 * Holds one blog post read from a data row, plus the categories attached to it. Create(DataSet)
 * picks the first row of the first table, and Create(DataRow) copies each column into the matching
 * field. AddCategories then fills categoryList from a separate table, one BlogCategoryProperties
 * per row, and ContainsCategory searches that list. Until AddCategories runs, the list is null and
 * ContainsCategory answers false. GetURL builds the post's link through the BlogPostRoute route.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;


namespace RalraVan {
    public class BlogPostProperties
    {


        public string WebsiteID = null;
        public int? BlogPostID = null;
        public string BlogPostTitle = null;
        public string BlogPostSummary = null;
        public string BlogPostContent = null;
        public DateTime? BlogPostCreateDate = null;
        /// <summary>
        /// Publish and expiry dates are kept as strings, unlike BlogPostCreateDate, so no parsing
        /// happens here.
        /// </summary>
        public string BlogPostPublishOnDate = null;
        public string BlogPostExpiresOnDate = null;
        public int? BlogPostPublishStatus = null;
        public string BlogPostAuthor = null;
        public string BlogPostImage = null;

        /// <summary>
        /// Null until AddCategories is called; Create does not fill it.
        /// </summary>
        public List<BlogCategoryProperties> categoryList;

        public bool ContainsCategory(int BlogCategoryID)
        {
            if (categoryList == null) { return false; }

            foreach (BlogCategoryProperties cat in categoryList)
            {
                // Compares an int? to an int, so a category whose ID is null never matches. With
                // IDs 3 and 7 in the list, ContainsCategory(7) returns true on the second pass,
                // and ContainsCategory(5) falls through to false.
                if (cat.BlogCategoryID == BlogCategoryID)
                {
                    return true;
                }
            }
            return false;


        }


        public static string GetURL(Page page, BlogPostProperties post)
        {
            // Uses the same URL scheme as BlogCategoryProperties.GetURL, but on the BlogPostRoute
            // route.
            return page.GetRouteUrl("BlogPostRoute", new { id = post.BlogPostID, name = StringUtils.CleanStringForURL(post.BlogPostTitle).ToLower() });
        }

        public static BlogPostProperties Create(DataRow dr)
        {
            BlogPostProperties BlogPostProperties = new BlogPostProperties ();

            BlogPostProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            BlogPostProperties.BlogPostID = DataUtils.GetInt(dr, "BlogPostID");
            BlogPostProperties.BlogPostTitle = DataUtils.GetStr(dr, "BlogPostTitle");
            BlogPostProperties.BlogPostSummary = DataUtils.GetStr(dr, "BlogPostSummary");
            BlogPostProperties.BlogPostContent = DataUtils.GetStr(dr, "BlogPostContent");
            BlogPostProperties.BlogPostCreateDate = DataUtils.GetDateTime(dr, "BlogPostCreateDate");
            BlogPostProperties.BlogPostPublishOnDate = DataUtils.GetStr(dr, "BlogPostPublishOnDate");
            BlogPostProperties.BlogPostExpiresOnDate = DataUtils.GetStr(dr, "BlogPostExpiresOnDate");
            BlogPostProperties.BlogPostPublishStatus = DataUtils.GetInt(dr, "BlogPostPublishStatus");
            BlogPostProperties.BlogPostAuthor = DataUtils.GetStr(dr, "BlogPostAuthor");
            BlogPostProperties.BlogPostImage = DataUtils.GetStr(dr, "BlogPostImage");
            
            return BlogPostProperties;
        }

        public void AddCategories(DataTable categories)
        {
            // Starts a new list on each call, so a second call replaces the earlier categories
            // rather than appending to them.
            categoryList = new List<BlogCategoryProperties>();

            foreach (DataRow row in categories.Rows)
            {
                categoryList.Add(BlogCategoryProperties.Create(row));            

            }
        }

        public static BlogPostProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
