/*
 * Reads only a library's preview image width and height from a row. Create(DataSet) uses the first
 * row of the first table and throws IndexOutOfRangeException if there is none.
 */
using System.Data;

namespace RalraVan
{
    public class DoodadLibraryProperties
    {
        #region " Declarations "
        public int? PreviewImageWidth;
        public int? PreviewImageHeight;
        #endregion

        public static DoodadLibraryProperties Create(System.Data.DataRow dr)
        {
            DoodadLibraryProperties p = new DoodadLibraryProperties();

            p.PreviewImageWidth = DataUtils.GetInt(dr, "PreviewImageWidth");
            p.PreviewImageHeight = DataUtils.GetInt(dr, "PreviewImageHeight");

            return p;
        }
        public static DoodadLibraryProperties Create(DataSet ds)
        {

            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }
    }
}
