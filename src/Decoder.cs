/*
 * Decodes a whole Ogg Vorbis stream into a MemoryStream of PCM samples. It first shows the
 * stream's version, rate and channel count in a message box, and rewinds the result so callers
 * read it from the start.
 */
using System.Text;
using System.Windows.Forms;
using System.IO;
using csvorbis;

namespace Spracheditor
{
		class Decoder
		{
			public static MemoryStream Decode(Stream input)
			{
				MemoryStream pcm = new MemoryStream();
				// Get info
				VorbisFile ogg = new VorbisFile(input, null, 0);
				Info info = ogg.getInfo(-1);
				System.Windows.Forms.MessageBox.Show("SoundSystem: File is Ogg Vorbis " + info.version + " " + info.rate + "Hz, "
					+ info.channels + " channels");
				// build output
				int desiredBytesRead = 4096;
				int result = 1;
				byte[] buffer = new byte[desiredBytesRead];
				int[] bitstream = new int[1];
				while (result != 0)
				{
					// The arguments ask for little-endian, signed, 2-byte samples. A result of 0
					// means end of stream and ends the loop.
					result = ogg.read(buffer, desiredBytesRead, 0, 2, 1, bitstream);
					// A negative result marks a hole in the data, which is skipped.
					if (result > 0)
						pcm.Write(buffer, 0, result);
				}
				pcm.Seek(0, SeekOrigin.Begin);
				return pcm;
			}
		}
}
