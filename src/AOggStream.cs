/*
 * Holds one Ogg Vorbis bitstream of at most 65535 bytes and reports its audio properties.
 * Assigning Bitstream parses the bytes with csvorbis.VorbisFile, and the parsed object is kept in
 * _vorbisFile. Every audio property reads from that object. Offset and Identifier are plain values
 * that the parsing never touches. Save writes the raw bytes back to disk unchanged.
 */
using System;

namespace Spracheditor
{
    abstract class AOggStream
    {
        protected int _offset;
        protected byte[] _bitstream;
        private string _identifier;
        /// <summary>
        /// Stays null until a valid bitstream is assigned, so isEmpty() tests this field and not
        /// _bitstream.
        /// </summary>
        protected csvorbis.VorbisFile _vorbisFile;


        public int Offset
        {
            get
            {
                return _offset;
            }
            set
            {
                this._offset = value;
            }
        }

        public byte[] Bitstream
        {
            get
            {
                return this._bitstream;
            }
            set
            {
                // A null value is ignored without error, and the current stream stays as it was.
                if (value != null)
                    if (value.Length <= 65535 && value.Length != 0)
                        try
                        {
                            // Parsing happens before the assignment, so a rejected value leaves
                            // both fields at their earlier contents.
                            this._vorbisFile = new csvorbis.VorbisFile(new System.IO.MemoryStream(value));
                            this._bitstream = value;
                        }
                        catch
                        {
                            // Any exception from the parser is replaced by the same NotVorbis
                            // message.
                            throw Exceptions.ExceptionFactory.InvalidDataException(Properties.Resources.NotVorbis);
                        }
                    else if (value.Length == 0)
                        throw Exceptions.ExceptionFactory.InvalidDataException(Properties.Resources.FileEmpty);
                    else
                        throw Exceptions.ExceptionFactory.OverflowException(string.Format(Properties.Resources.FileTooBig, SizeManager.FormatSize(value.Length)));
            }
        }

        /// <summary>
        /// Stays true after a null assignment and after any rejected one.
        /// </summary>
        public bool isEmpty()
        {
            return this._vorbisFile == null;
        }
        

        public int Length
        {
            get
            {
                if (this._bitstream != null)
                    return this._bitstream.Length;
                return 0;
            }
        }

        public int Bitrate
        {
            get
            {
                // This property and the ones below call into _vorbisFile, so reading them while
                // isEmpty() is true throws NullReferenceException.
                return this._vorbisFile.bitrate(-1);
            }
        }

        public float Duration
        {
            get
            {
                return this._vorbisFile.time_total(-1);
            }
        }

        public int Channels
        {
            get
            {
                return this._vorbisFile.getInfo(-1).channels;
            }
        }

        public int Streams
        {
            get
            {
                return this._vorbisFile.streams();
            }
        }

        public int SamplingRate
        {
            get
            {
                return this._vorbisFile.getInfo(-1).rate;
            }
        }

        public int Serial
        {
            get
            {
                return this._vorbisFile.serialnumber(-1);
            }
        }

        public string Vendor
        {
            get
            {
                return this._vorbisFile.getComment()[0].getVendor();
            }
        }

        public string Comments
        {
            get
            {
                csvorbis.Comment c = this._vorbisFile.getComment(-1);
                return c.ToString();

            }
        }

        public string Identifier
        {
            get
            {
                return _identifier;
            }
            set
            {
                _identifier = value;
            }
        }

        /// <summary>
        /// FileMode.Create truncates an existing file; a null Bitstream makes the write throw.
        /// </summary>
        public void Save(string filename)
        {
            using (System.IO.Stream file = System.IO.File.Open(filename, System.IO.FileMode.Create))
            {
                System.IO.BinaryWriter writer = new System.IO.BinaryWriter(file);
                writer.Write(this.Bitstream);
            }
        }
    }
}
