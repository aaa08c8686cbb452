/*
 * Maps a blog category row into a plain object with public fields and builds the category's routed
 * URL. Create(DataSet) takes the first row of the first table and passes it to Create(DataRow),
 * which copies each column into the field of the same name through DataUtils.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace RalraVan {
    public class BlogCategoryProperties
    {


        public string WebsiteID = null;
        /// <summary>
        /// Nullable, so a category built by hand can lack an ID;
        /// BlogPostProperties.ContainsCategory compares against this value.
        /// </summary>
        public int? BlogCategoryID = null;
        public string BlogCategoryTitle = null;
        public DateTime? BlogCategoryCreateDate = null;

        public static string GetURL(Page page, BlogCategoryProperties category)
        {
            // Fills the route named BlogCategoryRoute with the numeric ID and with the title after
            // StringUtils.CleanStringForURL, lowercased.
            return page.GetRouteUrl("BlogCategoryRoute", new { id = category.BlogCategoryID, name = StringUtils.CleanStringForURL(category.BlogCategoryTitle).ToLower() });
        }

        public static BlogCategoryProperties Create(DataRow dr)
        {
            BlogCategoryProperties BlogCategoryProperties = new BlogCategoryProperties ();

            BlogCategoryProperties.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            BlogCategoryProperties.BlogCategoryID = DataUtils.GetInt(dr, "BlogCategoryID");
            BlogCategoryProperties.BlogCategoryTitle = DataUtils.GetStr(dr, "BlogCategoryTitle");
            BlogCategoryProperties.BlogCategoryCreateDate = DataUtils.GetDateTime(dr, "BlogCategoryCreateDate");
            
            return BlogCategoryProperties;
        }

        public static BlogCategoryProperties Create(DataSet ds)
        {
            // Throws if the set has no tables or the first table has no rows; any further rows are
            // ignored.
            DataRow dr = ds.Tables[0].Rows[0];
            return Create(dr);
        }
    }
}
