// Stand-in for the AForge.NET image filters (namespace AForge.Imaging.Filters). They work on 24 bpp RGB and
// 32 bpp (Argb, Rgb, PArgb) bitmaps and leave alpha alone.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace AForge.Imaging.Filters
{
    /// <summary>
    /// The shared base: locks the bitmap's bits and hands them to Process, whose default walks the pixels through Pixel.
    /// Bytes come per pixel in the order blue, green, red (, alpha).
    /// </summary>
    public abstract class BaseFilter
    {
        public unsafe void ApplyInPlace(Bitmap image)
        {
            int ps;
            switch (image.PixelFormat)
            {
                case PixelFormat.Format24bppRgb:
                    ps = 3;
                    break;
                case PixelFormat.Format32bppArgb:
                case PixelFormat.Format32bppRgb:
                case PixelFormat.Format32bppPArgb:
                    ps = 4;
                    break;
                default:
                    throw new ArgumentException("Unsupported pixel format: " + image.PixelFormat);
            }
            BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadWrite, image.PixelFormat);
            try
            {
                Process((byte*)data.Scan0, data.Width, data.Height, data.Stride, ps);
            }
            finally
            {
                image.UnlockBits(data);
            }
        }

        protected virtual unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            for (int y = 0; y < h; y++)
            {
                byte* q = p + y * stride;
                for (int x = 0; x < w; x++, q += ps)
                    Pixel(ref q[2], ref q[1], ref q[0]);
            }
        }

        protected virtual void Pixel(ref byte r, ref byte g, ref byte b)
        {
        }

        protected static byte Clamp(double v)
        {
            return v <= 0 ? (byte)0 : v >= 255 ? (byte)255 : (byte)(v + 0.5);
        }

        /// <summary>A copy of the bits, for filters that read neighbours while they write.</summary>
        protected static unsafe byte[] Copy(byte* p, int h, int stride)
        {
            byte[] copy = new byte[h * stride];
            Marshal.Copy((IntPtr)p, copy, 0, copy.Length);
            return copy;
        }

        /// <summary>Convolves the colour channels with a kw x kh kernel; pixels beyond the edge repeat the edge.</summary>
        protected static unsafe void Convolve(byte* p, int w, int h, int stride, int ps, double[] k, int kw, int kh)
        {
            byte[] s = Copy(p, h, stride);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int c = 0; c < 3; c++)
                    {
                        double sum = 0;
                        for (int j = 0; j < kh; j++)
                        {
                            int yy = Math.Min(h - 1, Math.Max(0, y + j - kh / 2));
                            for (int i = 0; i < kw; i++)
                            {
                                int xx = Math.Min(w - 1, Math.Max(0, x + i - kw / 2));
                                sum += k[j * kw + i] * s[yy * stride + xx * ps + c];
                            }
                        }
                        p[y * stride + x * ps + c] = Clamp(sum);
                    }
        }
    }

    /// <summary>A filter that maps every channel value through one table.</summary>
    public abstract class TableFilter : BaseFilter
    {
        protected readonly byte[] table = new byte[256];

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            r = table[r];
            g = table[g];
            b = table[b];
        }
    }

    /// <summary>v = 255 (v / 255)^(1 / gamma): above 1 brightens, below 1 darkens.</summary>
    public class GammaCorrection : TableFilter
    {
        public GammaCorrection(double gamma)
        {
            for (int i = 0; i < 256; i++)
                table[i] = Clamp(255 * Math.Pow(i / 255.0, 1 / gamma));
        }
    }

    /// <summary>Adds the value (-255..255) to every channel.</summary>
    public class BrightnessCorrection : TableFilter
    {
        public BrightnessCorrection(int adjustValue)
        {
            for (int i = 0; i < 256; i++)
                table[i] = Clamp(i + adjustValue);
        }
    }

    /// <summary>Spreads the channels from (factor above 0) or towards (below 0) mid grey; factor -255..255.</summary>
    public class ContrastCorrection : TableFilter
    {
        public ContrastCorrection(int factor)
        {
            double f = 259.0 * (factor + 255) / (255.0 * (259 - factor));
            for (int i = 0; i < 256; i++)
                table[i] = Clamp(f * (i - 128) + 128);
        }
    }

    /// <summary>v = 255 - v.</summary>
    public class Invert : TableFilter
    {
        public Invert()
        {
            for (int i = 0; i < 256; i++)
                table[i] = (byte)(255 - i);
        }
    }

    /// <summary>Moves each colour away from (adjust above 0) or towards (below 0) its grey; adjust -1..1.</summary>
    public class SaturationCorrection : BaseFilter
    {
        private readonly double factor;

        public SaturationCorrection(float adjustValue)
        {
            factor = 1 + adjustValue;
        }

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            double grey = 0.299 * r + 0.587 * g + 0.114 * b;
            r = Clamp(grey + (r - grey) * factor);
            g = Clamp(grey + (g - grey) * factor);
            b = Clamp(grey + (b - grey) * factor);
        }
    }

    /// <summary>Brownish old-photo tones.</summary>
    public class Sepia : BaseFilter
    {
        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            int r0 = r, g0 = g, b0 = b;
            r = Clamp(0.393 * r0 + 0.769 * g0 + 0.189 * b0);
            g = Clamp(0.349 * r0 + 0.686 * g0 + 0.168 * b0);
            b = Clamp(0.272 * r0 + 0.534 * g0 + 0.131 * b0);
        }
    }

    /// <summary>The weighted sum of red, green and blue, written back into all three.</summary>
    public class Grayscale : BaseFilter
    {
        private readonly double cr, cg, cb;

        public Grayscale(double cr, double cg, double cb)
        {
            this.cr = cr;
            this.cg = cg;
            this.cb = cb;
        }

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            r = g = b = Clamp(cr * r + cg * g + cb * b);
        }
    }

    /// <summary>Red takes green's value, green blue's and blue red's.</summary>
    public class RotateChannels : BaseFilter
    {
        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            byte t = r;
            r = g;
            g = b;
            b = t;
        }
    }

    /// <summary>Gives every pixel the one hue (0..359 degrees), keeping its saturation and lightness (HSL).</summary>
    public class HueModifier : BaseFilter
    {
        private readonly double hue;

        public HueModifier(int hue)
        {
            this.hue = hue / 360.0;
        }

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            double max = Math.Max(r, Math.Max(g, b)) / 255.0, min = Math.Min(r, Math.Min(g, b)) / 255.0;
            double l = (max + min) / 2, s = max == min ? 0 : (max - min) / (l < 0.5 ? max + min : 2 - max - min);
            double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
            r = Clamp(255 * HueToChannel(p, q, hue + 1 / 3.0));
            g = Clamp(255 * HueToChannel(p, q, hue));
            b = Clamp(255 * HueToChannel(p, q, hue - 1 / 3.0));
        }

        private static double HueToChannel(double p, double q, double t)
        {
            t -= Math.Floor(t);
            if (t < 1 / 6.0)
                return p + (q - p) * 6 * t;
            if (t < 0.5)
                return q;
            if (t < 2 / 3.0)
                return p + (q - p) * (2 / 3.0 - t) * 6;
            return p;
        }
    }

    /// <summary>Helpers for the two YCbCr filters (Y 0..1, Cb and Cr -0.5..0.5).</summary>
    public abstract class YCbCrFilter : BaseFilter
    {
        protected static void ToYCbCr(byte r, byte g, byte b, out double y, out double cb, out double cr)
        {
            y = (0.299 * r + 0.587 * g + 0.114 * b) / 255;
            cb = (-0.168736 * r - 0.331264 * g + 0.5 * b) / 255;
            cr = (0.5 * r - 0.418688 * g - 0.081312 * b) / 255;
        }

        protected static void ToRgb(double y, double cb, double cr, out byte r, out byte g, out byte b)
        {
            r = Clamp(255 * (y + 1.402 * cr));
            g = Clamp(255 * (y - 0.344136 * cb - 0.714136 * cr));
            b = Clamp(255 * (y + 1.772 * cb));
        }
    }

    /// <summary>Stretches Cb from InCb linearly onto -0.5..0.5 (values outside InCb are clipped); Y and Cr are kept.</summary>
    public class YCbCrLinear : YCbCrFilter
    {
        public Range InCb { get; set; } = new Range(-0.5f, 0.5f);

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            ToYCbCr(r, g, b, out double y, out double cb, out double cr);
            Range inCb = InCb;
            cb = -0.5 + (Math.Min(inCb.Max, Math.Max(inCb.Min, cb)) - inCb.Min) / (inCb.Max - inCb.Min);
            ToRgb(y, cb, cr, out r, out g, out b);
        }
    }

    /// <summary>Keeps the pixels whose Cb and Cr lie inside the ranges and paints the others black.</summary>
    public class YCbCrFiltering : YCbCrFilter
    {
        public Range Cb { get; set; } = new Range(-0.5f, 0.5f);

        public Range Cr { get; set; } = new Range(-0.5f, 0.5f);

        protected override void Pixel(ref byte r, ref byte g, ref byte b)
        {
            ToYCbCr(r, g, b, out double y, out double cb, out double cr);
            if (cb < Cb.Min || cb > Cb.Max || cr < Cr.Min || cr > Cr.Max)
                r = g = b = 0;
        }
    }

    /// <summary>Spreads each channel's values evenly over 0..255 through its cumulative histogram.</summary>
    public class HistogramEqualization : BaseFilter
    {
        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            byte[][] tables = new byte[3][];
            for (int c = 0; c < 3; c++)
            {
                int[] count = new int[256];
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w; x++)
                        count[p[y * stride + x * ps + c]]++;
                int first = 0;
                while (count[first] == 0)
                    first++;
                int n = w * h, below = 0;
                tables[c] = new byte[256];
                for (int v = 0; v < 256; v++)
                {
                    below += count[v];
                    tables[c][v] = n == count[first] ? (byte)v : Clamp(255.0 * (below - count[first]) / (n - count[first]));
                }
            }
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int c = 0; c < 3; c++)
                    {
                        byte* q = p + y * stride + x * ps + c;
                        *q = tables[c][*q];
                    }
        }
    }

    /// <summary>Each channel becomes the smallest value in its 3 x 3 neighbourhood.</summary>
    public class Erosion : BaseFilter
    {
        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            byte[] s = Copy(p, h, stride);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                    for (int c = 0; c < 3; c++)
                    {
                        byte min = 255;
                        for (int yy = Math.Max(0, y - 1); yy <= Math.Min(h - 1, y + 1); yy++)
                            for (int xx = Math.Max(0, x - 1); xx <= Math.Min(w - 1, x + 1); xx++)
                                min = Math.Min(min, s[yy * stride + xx * ps + c]);
                        p[y * stride + x * ps + c] = min;
                    }
        }
    }

    /// <summary>Gaussian blur with the given sigma over a size x size window (applied as two one-way passes).</summary>
    public class GaussianBlur : BaseFilter
    {
        private readonly double[] kernel;

        public GaussianBlur(double sigma, int size)
        {
            kernel = new double[size];
            double sum = 0;
            for (int i = 0; i < size; i++)
                sum += kernel[i] = Math.Exp(-(i - size / 2) * (i - size / 2) / (2 * sigma * sigma));
            for (int i = 0; i < size; i++)
                kernel[i] /= sum;
        }

        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            Convolve(p, w, h, stride, ps, kernel, kernel.Length, 1);
            Convolve(p, w, h, stride, ps, kernel, 1, kernel.Length);
        }
    }

    /// <summary>Edge finding: a 3 x 3 Laplacian kernel; flat areas go black, edges light up.</summary>
    public class Edges : BaseFilter
    {
        private static readonly double[] kernel = { -1, -1, -1, -1, 8, -1, -1, -1, -1 };

        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            Convolve(p, w, h, stride, ps, kernel, 3, 3);
        }
    }

    /// <summary>Sharpening with a 3 x 3 kernel that adds the difference from the four neighbours.</summary>
    public class Sharpen : BaseFilter
    {
        private static readonly double[] kernel = { 0, -1, 0, -1, 5, -1, 0, -1, 0 };

        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            Convolve(p, w, h, stride, ps, kernel, 3, 3);
        }
    }

    /// <summary>Edge detectors on the pixels' grey: the edge strength is written into all three channels.</summary>
    public abstract class GreyEdgeDetector : BaseFilter
    {
        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            int[] grey = new int[w * h];
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    byte* q = p + y * stride + x * ps;
                    grey[y * w + x] = (299 * q[2] + 587 * q[1] + 114 * q[0]) / 1000;
                }
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    byte* q = p + y * stride + x * ps;
                    q[0] = q[1] = q[2] = (byte)Edge(grey, w, h, x, y);
                }
        }

        /// <summary>The grey at (x, y), the edge repeated beyond the border.</summary>
        protected static int At(int[] grey, int w, int h, int x, int y)
        {
            return grey[Math.Min(h - 1, Math.Max(0, y)) * w + Math.Min(w - 1, Math.Max(0, x))];
        }

        protected abstract int Edge(int[] grey, int w, int h, int x, int y);
    }

    /// <summary>The largest difference between a pixel and any of its eight neighbours.</summary>
    public class HomogenityEdgeDetector : GreyEdgeDetector
    {
        protected override int Edge(int[] grey, int w, int h, int x, int y)
        {
            int centre = At(grey, w, h, x, y), max = 0;
            for (int dy = -1; dy <= 1; dy++)
                for (int dx = -1; dx <= 1; dx++)
                    max = Math.Max(max, Math.Abs(centre - At(grey, w, h, x + dx, y + dy)));
            return max;
        }
    }

    /// <summary>The largest difference between the two neighbours opposite each other across a pixel.</summary>
    public class DifferenceEdgeDetector : GreyEdgeDetector
    {
        protected override int Edge(int[] grey, int w, int h, int x, int y)
        {
            int max = 0;
            for (int dx = -1; dx <= 1; dx++)
                max = Math.Max(max, Math.Abs(At(grey, w, h, x + dx, y - 1) - At(grey, w, h, x - dx, y + 1)));
            return Math.Max(max, Math.Abs(At(grey, w, h, x - 1, y) - At(grey, w, h, x + 1, y)));
        }
    }

    /// <summary>Swaps each pixel with one picked at random up to radius pixels away.</summary>
    public class Jitter : BaseFilter
    {
        private readonly int radius;
        private readonly Random random = new Random();

        public Jitter(int radius)
        {
            this.radius = radius;
        }

        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    int xx = Math.Min(w - 1, Math.Max(0, x + random.Next(-radius, radius + 1)));
                    int yy = Math.Min(h - 1, Math.Max(0, y + random.Next(-radius, radius + 1)));
                    byte* a = p + y * stride + x * ps, b = p + yy * stride + xx * ps;
                    for (int c = 0; c < 3; c++)
                    {
                        byte t = a[c];
                        a[c] = b[c];
                        b[c] = t;
                    }
                }
        }
    }

    /// <summary>Mirror(mirrorY, mirrorX): mirrorY turns the picture upside down, mirrorX swaps left and right.</summary>
    public class Mirror : BaseFilter
    {
        private readonly bool mirrorY, mirrorX;

        public Mirror(bool mirrorY, bool mirrorX)
        {
            this.mirrorY = mirrorY;
            this.mirrorX = mirrorX;
        }

        protected override unsafe void Process(byte* p, int w, int h, int stride, int ps)
        {
            if (mirrorX)
                for (int y = 0; y < h; y++)
                    for (int x = 0; x < w / 2; x++)
                        Swap(p + y * stride + x * ps, p + y * stride + (w - 1 - x) * ps, ps);
            if (mirrorY)
                for (int y = 0; y < h / 2; y++)
                    Swap(p + y * stride, p + (h - 1 - y) * stride, w * ps);
        }

        private static unsafe void Swap(byte* a, byte* b, int n)
        {
            for (int i = 0; i < n; i++)
            {
                byte t = a[i];
                a[i] = b[i];
                b[i] = t;
            }
        }
    }

    /// <summary>Cuts the rectangle (clipped to the image) out into a new bitmap of the same pixel format.</summary>
    public class Crop
    {
        private readonly Rectangle rectangle;

        public Crop(Rectangle rectangle)
        {
            this.rectangle = rectangle;
        }

        public Bitmap Apply(Bitmap image)
        {
            return image.Clone(Rectangle.Intersect(rectangle, new Rectangle(0, 0, image.Width, image.Height)), image.PixelFormat);
        }
    }
}
