using System.Collections.Generic;

namespace Spracheditor.DB
{
    /// <summary>
    /// An ordered list of clips, with file offsets derived from list order.
    /// </summary>
    class OggStreams : LinkedList<OggStream>
    {
        /// <summary>
        /// Updates the offsets after insertion of new streams (e.g. by parsing
        /// Corrects the inserted offsets.
        /// </summary>
        public void UpdateOffsets()
        {
            // An empty list is left as it is.
            if (Count >= 1)
            {
                LinkedListNode<OggStream> c;
                int offset;
                c = First;
                if(c.Value.Offset != 0)
                {
                    offset = c.Value.Offset;
                }
                else
                {
                    // A first stream without a stored offset starts at 0x810. Each next offset
                    // adds Length, the Checksum length and 7. Example: first at 2064 (0x810) with
                    // Length 1000 and a 4-byte Checksum puts the next at 3075.
                    offset = 0x810;
                }
                
                for (int i = 0; i < Count; i++)
                {
                    c.Value.Offset = offset;
                    offset += c.Value.Length + c.Value.Checksum.Length + 7;
                    c = c.Next;
                }
            }
        }
        /// <summary>
        /// Computes the byte length of all ogg streams, including identifier, offset and size.
        /// This updates the offsets, too.
        /// </summary>
        public int ByteLength
        {
            get
            {
                // Rewrites every offset as a side effect. Needs at least one stream, because Last
                // is null on an empty list.
                UpdateOffsets();

                LinkedListNode<OggStream> c = Last;
                return c.Value.Offset + 7 + c.Value.Length + c.Value.Checksum.Length;
            }
        }
    }
}
