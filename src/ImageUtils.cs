using System.Drawing;
using System.Drawing.Imaging;

namespace RalraVan {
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
            nPercentW = ((float)size.Width / sourceWidth);
            //Calculate height with new desired size
            nPercentH = ((float)size.Height / sourceHeight);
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
            Graphics g = Graphics.FromImage(b);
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
}
