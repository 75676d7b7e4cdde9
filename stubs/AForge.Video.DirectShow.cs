// Stand-in for the AForge.NET DirectShow device types (namespace AForge.Video.DirectShow). VideoCaptureDevice is a
// plain stand-in for a camera that paints a moving picture; the audio list is NAudio's wave-in devices.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        /// <summary>CLSID_VideoInputDeviceCategory.</summary>
        public static readonly Guid VideoInputDevice = new Guid("860bb310-5d01-11d0-bd3b-00a0c911ce86");

        /// <summary>CLSID_AudioInputDeviceCategory.</summary>
        public static readonly Guid AudioInputDevice = new Guid("33d9a762-90c8-11d0-bd43-00a0c911ce86");
    }

    public class FilterInfo
    {
        internal FilterInfo(string name, string monikerString)
        {
            Name = name;
            MonikerString = monikerString;
        }

        public string Name { get; }

        public string MonikerString { get; }
    }

    /// <summary>
    /// The devices of a category when the list is built. Video: the two stand-in cameras. Audio: NAudio's wave-in
    /// devices, whose index is the WaveIn device number.
    /// </summary>
    public class FilterInfoCollection : Collection<FilterInfo>
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice)
            {
                Add(new FilterInfo("Stand-in camera 1", VideoCaptureDevice.CameraOne));
                Add(new FilterInfo("Stand-in camera 2", VideoCaptureDevice.CameraTwo));
            }
            else if (category == FilterCategory.AudioInputDevice)
            {
                for (int i = 0; i < NAudio.Wave.WaveIn.DeviceCount; i++)
                    Add(new FilterInfo(NAudio.Wave.WaveIn.GetCapabilities(i).ProductName, "wavein:" + i));
            }
        }
    }

    public class VideoCapabilities
    {
        internal VideoCapabilities(int width, int height)
        {
            FrameSize = new Size(width, height);
        }

        public Size FrameSize { get; }
    }

    /// <summary>
    /// Stand-in camera: once started it draws a new 24 bpp frame of the chosen size 25 times a second on its own
    /// thread (a ball moving over a plain background, with the camera's name and the time).
    /// </summary>
    public class VideoCaptureDevice : ThreadedVideoSource, IVideoSource
    {
        internal const string CameraOne = "@stand-in/camera1";
        internal const string CameraTwo = "@stand-in/camera2";

        private static readonly VideoCapabilities[] sizes =
        {
            new VideoCapabilities(640, 480), new VideoCapabilities(1280, 720), new VideoCapabilities(320, 240)
        };

        public VideoCaptureDevice() : base(40)
        {
        }

        /// <summary>The moniker of the device (a FilterInfo.MonikerString), or null.</summary>
        public string Source { get; set; }

        /// <summary>The frame sizes the device offers; none while no device is chosen.</summary>
        public VideoCapabilities[] VideoCapabilities
        {
            get { return Source == null ? new VideoCapabilities[0] : (VideoCapabilities[])sizes.Clone(); }
        }

        /// <summary>The frame size to make; the first capability while unset.</summary>
        public VideoCapabilities VideoResolution { get; set; }

        protected override Bitmap MakeFrame()
        {
            Size size = (VideoResolution ?? sizes[0]).FrameSize;
            bool second = Source == CameraTwo;
            double t = Environment.TickCount / 1000.0;
            int d = size.Height / 4;
            Bitmap frame = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(frame))
            using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, size.Height / 24f), GraphicsUnit.Pixel))
            {
                g.Clear(second ? Color.FromArgb(40, 60, 110) : Color.FromArgb(30, 100, 60));
                g.FillEllipse(second ? Brushes.Gold : Brushes.OrangeRed,
                    (int)((size.Width - d) * (0.5 + 0.5 * Math.Sin(t))), (int)((size.Height - d) * (0.5 + 0.5 * Math.Cos(t * 0.7))), d, d);
                g.DrawString((second ? "Stand-in camera 2  " : "Stand-in camera 1  ") + DateTime.Now.ToString("HH:mm:ss.ff"),
                    font, Brushes.White, 6, 6);
            }
            return frame;
        }
    }
}
