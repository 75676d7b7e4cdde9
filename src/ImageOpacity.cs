using System.Drawing;
using System.Drawing.Imaging;

namespace Lansalin
{
    /// <summary>
    /// Fades images with a ColorMatrix. Each method returns a new 32 bpp ARGB image whose alpha is
    /// the source alpha times the factor (0 transparent, 1 unchanged); the image passed in is left
    /// as it is.
    /// </summary>
    public static class ImageOpacity
    {
        public static Image ChangeOpacity(Bitmap img, float opacityvalue)
        {
            return Faded(img, opacityvalue);
        }

        public static Image ChangeImageOpacity(Bitmap image, double opacity)
        {
            return Faded(image, (float)opacity);
        }

        public static Image SetImageTransparency(Bitmap image, float opacity)
        {
            return Faded(image, opacity);
        }

        private static Bitmap Faded(Bitmap source, float alpha)
        {
            Bitmap result = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                ColorMatrix matrix = new ColorMatrix();
                matrix.Matrix33 = alpha;
                attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                graphics.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height),
                    0, 0, source.Width, source.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }
    }
}
