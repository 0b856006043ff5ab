/*
 * Pairs an Ogg stream with a 7-byte stream header and an Adler-32 checksum for storage. An object
 * either holds the audio bytes, or only an offset and a header that records the length. When
 * bitstream bytes are present, the header is recomputed from them and any stored header is
 * ignored. Length hides the base version with `new`, so callers holding an AOggStream reference
 * get the base behaviour, which never looks at the header.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace Spracheditor.DB
{
    class OggStream : AOggStream
    {
        /// <summary>
        /// Used only while no bitstream is set.
        /// </summary>
        private byte[] _streamheader;

        public OggStream(byte[] bitstream)
        {
            this.Bitstream = bitstream;
        }
        /// <summary>
        /// Creates an object with no audio bytes, so the header must be assigned before Length
        /// means anything.
        /// </summary>
        public OggStream(int offset)
        {
            this.Offset = offset;
        }

        public byte[] Streamheader
        {
            get
            {
                if (this._bitstream != null)
                {
                    return this.generateStreamheader();
                }
                return this._streamheader;
            }
            set
            {
                // Only the first two bytes are checked; a null or one-byte array throws before the
                // check can run.
                if (value[0] == 0x78 && value[1] == 0xDA)
                {
                    this._streamheader = value;
                }
                else
                {
                    throw new InvalidDataException("Bytestream is not tagged as Audio.");
                }
            }
        }

        /// <summary>
        /// Layout is 0x78 0xDA, a flag byte, the length in bytes 3–4, and its one's complement in
        /// bytes 5–6, written in BitConverter's machine byte order.
        /// </summary>
        byte[] generateStreamheader()
        {
            byte[] header = new byte[7];
            header[0] = 0x78;
            header[1] = 0xDA;
            //Ein Bitstream mit dieser Länge und der zusätzlichen Signatur darf nicht in einem Byte abgebildet werden.
            if (this.Length > 32767)
            {
                // Lengths above 32767 do not fit an Int16, so the unsigned form with flag 0 is
                // used.
                header[2] = 0x00;
                BitConverter.GetBytes((UInt16)this.Length).CopyTo(header, 3);
                BitConverter.GetBytes((UInt16)(0xFFFF - this.Length)).CopyTo(header, 5);
            }
            else
            {
                // For example, a length of 1000 gives 0x03E8, and -(1001) gives 0xFC17, which is
                // the complement of 0x03E8.
                header[2] = 0x01;
                BitConverter.GetBytes((Int16)this.Length).CopyTo(header, 3);
                BitConverter.GetBytes((Int16)(-(this.Length + 1))).CopyTo(header, 5);
            }
            return header;
        }

        public new int Length
        {
            get
            {
                if ((this._bitstream == null) && (this._streamheader != null))
                {
                    // Reads the length back with the same signedness that generateStreamheader
                    // used for this flag; any other flag value gives 0.
                    if (this.Streamheader[2] == 0x01)
                    {
                        return BitConverter.ToInt16(this.Streamheader, 3);
                    }
                    else if (this.Streamheader[2] == 0x00)
                    {
                        return BitConverter.ToUInt16(this.Streamheader, 3);
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (this._bitstream != null)
                    return this._bitstream.Length;
                return 0;
            }
        }

        public byte[] Checksum
        {
            get
            {
                byte[] checksum;
                if (this.Length != 0)
                {
                    if (this.Length <= 32767)
                    {
                        // Reversing the BitConverter order puts the most significant byte first on
                        // a little-endian machine.
                        checksum = BitConverter.GetBytes(adler32(this.Bitstream));
                        Array.Reverse(checksum);
                        return checksum; /* 4 byte unprotected & 0 byte header */
                    }
                    else
                    {
                        // Once reversed, the result is 01 00 00 FF FF followed by the four
                        // checksum bytes.
                        checksum = new byte[9];
                        BitConverter.GetBytes(adler32(this.Bitstream)).CopyTo(checksum,0);
                        checksum[8] = 1;
                        checksum[7] = 0;
                        checksum[6] = 0;
                        checksum[5] = 0xFF;
                        checksum[4] = 0xFF;
                        Array.Reverse(checksum);
                        return checksum; /* 4 byte unprotected & 5 byte header */
                    }
                }
                // A zero length gives four zero bytes.
                return BitConverter.GetBytes(0);
            }
        }


        /// <summary>
        /// Keeps two running sums modulo 65521. For the input {1}, s1 and s2 are both 2, giving
        /// 0x00020002. An empty array gives 1.
        /// </summary>
        uint adler32(byte[] buf)
        {
            uint s1 = 1;
            uint s2 = 0;

            for (int n = 0; n < buf.Length; n++)
            {
                s1 = (s1 + buf[n]) % 65521;
                s2 = (s2 + s1) % 65521;
            }
            return (s2 << 16) + s1;
        }

    }
}
