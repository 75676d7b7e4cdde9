// Stands in for SharpAvi's video-only AVI writer (namespaces SharpAvi, SharpAvi.Output); AviFile.cs writes the file.
namespace SharpAvi
{
    /// <summary>
    /// AviWriter wraps one AviFile; each AddVideoStream adds a track whose size and bit depth reach
    /// the headers only at Close, and WriteFrame hands frames straight to AviFile.Write.
    /// </summary>
    public enum BitsPerPixel
    {
        Bpp16 = 16,
        Bpp24 = 24,
        Bpp32 = 32
    }
}

namespace SharpAvi.Output
{
    public interface IAviVideoStream
    {
        int Width { get; set; }
        int Height { get; set; }
        BitsPerPixel BitsPerPixel { get; set; }
        void WriteFrame(bool keyFrame, byte[] data, int start, int count);
    }

    public class AviWriter
    {
        private readonly AviFile file;

        public AviWriter(string fileName)
        {
            file = new AviFile(fileName);
        }

        public decimal FramesPerSecond
        {
            get { return file.FramesPerSecond; }
            set { file.FramesPerSecond = value; }
        }

        public IAviVideoStream AddVideoStream()
        {
            return new VideoStream(file, file.AddTrack(true));
        }

        public void Close()
        {
            file.Close();
        }

        private sealed class VideoStream : IAviVideoStream
        {
            private readonly AviFile file;
            private readonly AviTrack track;

            internal VideoStream(AviFile file, AviTrack track)
            {
                this.file = file;
                this.track = track;
                track.bitsperpixel = (int)BitsPerPixel.Bpp32;
            }

            public int Width { get { return track.width; } set { track.width = value; } }
            public int Height { get { return track.height; } set { track.height = value; } }
            public BitsPerPixel BitsPerPixel { get { return (BitsPerPixel)track.bitsperpixel; } set { track.bitsperpixel = (int)value; } }

            public void WriteFrame(bool keyFrame, byte[] data, int start, int count)
            {
                file.Write(track, keyFrame, data, start, count);
            }
        }
    }
}
