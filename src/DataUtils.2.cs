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
        public string PagePublishOnDate;
        public string PageExpiresOnDate;
        public int? PagePublishStatus = null;
        public decimal? PageOrderBy = null;

        public bool IsPublished = true;

        public string PageFeaturedImage;

        public string PageTemplateLayoutType;

        public bool? PageIsRoot = null;
        public int? TemplatePageID = null;
        public bool? PageIsTrashed = null;
        public bool? PageIsTemplate = null;
        public DateTime? PageCreateDate = null;

        public string CategoryName;
        public string ItemFriendlyURL;
        public string ItemMenuLinkText;
        public string ItemMenuLinkTitle;
        public string ItemMenuLinkCustomClass;
        public string ItemName;

        public bool? IsUnDeleteable = null;
        public bool? IsInTemplateList = null;

        public decimal? PageFeaturedPriority = null;

        public SEOFields SEO;
        public string TemplateLayoutTypeInherited = null;
        public int? DirectChildCount = null;

        /// <summary>
        /// Sets IsPublished from PagePublishStatus. 1 always publishes and 0 never does. 2 follows
        /// the publish and expiry dates. Any other value leaves the page unpublished.
        /// PagePublishStatus must have a value, because reading .Value on a null status throws
        /// InvalidOperationException.
        /// </summary>
        public static void CalculatePublishStatus(ref PageProperties page, int offset)
        {

            // Start from unpublished so that every path that does not set the flag to true,
            // including unknown status codes and status 2 outside its dates, ends as false.
            page.IsPublished = false;

            // Comparisons run in UTC, so both stored dates are converted with ToUniversalTime
            // before they are compared with this value.
            DateTime now = DateTime.UtcNow;
            DateTime publishDate = default(DateTime);
            // An empty or null publish date leaves publishDate at DateTime.MinValue. The status 2
            // check below also tests for the empty string, so that default never publishes a page
            // on its own.
            if (! string.IsNullOrEmpty(page.PagePublishOnDate))
            {
                // Convert.ToDateTime parses with the current thread culture, so the stored string
                // has to be in a form that culture reads. A string it cannot read throws
                // FormatException.
                DateTime tempPagePublishDate = Convert.ToDateTime(page.PagePublishOnDate);
                publishDate = tempPagePublishDate.ToUniversalTime();
			}

            DateTime expireDate = default(DateTime);
			if (!string.IsNullOrEmpty(page.PageExpiresOnDate))
			{
                // ToUniversalTime treats a parsed value with no zone as local server time. The
                // result therefore moves with the server's time zone.
                expireDate = Convert.ToDateTime(page.PageExpiresOnDate).ToUniversalTime();
			}
			
            // The dates are parsed before this check, so a bad date string throws even for status
            // 0 or 1.
            if (page.PagePublishStatus.Value == 1)
            {
				page.IsPublished = true;
				return;
            }
            else if (page.PagePublishStatus.Value == 0)
            {
				page.IsPublished = false;
				return;
			}

            else if (page.PagePublishStatus.Value == 2)
            {
                if (!string.IsNullOrEmpty(page.PagePublishOnDate) && now >= publishDate && (string.IsNullOrEmpty(page.PageExpiresOnDate) || now < expireDate))
                {
					page.IsPublished = true;
				}
                if (!string.IsNullOrEmpty(page.PageExpiresOnDate) && now < expireDate && (string.IsNullOrEmpty(page.PagePublishOnDate) || now >= publishDate))
                {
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

            // SEO is built last, after the page fields are filled, so the constructor receives the
            // completed page rather than empty fields. DirectChildCount is the only field set
            // after this line.
            pageProperties.SEO = new SEOFields(null, pageProperties);
            pageProperties.DirectChildCount = DataUtils.GetXMLInt(node, "DirectChildCount");
            return pageProperties;
        }

        /// <summary>
        /// Maps one row to a page. Each column is read through the DataUtils getters, which return
        /// the nullable types declared on the fields.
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

            pageProperties.DirectChildCount = DataUtils.GetInt(dr, "DirectChildCount");

            // Built after every column is copied, so SEOFields sees the full page, including
            // DirectChildCount.
            pageProperties.SEO = new SEOFields(null, pageProperties);

            return pageProperties;

        }

        /// <summary>
        /// Uses only the first row of the first table. An empty result set throws instead of
        /// returning null.
        /// </summary>
        public static PageProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);

        }



    }







    public class CategoryGroupProperties
    {

        public string WebsiteID;
        public string CategoryGroupID;
        public string CategoryGroupName;

        public static CategoryGroupProperties Create(DataRow dr)
        {
            CategoryGroupProperties categoryGroup = new CategoryGroupProperties();

            categoryGroup.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
            categoryGroup.CategoryGroupID = DataUtils.GetStr(dr, "CategoryGroupID");

            categoryGroup.CategoryGroupName = DataUtils.GetStr(dr, "CategoryGroupName");

            return categoryGroup;
        }

        /// <summary>
        /// Takes only the first row of the first table and throws when there is none.
        /// </summary>
        public static CategoryGroupProperties Create(DataSet ds)
        {
            DataRow dr = ds.Tables[0].Rows[0];

            return Create(dr);
        }



    }





    public class CartTaxRateInfoProperties {

    public string WebsiteID;
    public string CustomerCartSessionID;

    public decimal? StateProvJurisTaxRate;
	public decimal? CountrySurchargeRate;
	public bool? IsStateProvJurisTaxExempt;
	public bool? DoJurisTaxShipping;



    public static CartTaxRateInfoProperties Create(DataRow dr) {

        CartTaxRateInfoProperties cartTaxRateInfo = new CartTaxRateInfoProperties();

        cartTaxRateInfo.WebsiteID = DataUtils.GetStr(dr, "WebsiteID");
        cartTaxRateInfo.CustomerCartSessionID = DataUtils.GetStr(dr, "CustomerCartSessionID");

        cartTaxRateInfo.StateProvJurisTaxRate = DataUtils.GetDecimal(dr, "StateProvJurisTaxRate");
        cartTaxRateInfo.CountrySurchargeRate = DataUtils.GetDecimal(dr, "CountrySurchargeRate");

        cartTaxRateInfo.IsStateProvJurisTaxExempt = DataUtils.GetBool(dr, "IsStateProvJurisTaxExempt");
        cartTaxRateInfo.DoJurisTaxShipping = DataUtils.GetBool(dr, "DoJurisTaxShipping");


        return cartTaxRateInfo;
    }

    /// <summary>
    /// Takes only the first row of the first table and throws when there is none.
    /// </summary>
    public static CartTaxRateInfoProperties Create(DataSet ds) {
        DataRow dr = ds.Tables[0].Rows[0];
        return Create(dr);
    }



}








