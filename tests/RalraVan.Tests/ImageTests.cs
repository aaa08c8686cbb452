/*
 * Checks two image helpers. A noise bitmap saved as JPEG at quality 10 must give a smaller file
 * than at quality 90. An 800×600 image fit into a 200×200 box must keep its shape, and an unknown
 * MIME type must give no encoder.
 */
using System;
using System.Drawing;
using System.IO;
using RalraVan;
using Xunit;

public class ImageTests
{
    [Fact]
    public void SaveJpegHonoursQuality()
    {
        Bitmap bitmap = new Bitmap(64, 64);
        // The fixed seed makes the noise, and so both file sizes, the same on every run.
        Random random = new Random(1);
        for (int x = 0; x < 64; x++)
            for (int y = 0; y < 64; y++)
                bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));

        string low = Path.GetTempFileName();
        string high = Path.GetTempFileName();
        ImageUtils.SaveJpeg(low, bitmap, 10);
        ImageUtils.SaveJpeg(high, bitmap, 90);
        Assert.True(new FileInfo(low).Length < new FileInfo(high).Length);
        File.Delete(low);
        File.Delete(high);
    }

    [Fact]
    public void ResizeImageKeepsTheAspectRatio()
    {
        Image resized = ImageUtils.ResizeImage(new Bitmap(800, 600), new Size(200, 200));
        // Width limits the fit: 200 / 800 = 0.25, and 600 × 0.25 = 150.
        Assert.Equal(new Size(200, 150), resized.Size);
        Assert.Null(ImageUtils.GetEncoderInfo("image/unknown"));
    }
}
