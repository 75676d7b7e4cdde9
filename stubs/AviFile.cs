// Stands in for the file writing of SharpAvi and SharpAviAudio. OpenDML 1.02: RIFF 'AVI ' { hdrl, JUNK, movi, idx1 },
// then RIFF 'AVIX' { movi } parts, each under 1 GiB; every movi ends in one ix## standard index a stream.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SharpAvi
{
    /// <summary>The header values and counters of one stream. Video is uncompressed (BI_RGB).</summary>
    internal sealed class AviTrack
    {
        internal bool video;
        internal string chunkid;
        internal int width, height, bitsperpixel;
        internal short format = 1;
        internal int channels, bitspersample, samplerate, blockalign, bytespersecond;
        internal int chunks, maxchunk, partchunks;
        internal long bytes, partbytes;
        // Super index entries, one a part: ix## position, ix## size, chunks, bytes.
        internal readonly List<long[]> super = new List<long[]>();
    }

    internal sealed class AviFile
    {
        // 64 super index entries a stream cover 64 parts (64 GiB; the 5-minute trial at 1920x1080x32 bpp, 4.4 fps needs 11);
        // the headers of up to three streams with them fit in front of the first 'movi'.
        private const int superentries = 64;
        private const int movioffset = 4096;
        private const int partlimit = 1 << 30;
        private readonly FileStream file;
        private readonly BinaryWriter w;
        private readonly List<AviTrack> tracks = new List<AviTrack>();
        // The current part's chunks: track, keyframe (1 or 0), position, size.
        private readonly List<long[]> part = new List<long[]>();
        private readonly object gate = new object();
        private long riff, movi = movioffset;
        private bool closed, full;

        internal decimal FramesPerSecond = 30;

        internal AviFile(string fileName)
        {
            file = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read);
            w = new BinaryWriter(file, Encoding.ASCII);
            file.Position = movi + 12;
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

        /// <summary>Writes one '00db' or '01wb' chunk as given, first starting a new part if this one would pass 1 GiB.
        /// Writes after Close are dropped, as capture callbacks may still run while the recording stops; so are all writes
        /// once the last part the super indexes hold is full.</summary>
        internal void Write(AviTrack t, bool keyframe, byte[] data, int start, int count)
        {
            lock (gate)
            {
                if (closed || full)
                {
                    return;
                }
                // Room for this chunk, the ix## chunks and, in the first part, idx1.
                long need = 8 + count + (count & 1) + 32 * tracks.Count + (part.Count + 1) * (riff == 0 ? 24 : 8);
                if (file.Position + need - riff > partlimit)
                {
                    if (tracks.Exists(x => x.super.Count + 1 >= superentries))
                    {
                        full = true;
                        return;
                    }
                    EndPart();
                    riff = file.Position;
                    movi = riff + 12;
                    file.Position = movi + 12;
                }
                part.Add(new long[] { tracks.IndexOf(t), keyframe ? 1 : 0, file.Position, count });
                Fourcc(t.chunkid);
                w.Write(count);
                w.Write(data, start, count);
                if ((count & 1) != 0)
                {
                    w.Write((byte)0);
                }
                t.chunks++;
                t.partchunks++;
                t.bytes += count;
                t.partbytes += count;
                t.maxchunk = Math.Max(t.maxchunk, count);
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
                EndPart();
                file.Position = 12;
                WriteHeaders();
                long junk = file.Position;
                Fourcc("JUNK");
                w.Write((int)(movioffset - junk - 8));
                w.Close();
            }
        }

        /// <summary>Ends the current part: its ix## chunks, idx1 in the first part, and the RIFF and movi headers.</summary>
        private void EndPart()
        {
            for (int i = 0; i < tracks.Count; i++)
            {
                AviTrack t = tracks[i];
                if (t.partchunks == 0)
                {
                    continue;
                }
                long ix = Fourcc("ix" + t.chunkid.Substring(0, 2));
                w.Write(24 + t.partchunks * 8);
                w.Write((short)2);                   // longs per entry
                w.Write((byte)0);                    // sub type
                w.Write((byte)1);                    // AVI_INDEX_OF_CHUNKS
                w.Write(t.partchunks);
                Fourcc(t.chunkid);
                w.Write(movi + 8);                   // base offset: the 'movi' fourcc
                w.Write(0);
                foreach (long[] e in part)
                {
                    if (e[0] == i)
                    {
                        // Offset of the chunk data; bit 31 of the size marks a non-key frame.
                        w.Write((int)(e[2] + 8 - (movi + 8)));
                        w.Write((int)e[3] | (e[1] != 0 ? 0 : int.MinValue));
                    }
                }
                t.super.Add(new long[] { ix, file.Position - ix, t.partchunks, t.partbytes });
                t.partchunks = 0;
                t.partbytes = 0;
            }
            long moviend = file.Position;
            if (riff == 0)
            {
                // idx1 offsets count from the 'movi' fourcc.
                Fourcc("idx1");
                w.Write(part.Count * 16);
                foreach (long[] e in part)
                {
                    Fourcc(tracks[(int)e[0]].chunkid);
                    w.Write(e[1] != 0 ? 0x10 : 0);
                    w.Write((int)(e[2] - (movi + 8)));
                    w.Write((int)e[3]);
                }
            }
            part.Clear();
            long end = file.Position;
            file.Position = riff;
            Fourcc("RIFF");
            w.Write((int)(end - riff - 8));
            Fourcc(riff == 0 ? "AVI " : "AVIX");
            file.Position = movi;
            Fourcc("LIST");
            w.Write((int)(moviend - movi - 8));
            Fourcc("movi");
            file.Position = end;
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
            // Frames of the first part; dmlh holds the total.
            w.Write(v != null && v.super.Count > 0 ? (int)v.super[0][2] : 0);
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
                w.Write(0);                          // handler
                w.Write(0);                          // flags
                w.Write((short)0);                   // priority
                w.Write((short)0);                   // language
                w.Write(0);                          // initial frames
                w.Write(t.video ? (int)scale : t.blockalign);
                w.Write(t.video ? (int)rate : t.bytespersecond);
                w.Write(0);                          // start
                w.Write(t.video ? t.chunks : Blocks(t, t.bytes));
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
                    w.Write(0);                      // BI_RGB
                    w.Write((t.width * t.bitsperpixel / 8 + 3) / 4 * 4 * t.height);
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
                // Super index: one entry a part, durations in frames or sound blocks.
                Fourcc("indx");
                w.Write(24 + superentries * 16);
                w.Write((short)4);                   // longs per entry
                w.Write((byte)0);                    // sub type
                w.Write((byte)0);                    // AVI_INDEX_OF_INDEXES
                w.Write(t.super.Count);
                Fourcc(t.chunkid);
                w.Write(new byte[12]);
                foreach (long[] s in t.super)
                {
                    w.Write(s[0]);
                    w.Write((int)s[1]);
                    w.Write(t.video ? (int)s[2] : Blocks(t, s[3]));
                }
                w.Write(new byte[(superentries - t.super.Count) * 16]);
                EndList(strl);
            }
            long odml = Fourcc("LIST");
            w.Write(0);
            Fourcc("odml");
            Fourcc("dmlh");
            w.Write(248);
            w.Write(v != null ? v.chunks : 0);       // total frames
            w.Write(new byte[244]);
            EndList(odml);
            EndList(hdrl);
        }

        private static int Blocks(AviTrack t, long bytes)
        {
            return (int)(t.blockalign > 0 ? bytes / t.blockalign : 0);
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