public class ImageUtils
    {
        /// <summary>
        /// Scales the image to fit inside the given box and keeps its aspect ratio. For example,
        /// 800x600 into 200x200 gives ratios 0.25 and 0.333. The smaller ratio, 0.25, is used,
        /// giving 200x150.
        /// </summary>
        public static Image ResizeImage(Image imgToResize, Size size)
        {
            //Get the image current width
            int sourceWidth = imgToResize.Width;
            //Get the image current height
            int sourceHeight = imgToResize.Height;
            float nPercent = 0;
            //Calulate  width with new desired size
            float nPercentW = 0;
            float nPercentH = 0;
            nPercentW = ((float)size.Width / (float)sourceWidth);
            //Calculate height with new desired size
            nPercentH = ((float)size.Height / (float)sourceHeight);
            // The smaller ratio is taken so that neither side overflows the box. Taking the larger
            // ratio would crop or stretch one side past the requested size.
            if (nPercentH < nPercentW)
            {
                nPercent = nPercentH;
            }
            else
            {
                // When both ratios are equal, the width ratio is used, which gives the same
                // result.
                nPercent = nPercentW;
            }
            //New Width
            int destWidth = (int)(sourceWidth * nPercent);
            //New Height
            int destHeight = (int)(sourceHeight * nPercent);
            //Create a new bitmap . which will be the returned one
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(destWidth, destHeight);
            //Create a graphic based on the new bitmap
            Graphics g = Graphics.FromImage((System.Drawing.Image)b);
            // Set the properties for the new graphic file
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // Draw the new graphic based on the resized bitmap
            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            // Dispose the Graphic objects
            g.Dispose();

            return b;
        }


        public static void SaveJpeg(string path, Bitmap img, long quality)
        {
            EncoderParameters encoderParams = new EncoderParameters(1);
            encoderParams.Param[0] = new EncoderParameter(Encoder.Quality, quality);
            img.Save(path, GetEncoderInfo("image/jpeg"), encoderParams);
        }
        /// <summary>
        /// Returns the image codec with the given mime type
        /// </summary>
        public static ImageCodecInfo GetEncoderInfo(string mimeType)
        {
            // Get image codecs for all image formats
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();

            // Find the correct image codec
            for (int i = 0; i < codecs.Length; i++)
                if (codecs[i].MimeType == mimeType)
                    return codecs[i];
            return null;
        }

        /// <summary>
        /// Writes large-, medium- and small- copies of one source image into destDir. Both
        /// directories are virtual paths, and they need a current HttpContext to map to disk.
        /// </summary>
        public static void CreateImageCache(string sourceDir, string destDir, string fileName, int LargeSize, int MediumSize, int SmallSize)
        {
            sourceDir = System.Web.HttpContext.Current.Server.MapPath(sourceDir);
            destDir = System.Web.HttpContext.Current.Server.MapPath(destDir);

            // The file name is appended straight to the mapped directory. The join therefore
            // depends on the mapped path already ending with a separator.
            Image source = Image.FromFile(sourceDir + fileName);

            // When either side of the source is smaller than the target, the target becomes the
            // source's longer side. The resize ratio then comes out at 1, so small images are
            // copied at their own size and never enlarged. For example, a 300x900 source with
            // LargeSize 500 sets LargeSize to 900, and min(900/300, 900/900) = 1 keeps it at
            // 300x900.
            if (source.Width < LargeSize || source.Height < LargeSize) { if (source.Width > source.Height) { LargeSize = source.Width; } else { LargeSize = source.Height; } }
            if (source.Width < MediumSize || source.Height < MediumSize) { if (source.Width > source.Height) { MediumSize = source.Width; } else { MediumSize = source.Height; } }
            if (source.Width < SmallSize || source.Height < SmallSize) { if (source.Width > source.Height) { SmallSize = source.Width; } else { SmallSize = source.Height; } }

            // Each copy is resized from the original source, not from the previous copy, so the
            // quality of the smaller sizes does not stack losses.
            Image imgLarge = ResizeImage(source, new Size(LargeSize, LargeSize));
            Image imgMedium = ResizeImage(source, new Size(MediumSize, MediumSize));
            Image imgSmall = ResizeImage(source, new Size(SmallSize, SmallSize));

            // A name that contains ".png" anywhere is saved as PNG. Every other name, including
            // GIF or BMP sources, is written with JPEG encoding under its original name.
            if (fileName.ToLower().Contains(".png")) {
                imgLarge.Save(destDir + "large-" + fileName, ImageFormat.Png);
                imgMedium.Save(destDir + "medium-" + fileName, ImageFormat.Png);
                imgSmall.Save(destDir + "small-" + fileName, ImageFormat.Png);
            } else {
                imgLarge.Save(destDir + "large-" + fileName, ImageFormat.Jpeg);
                imgMedium.Save(destDir + "medium-" + fileName, ImageFormat.Jpeg);
                imgSmall.Save(destDir + "small-" + fileName, ImageFormat.Jpeg);
            }

            // All four images hold GDI+ handles. The source also keeps its file locked until it is
            // disposed, so the disposal must stay after the saves.
            source.Dispose();
            imgLarge.Dispose();
            imgMedium.Dispose();
            imgSmall.Dispose();

        }
    }







    public class ClientProperties {

    public string ClientID;
    public string ClientAPIKey;
    public string ClientCompanyName;
    public int? ClientMaxEmployees = null;
    public string ClientAccessCode;
    public DateTime? ClientCreateDate = null;
    public string TripleDESKey;
    public string TripleDESIV;
    public string ClientAddress1;
    public string ClientAddress2;
    public string ClientCity;
    public string ClientStateProvIDPostalAbrev;
    public string ClientPostalCode;
    public string ClientCountryIDPostalAbrev;
    public string ClientPhone;
    public string ClientFax;
    public string TempDomainName;
    public string TempPassword;



    public static ClientProperties Create(DataRow dr) {

        ClientProperties client = new ClientProperties();

        client.ClientID = DataUtils.GetStr(dr, "ClientID");
        client.ClientAPIKey = DataUtils.GetStr(dr, "ClientAPIKey");
        client.ClientCompanyName = DataUtils.GetStr(dr, "ClientCompanyName");
        client.ClientMaxEmployees = DataUtils.GetInt(dr, "ClientMaxEmployees");
        client.ClientAccessCode = DataUtils.GetStr(dr, "ClientAccessCode");
        client.ClientCreateDate = DataUtils.GetDateTime(dr, "ClientCreateDate");
        client.TripleDESKey = DataUtils.GetStr(dr, "TripleDESKey");
        client.TripleDESIV = DataUtils.GetStr(dr, "TripleDESIV");
        client.ClientAddress1 = DataUtils.GetStr(dr, "ClientAddress1");
        client.ClientAddress2 = DataUtils.GetStr(dr, "ClientAddress2");
        client.ClientCity = DataUtils.GetStr(dr, "ClientCity");
        client.ClientStateProvIDPostalAbrev = DataUtils.GetStr(dr, "ClientStateProvIDPostalAbrev");
        client.ClientPostalCode = DataUtils.GetStr(dr, "ClientPostalCode");
        client.ClientCountryIDPostalAbrev = DataUtils.GetStr(dr, "ClientCountryIDPostalAbrev");
        client.ClientPhone = DataUtils.GetStr(dr, "ClientPhone");
        client.ClientFax = DataUtils.GetStr(dr, "ClientFax");
        client.TempDomainName = DataUtils.GetStr(dr, "TempDomainName");
        client.TempPassword = DataUtils.GetStr(dr, "TempPassword");
        return client;
    }

    /// <summary>
    /// Takes only the first row of the first table and throws when there is none.
    /// </summary>
    public static ClientProperties Create(DataSet ds) {
        DataRow dr = ds.Tables[0].Rows[0];
        return Create(dr);
    }



}





	public class AddressProperties {

		public string WebsiteID;
		public string AddressID;
		public string CustomerID;
		public string AddressNickName;
		public string AddressCompanyName;
		public string AddressFirstName;
		public string AddressLastName;
		public string AddressLine1;
		public string AddressLine2;
		public string AddressCity;
		public string AddressCountryIDPostalAbrev;
		public string AddressStateProvIDPostalAbrev;
		public string AddressPostalCode;
		public string AddressPhone;
		public DateTime? AddressCreateDate = null;
		public string AddressPhoneSecondary;
		public string AddressFax;
		public bool? AddressIsCommercial = null;

        /// <summary>
        /// Maps one address row. Missing or null columns come back as whatever the DataUtils
        /// getters return for them.
        /// </summary>
        public static AddressProperties Create(DataRow DR) {

			AddressProperties address = new AddressProperties();
			
			address.WebsiteID = DataUtils.GetStr(DR, "WebsiteID");
			address.AddressID = DataUtils.GetStr(DR, "AddressID");
			address.CustomerID = DataUtils.GetStr(DR, "CustomerID");
			address.AddressNickName = DataUtils.GetStr(DR, "AddressNickName");
			address.AddressCompanyName = DataUtils.GetStr(DR, "AddressCompanyName");
			address.AddressFirstName = DataUtils.GetStr(DR, "AddressFirstName");
			address.AddressLastName = DataUtils.GetStr(DR, "AddressLastName");
			address.AddressLine1 = DataUtils.GetStr(DR, "AddressLine1");
			address.AddressLine2 = DataUtils.GetStr(DR, "AddressLine2");
			address.AddressCity = DataUtils.GetStr(DR, "AddressCity");
			address.AddressCountryIDPostalAbrev = DataUtils.GetStr(DR, "AddressCountryIDPostalAbrev");
			address.AddressStateProvIDPostalAbrev = DataUtils.GetStr(DR, "AddressStateProvIDPostalAbrev");
			address.AddressPostalCode = DataUtils.GetStr(DR, "AddressPostalCode");
			address.AddressPhone = DataUtils.GetStr(DR, "AddressPhone");
			address.AddressCreateDate = DataUtils.GetDateTime(DR, "AddressCreateDate");
			address.AddressPhoneSecondary = DataUtils.GetStr(DR, "AddressPhoneSecondary");
			address.AddressFax = DataUtils.GetStr(DR, "AddressFax");
			address.AddressIsCommercial = DataUtils.GetBool(DR, "AddressIsCommercial");

			return address;
		}

		/// <summary>
		/// Takes only the first row of the first table and throws when there is none.
		/// </summary>
		public static AddressProperties Create(DataSet ds) {
			DataRow dr = ds.Tables[0].Rows[0];
			return Create(dr);
		}



	}
}
