// The RIFF AVI 1.0 file writer shared by the SharpAvi and SharpAviAudio stand-ins (SharpAvi.cs, SharpAviAudio.cs).
// Own code written from what the record path calls; no library source is reproduced.
// Layout: RIFF 'AVI ' { LIST 'hdrl' (avih, one LIST 'strl' per stream), JUNK up to a fixed offset, LIST 'movi', idx1 }.
// Chunks go to disk as they come; only the index entries stay in memory. The headers are written at Close, into
// the room reserved in front of 'movi', so they take the stream properties as they are at the end.
// Plain AVI 1.0 (no OpenDML): the RIFF sizes are 32 bits, so a file must stay under 4 GB.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SharpAvi
{
    /// <summary>The header values and counters of one stream. Codec null or empty means uncompressed (BI_RGB).</summary>
    internal sealed class AviTrack
    {
        internal bool video;
        internal string chunkid;
        internal int width, height, bitsperpixel;
        internal string codec;
        internal short format = 1;
        internal int channels, bitspersample, samplerate, blockalign, bytespersecond;
        internal int chunks, maxchunk, firstchunk;
        internal long bytes;
    }

    internal sealed class AviFile
    {
        // Headers for up to about a dozen streams fit in front of 'movi'; the record path adds one or two.
        private const int movioffset = 2048;
        private readonly FileStream file;
        private readonly BinaryWriter w;
        private readonly List<AviTrack> tracks = new List<AviTrack>();
        private readonly List<int[]> index = new List<int[]>();
        private readonly object gate = new object();
        private bool closed;

        internal decimal FramesPerSecond = 30;

        internal AviFile(string fileName)
        {
            file = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
            w = new BinaryWriter(file, Encoding.ASCII);
            file.Position = movioffset + 12;
        }

        internal AviTrack AddTrack(bool video)
        {
            lock (gate)
            {
                AviTrack t = new AviTrack();
                t.video = video;
                t.chunkid = tracks.Count.ToString("00") + (video ? "db" : "wb");
                tracks.Add(t);
                return t;
            }
        }

        /// <summary>Writes one '00db' or '01wb' chunk. Uncompressed rows of Width*BytesPerPixel are padded to 4 bytes as a DIB needs.
        /// Writes after Close are dropped: capture callbacks may still run while the recording stops.</summary>
        internal void Write(AviTrack t, bool keyframe, byte[] data, int start, int count)
        {
            lock (gate)
            {
                if (closed)
                {
                    return;
                }
                int row = t.width * t.bitsperpixel / 8;
                int pad = (4 - row % 4) % 4;
                bool padrows = t.video && string.IsNullOrEmpty(t.codec) && pad != 0 && count == row * t.height;
                int size = padrows ? (row + pad) * t.height : count;
                long chunkpos = file.Position;
                w.Write(Encoding.ASCII.GetBytes(t.chunkid));
                w.Write(size);
                if (padrows)
                {
                    byte[] zeros = new byte[pad];
                    for (int y = 0; y < t.height; y++)
                    {
                        w.Write(data, start + y * row, row);
                        w.Write(zeros);
                    }
                }
                else
                {
                    w.Write(data, start, count);
                }
                if ((size & 1) != 0)
                {
                    w.Write((byte)0);
                }
                // idx1 offsets count from the 'movi' fourcc.
                index.Add(new int[] { tracks.IndexOf(t), keyframe ? 0x10 : 0, (int)(chunkpos - (movioffset + 8)), size });
                if (t.chunks == 0)
                {
                    t.firstchunk = size;
                }
                t.chunks++;
                t.bytes += size;
                t.maxchunk = Math.Max(t.maxchunk, size);
            }
        }

        internal void Close()
        {
            lock (gate)
            {
                if (closed)
                {
                    return;
                }
                closed = true;
                long moviend = file.Position;
                w.Write(Encoding.ASCII.GetBytes("idx1"));
                w.Write(index.Count * 16);
                foreach (int[] e in index)
                {
                    w.Write(Encoding.ASCII.GetBytes(tracks[e[0]].chunkid));
                    w.Write(e[1]);
                    w.Write(e[2]);
                    w.Write(e[3]);
                }
                long end = file.Position;
                file.Position = 0;
                Fourcc("RIFF");
                w.Write((uint)(end - 8));
                Fourcc("AVI ");
                WriteHeaders();
                long junk = file.Position;
                Fourcc("JUNK");
                w.Write((int)(movioffset - junk - 8));
                file.Position = movioffset;
                Fourcc("LIST");
                w.Write((uint)(moviend - movioffset - 8));
                Fourcc("movi");
                w.Close();
            }
        }

        private void WriteHeaders()
        {
            AviTrack v = tracks.Find(x => x.video);
            long scale, rate;
            Ratio(FramesPerSecond, out scale, out rate);
            long maxbytes = 0;
            int maxchunk = 0;
            foreach (AviTrack t in tracks)
            {
                maxbytes += t.video ? (long)(t.maxchunk * FramesPerSecond) : t.bytespersecond;
                maxchunk = Math.Max(maxchunk, t.maxchunk);
            }
            long hdrl = Fourcc("LIST");
            w.Write(0);
            Fourcc("hdrl");
            Fourcc("avih");
            w.Write(56);
            w.Write((int)Math.Round(1000000m / FramesPerSecond));
            w.Write((int)Math.Min(maxbytes, int.MaxValue));
            w.Write(0);                              // padding granularity
            w.Write(0x10 | 0x100);                   // AVIF_HASINDEX | AVIF_ISINTERLEAVED
            w.Write(v != null ? v.chunks : 0);       // total frames
            w.Write(0);                              // initial frames
            w.Write(tracks.Count);
            w.Write(maxchunk);
            w.Write(v != null ? v.width : 0);
            w.Write(v != null ? v.height : 0);
            w.Write(new byte[16]);
            foreach (AviTrack t in tracks)
            {
                long strl = Fourcc("LIST");
                w.Write(0);
                Fourcc("strl");
                Fourcc("strh");
                w.Write(56);
                Fourcc(t.video ? "vids" : "auds");
                if (t.video && !string.IsNullOrEmpty(t.codec))
                {
                    Fourcc(t.codec);
                }
                else
                {
                    w.Write(0);
                }
                w.Write(0);                          // flags
                w.Write((short)0);                   // priority
                w.Write((short)0);                   // language
                w.Write(0);                          // initial frames
                w.Write(t.video ? (int)scale : t.blockalign);
                w.Write(t.video ? (int)rate : t.bytespersecond);
                w.Write(0);                          // start
                w.Write(t.video ? t.chunks : (int)(t.blockalign > 0 ? t.bytes / t.blockalign : 0));
                w.Write(t.maxchunk);
                w.Write(-1);                         // quality
                w.Write(t.video ? 0 : t.blockalign); // sample size
                w.Write((short)0);
                w.Write((short)0);
                w.Write((short)(t.video ? t.width : 0));
                w.Write((short)(t.video ? t.height : 0));
                Fourcc("strf");
                if (t.video)
                {
                    // BITMAPINFOHEADER; positive height: rows stored bottom-up.
                    w.Write(40);
                    w.Write(40);
                    w.Write(t.width);
                    w.Write(t.height);
                    w.Write((short)1);
                    w.Write((short)t.bitsperpixel);
                    if (string.IsNullOrEmpty(t.codec))
                    {
                        w.Write(0);
                    }
                    else
                    {
                        Fourcc(t.codec);
                    }
                    w.Write(t.chunks > 0 ? t.firstchunk : (t.width * t.bitsperpixel / 8 + 3) / 4 * 4 * t.height);
                    w.Write(new byte[16]);
                }
                else
                {
                    // WAVEFORMATEX
                    w.Write(18);
                    w.Write(t.format);
                    w.Write((short)t.channels);
                    w.Write(t.samplerate);
                    w.Write(t.bytespersecond);
                    w.Write((short)t.blockalign);
                    w.Write((short)t.bitspersample);
                    w.Write((short)0);
                }
                EndList(strl);
            }
            EndList(hdrl);
        }

        private long Fourcc(string id)
        {
            long at = file.Position;
            w.Write(Encoding.ASCII.GetBytes((id + "    ").Substring(0, 4)));
            return at;
        }

        private void EndList(long at)
        {
            long end = file.Position;
            file.Position = at + 4;
            w.Write((int)(end - at - 8));
            file.Position = end;
        }

        /// <summary>The frame rate as rate/scale, exact up to six decimals (4.4 -> 22/5).</summary>
        private static void Ratio(decimal fps, out long scale, out long rate)
        {
            scale = 1;
            while (scale < 1000000 && fps * scale != decimal.Truncate(fps * scale))
            {
                scale *= 10;
            }
            rate = (long)Math.Round(fps * scale);
            long a = rate, b = scale;
            while (b != 0)
            {
                long r = a % b;
                a = b;
                b = r;
            }
            if (a > 1)
            {
                rate /= a;
                scale /= a;
            }
        }
    }
}
