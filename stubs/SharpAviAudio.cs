// Stands in for SharpAviAudio, the AVI writer with a sound stream (namespaces SharpAviAudio, SharpAviAudio.Output);
// AviFile.cs writes the file.
using SharpAvi;

namespace SharpAviAudio
{
    public enum BitsPerPixel
    {
        Bpp16 = 16,
        Bpp24 = 24,
        Bpp32 = 32
    }

    /// <summary>WAVE format tags, the values of IAviAudioStream.Format.</summary>
    public static class AudioFormats
    {
        public const short Pcm = 1;
        public const short IeeeFloat = 3;
        public const short ALaw = 6;
        public const short MuLaw = 7;
    }
}

namespace SharpAviAudio.Output
{
    public interface IAviVideoStream
    {
        int Width { get; set; }
        int Height { get; set; }
        BitsPerPixel BitsPerPixel { get; set; }
        void WriteFrame(bool keyFrame, byte[] data, int start, int count);
    }

    public interface IAviAudioStream
    {
        short Format { get; set; }
        int ChannelCount { get; set; }
        int BitsPerSample { get; set; }
        int SamplesPerSecond { get; set; }
        /// <summary>Block align in bytes.</summary>
        int Granularity { get; set; }
        int BytesPerSecond { get; set; }
        void WriteBlock(byte[] data, int start, int count);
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

        public IAviVideoStream AddVideoStream(int width, int height, BitsPerPixel bitsPerPixel)
        {
            AviTrack t = file.AddTrack(true);
            t.width = width;
            t.height = height;
            t.bitsperpixel = (int)bitsPerPixel;
            return new VideoStream(file, t);
        }

        public IAviAudioStream AddAudioStream(int channelCount, int samplesPerSecond, int bitsPerSample)
        {
            AviTrack t = file.AddTrack(false);
            t.channels = channelCount;
            t.samplerate = samplesPerSecond;
            t.bitspersample = bitsPerSample;
            t.blockalign = channelCount * bitsPerSample / 8;
            t.bytespersecond = t.blockalign * samplesPerSecond;
            return new AudioStream(file, t);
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
            }

            public int Width { get { return track.width; } set { track.width = value; } }
            public int Height { get { return track.height; } set { track.height = value; } }
            public BitsPerPixel BitsPerPixel { get { return (BitsPerPixel)track.bitsperpixel; } set { track.bitsperpixel = (int)value; } }

            public void WriteFrame(bool keyFrame, byte[] data, int start, int count)
            {
                file.Write(track, keyFrame, data, start, count);
            }
        }

        private sealed class AudioStream : IAviAudioStream
        {
            private readonly AviFile file;
            private readonly AviTrack track;

            internal AudioStream(AviFile file, AviTrack track)
            {
                this.file = file;
                this.track = track;
            }

            public short Format { get { return track.format; } set { track.format = value; } }
            public int ChannelCount { get { return track.channels; } set { track.channels = value; } }
            public int BitsPerSample { get { return track.bitspersample; } set { track.bitspersample = value; } }
            public int SamplesPerSecond { get { return track.samplerate; } set { track.samplerate = value; } }
            public int Granularity { get { return track.blockalign; } set { track.blockalign = value; } }
            public int BytesPerSecond { get { return track.bytespersecond; } set { track.bytespersecond = value; } }

            public void WriteBlock(byte[] data, int start, int count)
            {
                file.Write(track, true, data, start, count);
            }
        }
    }
}
