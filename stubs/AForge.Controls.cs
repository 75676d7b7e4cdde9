// Stand-in for the AForge.NET video player control (namespace AForge.Controls).
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video;

namespace AForge.Controls
{
    /// <summary>
    /// Shows the frames of a video source scaled to the control, and its BackgroundImage while it has none. Each frame
    /// is copied and handed to NewFrame on the source's thread; the bitmap the handlers hand back becomes the current
    /// frame and belongs to the player (handlers keep copies, never the bitmap itself).
    /// </summary>
    public class VideoSourcePlayer : Control
    {
        public delegate void NewFrameHandler(object sender, ref Bitmap image);

        public event NewFrameHandler NewFrame;

        private readonly object sync = new object();
        private IVideoSource videoSource;
        private Bitmap currentFrame;

        public VideoSourcePlayer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>Sizes the control to the frames when true.</summary>
        public bool AutoSizeControl { get; set; }

        public IVideoSource VideoSource
        {
            get { return videoSource; }
            set
            {
                Detach();
                videoSource = value;
                if (value != null)
                    value.NewFrame += source_NewFrame;
                Invalidate();
            }
        }

        public bool IsRunning
        {
            get { return videoSource != null && videoSource.IsRunning; }
        }

        public void Start()
        {
            if (videoSource != null)
                videoSource.Start();
        }

        public void SignalToStop()
        {
            if (videoSource != null)
                videoSource.SignalToStop();
        }

        public void WaitForStop()
        {
            if (videoSource != null)
                videoSource.WaitForStop();
            SetFrame(null);
            Invalidate();
        }

        public void Stop()
        {
            if (videoSource != null)
                videoSource.Stop();
            SetFrame(null);
            Invalidate();
        }

        /// <summary>A copy of the frame on show, or null when there is none.</summary>
        public Bitmap GetCurrentVideoFrame()
        {
            lock (sync)
                return currentFrame == null ? null : (Bitmap)currentFrame.Clone();
        }

        private void source_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            Bitmap given = (Bitmap)eventArgs.Frame.Clone();
            Bitmap image = given;
            NewFrameHandler handler = NewFrame;
            if (handler != null)
                handler(this, ref image);
            if (image != given)
                given.Dispose();
            lock (sync)
            {
                if (sender != videoSource)
                {
                    // Frame of a source this player has let go of meanwhile.
                    if (image != null)
                        image.Dispose();
                    return;
                }
                SetFrame(image);
            }
            if (image == null || !IsHandleCreated)
                return;
            Size size = image.Size;
            try
            {
                BeginInvoke((MethodInvoker)delegate
                {
                    if (AutoSizeControl && ClientSize != size)
                        ClientSize = size;
                    Invalidate();
                });
            }
            catch (InvalidOperationException)
            {
                // The control's window went away meanwhile.
            }
        }

        private void SetFrame(Bitmap frame)
        {
            lock (sync)
            {
                if (currentFrame != null)
                    currentFrame.Dispose();
                currentFrame = frame;
            }
        }

        private void Detach()
        {
            if (videoSource != null)
                videoSource.NewFrame -= source_NewFrame;
            lock (sync)
            {
                videoSource = null;
                SetFrame(null);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (currentFrame == null)
                base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (sync)
            {
                if (currentFrame != null)
                    e.Graphics.DrawImage(currentFrame, ClientRectangle);
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Detach();
            base.Dispose(disposing);
        }
    }
}
