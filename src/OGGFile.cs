using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Spracheditor.Exceptions;
using Spracheditor.Properties;
using System.ComponentModel;
using Spracheditor.DB;

namespace Spracheditor
{
    /// <summary>
    /// Container of 76 entries. Each entry is a zero-terminated identifier, a 4-byte offset and a
    /// 4-byte size, followed by the clip bytes.
    /// </summary>
    class OGGFile : ILoadable
    {
        private BackgroundWorker _worker = null;
        private OggStreams _streams = new OggStreams();
        private string _filename = "Not set";
        /// <summary>
        /// Indexed by entry position. It holds 76 entries, one per entry Open reads, so its order
        /// must match the file's entry order.
        /// </summary>
        private string[] _description = { 
            Resources.Welcome, Resources.Error, Resources.Calculating,
            Resources.Calculated, Resources.DestinationReached,
            Resources.IntermediateDestination, Resources.DestinationReached,
            Resources.NotDirectly, Resources.DestRestrictedAccess,
            Resources.UpdatingRoute, Resources.UpdatedRoute,
            Resources.TMCRecalculated, Resources.NotCoded,
            Resources.Restricted, Resources.Then, Resources.AndThen,
            Resources.ThenImmediately, Resources.Now, Resources.Ahead,
            Resources.Please, Resources.FollowTheCourse,
            Resources.UntilFurtherInstructions, Resources.SecondRoad,
            Resources.ThirdRoad, Resources.TurnAround, Resources.UTurn,
            Resources.AtTheRoundabout, Resources.LeaveHighway,
            Resources.ChangeHighway, Resources.TakeExit, Resources.FirstExit,
            Resources.SecondExit, Resources.ThirdExit, Resources.FourthExit,
            Resources.FifthExit, Resources.SixthExit, Resources.SeventhExit,
            Resources.After50, Resources.After100, Resources.After150,
            Resources.After200, Resources.After250, Resources.After300,
            Resources.After400, Resources.After500, Resources.After600,
            Resources.After700, Resources.After800, Resources.After900,
            Resources.After1Mile, Resources.After1km, Resources.After2,
            Resources.After3, Resources.After4, Resources.After5,
            Resources.Meters, Resources.Kilometers, Resources.Yards,
            Resources.Miles, Resources.Feet, Resources.Straight,
            Resources.BareRight, Resources.BareLeft, Resources.SharpRight,
            Resources.SharpLeft, Resources.SlightlyRight,
            Resources.SlightlyLeft, Resources.TurnRight, Resources.TurnLeft,
            Resources.StayRight, Resources.StayLeft, Resources.RightThenLeft,
            Resources.LeftThenRight, Resources.Ferry, Resources.Train,
            Resources.Carbrake
        };
        /// <summary>
        /// Constructor of OGGFile.  Opens a given file without notification.
        /// </summary>
        /// <param name="filename">File to open</param>
        public OGGFile(string filename)
        {
            Open(filename);
        }
        /// <summary>
        /// Constructor of OGGFile.  Opens a given file with notification.
        /// </summary>
        /// <param name="filename">File to open</param>
        /// <param name="worker">BackgroundWorker for progress notification</param>
        public OGGFile(string filename, BackgroundWorker worker)
        {
            Open(filename, worker);
        }
        /// <summary>
        /// Opens an S60 RS-6 File without notification
        /// </summary>
        /// <param name="filename">File to open</param>
        public void Open(string filename)
        {
            Open(filename, null);
        }
        /// <summary>
        /// Opens an S60 RS-6 File with notification
        /// </summary>
        /// <param name="filename">File to open</param>
        /// <param name="worker">BackgroundWorker for progress notification</param>
        public void Open(string filename, BackgroundWorker worker)
        {
            _worker = worker;
            _filename = filename;
            // Cleared before the existence check, so a failed Open leaves the object empty but
            // holding the new name.
            _streams.Clear();

            if (!File.Exists(filename)) throw ExceptionFactory.FileNotFoundException(String.Format(Resources.FileNotFound, Path.GetFileName(filename)));


            try
            {
                using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    BinaryReader r = new BinaryReader(stream);
                    byte[] header = new byte[3];
                    r.BaseStream.Read(header, 0, 3);

                    // check if valid
                    if (header[0] != 0x52 || header[1] != 0x36 || header[2] != 0x36) throw ExceptionFactory.InvalidDataException(String.Format(Resources.InvalidFile, Path.GetFileName(filename)));

                    // read file
                    r.BaseStream.Seek(0, SeekOrigin.Begin);
                    // Exactly 76 entries are read; the file must contain that many.
                    for (int i = 0; i <= 75; i++)
                    {
                        byte[] bytes = new byte[1];
                        r.BaseStream.Read(bytes, 0, 1);
                        StringBuilder builder = new StringBuilder();
                        // Bytes are read one by one until a zero byte, in code page 850 as Save
                        // writes them.
                        while (bytes[0] != 0)
                        {
                            builder.Append(Encoding.GetEncoding(850).GetString(bytes));
                            // A file that ends inside an identifier is cut short.
                            if (r.BaseStream.Read(bytes, 0, 1) == 0)
                                throw ExceptionFactory.InvalidDataException(String.Format(Resources.InvalidFile, Path.GetFileName(filename)));
                        }

                        // Now Read Bitstreams
                        bytes = new byte[4];
                        r.BaseStream.Read(bytes, 0, 4);
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // x86.
                        int offset = BitConverter.ToInt32(bytes, 0);
                        r.BaseStream.Read(bytes, 0, 4);
                        int size = BitConverter.ToInt32(bytes, 0);
                        // Summed as long so that a large offset plus size cannot overflow int and
                        // slip past the length check.
                        if (offset < 0 || size < 0 || (long)offset + (long)size > r.BaseStream.Length)
                            throw ExceptionFactory.InvalidDataException(String.Format(Resources.InvalidFile, Path.GetFileName(filename)));
                        // Add ogg stream
                        OggStream streamdata = new OggStream(offset);
                        streamdata.Identifier = builder.ToString();
                        // Read and store bitstream
                        bytes = new byte[size];
                        // After this read the stream sits at the end of the clip, where the next
                        // entry header is read. Entries must therefore lie back to back, as Save
                        // writes them.
                        r.BaseStream.Seek(offset, SeekOrigin.Begin);
                        r.BaseStream.Read(bytes, 0, size);
                        streamdata.Bitstream = bytes;

                        _streams.AddLast(streamdata);

                        if (_worker != null)
                            _worker.ReportProgress((int)((float)r.BaseStream.Position / (float)r.BaseStream.Length * 100.0), Resources.ReadingOffsets + " " + offset);
                    }
                }
            }
            catch
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }
        /// <summary>
        /// Save an S60 RS-6 File
        /// </summary>
        /// <param name="filename">Filename to save as</param>
        public void Save(string filename)
        {
            if (String.IsNullOrEmpty(filename)) throw ExceptionFactory.ArgumentNullException(Resources.FilenameEmpty);
            if (!Directory.Exists(Path.GetDirectoryName(filename))) throw ExceptionFactory.DirectoryNotFoundException(String.Format(Resources.DirectoryNotFound, Path.GetDirectoryName(filename)));

            try
            {
                // FileMode.Create truncates an existing file.
                using (FileStream stream = File.Open(filename, FileMode.Create))
                {
                    BinaryWriter w = new BinaryWriter(stream);
                    LinkedListNode<OggStream> c = _streams.First;
                    for (int i = 0; i < _streams.Count; i++)
                    {
                        // Code page 850 bytes followed by a zero terminator, which Open reads back
                        // as the identifier.
                        w.Write(System.Text.Encoding.GetEncoding(850).GetBytes(c.Value.Identifier));
                        w.Write((byte)0);

                        long streampos = w.BaseStream.Position;
                        // The offset points just past the two 4-byte fields, where the clip
                        // begins. Example: a 5-byte identifier and terminator written from 0 give
                        // streampos 6 and a clip offset of 14.
                        w.Write((int)(streampos + 8));
                        w.Write(c.Value.Length);
                        w.Write(c.Value.Bitstream);
                        
                        c = c.Next;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Gets the i-th ogg stream
        /// </summary>
        /// <param name="no">Id of the ogg stream (0-75)</param>
        /// <returns>ogg stream if no is valid, otherwise an exception is thrown</returns>
        public AOggStream OggStream(int no)
        {
            return get(no);
        }
        /// <summary>
        /// Gets the filename (short version)
        /// </summary>
        /// <returns>The filename (short version)</returns>
        public string Filename()
        {
            return Path.GetFileName(_filename);
        }
        /// <summary>
        /// Gets the full qualified file name
        /// </summary>
        /// <returns>The file name</returns>
        public string Fullpath()
        {
            return _filename;
        }
        /// <summary>
        /// Gets the i-th ogg stream description
        /// </summary>
        /// <param name="no">Id of the ogg stream (0-75)</param>
        /// <returns>ogg stream desciption if no is valid, otherwise an empty string</returns>
        public string OggStreamDescription(int no)
        {
            // An out-of-range index gives an empty string rather than throwing.
            if (no >= 0 && no < _description.Length)
                return _description[no];
            return string.Empty;
        }
        /// <summary>
        /// Gets the i-th ogg stream identifier
        /// </summary>
        /// <param name="no">Id of the ogg stream (0-75)</param>
        /// <returns>ogg stream identifier if no is valid, otherwise an exception is thrown</returns>
        public string OggStreamIdentifier(int no)
        {
            return get(no).Identifier;
        }
        /// <summary>
        /// The byte length of all /Id + bitstreams/
        /// </summary>
        /// <returns>File size in bytes</returns>
        public int Length()
        {
            return _streams.ByteLength;
        }
        /// <summary>
        /// Gets the number of ogg streams
        /// </summary>
        /// <returns>Ogg stream count</returns>
        public int Count()
        {
            return _streams.Count;
        }
        /// <summary>
        /// Identifier of the the S60 format (RS-6)
        /// </summary>
        /// <returns>File type string</returns>
        public string Identifier()
        {
            return Resources.FileTypeS60;
        }
        private OggStream get(int no)
        {
            // Walks the list from the head, so the cost grows with no. An index below 0 or at or
            // beyond Count throws.
            if (no >= 0 && no < _streams.Count)
            {
                LinkedListNode<OggStream> c = _streams.First;
                for (int i = 0; i < no; i++)
                    c = c.Next;

                return c.Value;
            }
            throw ExceptionFactory.IndexOutOfRangeException(String.Format(Resources.StreamNotExist, no));
        }
    }
}
