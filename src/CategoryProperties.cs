/*
 * Maps a category row, including its group's ID and name, into public fields. Create(DataSet)
 * delegates to Create(DataRow) on the first row of the first table.
 */
using System.Data;

namespace RalraVan
{
    public class CategoryProperties
    {
        #region " Declarations "
        public string WebsiteID;
        public string CategoryID;
        public string CategoryGroupID;
        public string CategoryName;
        public int? CategoryOrder;
        public string CategoryGroupName;
        
        #endregion

        public static CategoryProperties Create(System.Data.DataRow dr)
        {
            CategoryProperties p = new CategoryProperties();

            p.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            p.CategoryID = DataUtils.GetStr(dr, "CategoryID");
            p.CategoryGroupID = DataUtils.GetStr(dr, "CategoryGroupID");
            p.CategoryName = DataUtils.GetStr(dr, "CategoryName");
            // CategoryOrder is the only column here not read as a string.
            p.CategoryOrder = DataUtils.GetInt(dr, "CategoryOrder");
            p.CategoryGroupName = DataUtils.GetStr(dr, "CategoryGroupName");


            return p;
        }
        /// <summary>
        /// Other rows are ignored, and a DataSet without a table or row throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static CategoryProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
