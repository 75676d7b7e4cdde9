using System;
using System.Drawing;

namespace Lansalin
{
    public static class ImageUtils
    {
        /// <summary>
        /// True when the file loads as an image. The image is released at once, so the file is
        /// not kept open.
        /// </summary>
        public static bool IsValidImage(string path)
        {
            try
            {
                using (Image image = Image.FromFile(path))
                {
                    return true;
                }
            }
            catch (Exception)
            {
                // Image.FromFile throws OutOfMemoryException for a file that is not an image.
                return false;
            }
        }
    }
}
