// Stand-in for the AForge.NET video source types (namespace AForge.Video). ScreenCaptureStream does the real
// work: it copies a screen region.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading;

namespace AForge.Video
{
    /// <summary>Carries one frame; the source disposes it once every handler has returned.</summary>
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame)
        {
            Frame = frame;
        }

        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public interface IVideoSource
    {
        /// <summary>Raised on the source's own thread for every frame.</summary>
        event NewFrameEventHandler NewFrame;

        string Source { get; }

        /// <summary>Frames made since the last read; reading resets the count.</summary>
        int FramesReceived { get; }

        bool IsRunning { get; }

        void Start();

        void SignalToStop();

        void WaitForStop();

        void Stop();
    }

    /// <summary>
    /// The frame loop shared by the screen and camera stand-ins: a background thread makes a frame every
    /// <c>interval</c> milliseconds, raises NewFrame with it and disposes it.
    /// </summary>
    public abstract class ThreadedVideoSource
    {
        private readonly int interval;
        private Thread thread;
        private ManualResetEvent stopEvent;
        private int frames;

        protected ThreadedVideoSource(int interval)
        {
            this.interval = interval;
        }

        public event NewFrameEventHandler NewFrame;

        public int FramesReceived
        {
            get { return Interlocked.Exchange(ref frames, 0); }
        }

        public bool IsRunning
        {
            get
            {
                if (thread == null)
                    return false;
                if (thread.IsAlive)
                    return true;
                Free();
                return false;
            }
        }

        public void Start()
        {
            if (IsRunning)
                return;
            frames = 0;
            stopEvent = new ManualResetEvent(false);
            thread = new Thread(Run) { IsBackground = true, Name = GetType().Name };
            thread.Start(stopEvent);
        }

        public void SignalToStop()
        {
            if (thread != null)
                stopEvent.Set();
        }

        public void WaitForStop()
        {
            if (thread == null)
                return;
            thread.Join();
            Free();
        }

        public void Stop()
        {
            SignalToStop();
            WaitForStop();
        }

        protected abstract Bitmap MakeFrame();

        private void Free()
        {
            thread = null;
            stopEvent.Close();
            stopEvent = null;
        }

        private void Run(object state)
        {
            ManualResetEvent stop = (ManualResetEvent)state;
            Stopwatch clock = Stopwatch.StartNew();
            long wait;
            do
            {
                long begin = clock.ElapsedMilliseconds;
                try
                {
                    using (Bitmap frame = MakeFrame())
                    {
                        Interlocked.Increment(ref frames);
                        NewFrameEventHandler handler = NewFrame;
                        if (handler != null)
                            handler(this, new NewFrameEventArgs(frame));
                    }
                }
                catch (Exception)
                {
                    // Only this frame is lost (the screen could not be read, or a handler failed); the loop goes on.
                }
                wait = interval - (clock.ElapsedMilliseconds - begin);
            }
            while (!stop.WaitOne((int)Math.Max(0, wait)));
        }
    }

    /// <summary>Copies a region of the screen (in screen pixels) 20 times a second, as 32 bpp frames.</summary>
    public class ScreenCaptureStream : ThreadedVideoSource, IVideoSource
    {
        private readonly Rectangle region;

        public ScreenCaptureStream(Rectangle region) : base(50)
        {
            this.region = region;
        }

        public string Source
        {
            get { return "Screen"; }
        }

        protected override Bitmap MakeFrame()
        {
            Bitmap frame = new Bitmap(region.Width, region.Height, PixelFormat.Format32bppArgb);
            try
            {
                using (Graphics g = Graphics.FromImage(frame))
                    g.CopyFromScreen(region.X, region.Y, 0, 0, region.Size, CopyPixelOperation.SourceCopy);
                return frame;
            }
            catch
            {
                frame.Dispose();
                throw;
            }
        }
    }
}
