// Stand-in for csvorbis, the Vorbis decoder the project was written against: only the members
// the project calls, with the decoding handed to NVorbis (NuGet). See README, "stubs/".
using System;
using System.Collections.Generic;
using System.IO;

namespace csvorbis
{
    public class Info
    {
        public int version;
        public int channels;
        public int rate;
    }

    public class Comment
    {
        private readonly string _vendor;
        private readonly string[] _comments;

        internal Comment(string vendor, string[] comments)
        {
            _vendor = vendor;
            _comments = comments;
        }

        public string getVendor()
        {
            return _vendor;
        }

        public override string ToString()
        {
            return "Vendor: " + _vendor + Environment.NewLine + string.Join(Environment.NewLine, _comments);
        }
    }

    /// <summary>
    /// One Ogg Vorbis stream, opened at once. A stream that is not Ogg Vorbis makes the
    /// constructor throw.
    /// </summary>
    public class VorbisFile
    {
        private readonly NVorbis.VorbisReader _reader;
        private readonly long _length;
        private readonly int _serial;
        private float[] _samples = new float[0];

        public VorbisFile(Stream stream)
        {
            byte[] page = new byte[18];
            if (stream.Read(page, 0, page.Length) != page.Length || page[0] != 'O' || page[1] != 'g' || page[2] != 'g' || page[3] != 'S')
                throw new InvalidDataException("Not an Ogg stream.");
            // The first page header holds the stream's serial number at byte 14.
            _serial = BitConverter.ToInt32(page, 14);
            stream.Seek(-page.Length, SeekOrigin.Current);
            _length = stream.Length - stream.Position;
            _reader = new NVorbis.VorbisReader(stream, false);
        }

        /// <summary>
        /// initial holds the first ibytes of the stream, already read from it by the caller.
        /// </summary>
        public VorbisFile(Stream stream, byte[] initial, int ibytes)
            : this(initial == null ? stream : Prepend(stream, initial, ibytes))
        {
        }

        private static Stream Prepend(Stream stream, byte[] initial, int ibytes)
        {
            MemoryStream all = new MemoryStream();
            all.Write(initial, 0, ibytes);
            stream.CopyTo(all);
            all.Position = 0;
            return all;
        }

        public Info getInfo(int link)
        {
            Info info = new Info();
            info.channels = _reader.Channels;
            info.rate = _reader.SampleRate;
            return info;
        }

        public Comment[] getComment()
        {
            return new Comment[] { getComment(-1) };
        }

        public Comment getComment(int link)
        {
            List<string> comments = new List<string>();
            foreach (KeyValuePair<string, IReadOnlyList<string>> tag in _reader.Tags.All)
                foreach (string value in tag.Value)
                    comments.Add(tag.Key + "=" + value);
            return new Comment(_reader.Tags.EncoderVendor, comments.ToArray());
        }

        /// <summary>
        /// Bits per second; -1 asks for the figure over the whole stream.
        /// </summary>
        public int bitrate(int link)
        {
            return (int)(_length * 8 / _reader.TotalTime.TotalSeconds);
        }

        public float time_total(int link)
        {
            return (float)_reader.TotalTime.TotalSeconds;
        }

        public int streams()
        {
            return _reader.Streams.Count;
        }

        public int serialnumber(int link)
        {
            return _serial;
        }

        /// <summary>
        /// Decodes up to length bytes of interleaved PCM with word bytes a sample, signed or not,
        /// in big- or little-endian order. Returns the count of bytes written, 0 at the end.
        /// </summary>
        public int read(byte[] buffer, int length, int bigendianp, int word, int sgned, int[] bitstream)
        {
            int count = length / (word * _reader.Channels) * _reader.Channels;
            if (_samples.Length < count)
                _samples = new float[count];
            count = _reader.ReadSamples(_samples, 0, count);
            int pos = 0;
            for (int i = 0; i < count; i++)
            {
                float sample = Math.Max(-1f, Math.Min(1f, _samples[i]));
                if (word == 1)
                {
                    int value = (int)Math.Round(sample * 127f);
                    buffer[pos++] = (byte)(sgned != 0 ? value : value + 128);
                }
                else
                {
                    int value = (int)Math.Round(sample * 32767f);
                    if (sgned == 0)
                        value += 32768;
                    buffer[pos + (bigendianp != 0 ? 1 : 0)] = (byte)value;
                    buffer[pos + (bigendianp != 0 ? 0 : 1)] = (byte)(value >> 8);
                    pos += 2;
                }
            }
            if (bitstream != null && bitstream.Length > 0)
                bitstream[0] = _reader.StreamIndex;
            return pos;
        }
    }
}
