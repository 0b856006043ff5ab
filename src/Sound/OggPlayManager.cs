using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;
using System.Threading;
using System.IO;
using System.Runtime.CompilerServices;
using csvorbis;

namespace Spracheditor.Sound
{
	/// <summary>
	/// Provide direct sound buffers that used managed threads to load and 
	/// decode an Ogg Vorbis stream to a DirectSound sound buffer.
	/// </summary>
	public class OggPlayManager : IDisposable
	{
		/// <summary>Used to define the length of time to wait on a playback thread to join</summary> 
		private const int WaitTimeout = 5000; // 5 seconds
		/// <summary>A DirectSound Device object used to play DirectSound BufferDescriptions</summary>
		private Device directSoundDevice = null;
		/// <summary>Property for the sample size of the DirectSoundBuffers</summary>
		private OggPlayManager.SampleSize oggFileSampleSize;
		/// <summary>Property that indicates to play the Ogg file with global focus even if the control does not have focus</summary>
		private bool globalFocus;
		/// <summary>Disposed flag for this object</summary>
		private bool disposed;
		/// <summary>Array of playback threads running to handle the items in the playback queue</summary>
		List<Thread> playbackThreads;
		/// <summary>Delegates registered for the PlayOggFileResult event</summary>
		private EventHandler<OggPlayEventArgs> playOggFileResult;
		/// <summary>Delegates registered for the StopOggFileNow event</summary>
		private EventHandler<OggPlayEventArgs> stopOggFileNow;

		/// <summary>
		/// Defines a delegate used to handle the return event from the playback of an Ogg Vorbis
		/// file.  The event arguments will have information on the success of the play action.
		/// </summary>
		public event EventHandler<OggPlayEventArgs> PlayOggFileResult
		{
			// Synchronized accessors lock on this instance, the same monitor Dispose takes, so
			// subscribing or unsubscribing never overlaps disposal.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { playOggFileResult += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { playOggFileResult -= value; }
		}
		/// <summary>
		/// Defines a delegate used to stop the playback (if it is still running) of an Ogg Vorbis
		/// file.  The event arguments will have information to determine if this event is for the
		/// file in question.  Only one play back event at a time.
		/// </summary>
		public event EventHandler<OggPlayEventArgs> StopOggFileNow
		{
			// Each OggPlayThreadInfo subscribes here when it is built and unsubscribes when its
			// thread ends; StopOggFile raises this to all of them, and each one checks the PlayId
			// itself.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { stopOggFileNow += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { stopOggFileNow -= value; }
		}

		/// <summary>
		/// Property that gets and sets the sample size to be used for
		/// playback of Ogg Vorbis files. E.g., 8 bit or 16 bit samples.
		/// </summary>
		public OggPlayManager.SampleSize OggFileSampleSize
		{
			// Read only when PlayOggFile is called, so a change affects clips started afterwards,
			// not ones already decoding.
			get { return oggFileSampleSize; }
			set { oggFileSampleSize = value; }
		}
		/// <summary>
		/// Property that gets and sets the identifier for global sound focus for this
		/// DirectSoundBuffer.  If this property is true then the DirectSoundBuffer 
		/// plays even if the window that received the focus is not the main window for 
		/// therhead calling Play.  This is not an available property if the control 
		/// parameter is not a null value.
		/// </summary>
		public bool GlobalFocus
		{
			// Captured per clip in PlayOggFile, so changing it does not affect clips already
			// playing.
			get { return globalFocus; }
			set { globalFocus = value; }
		}

		/// <summary>
		/// Create a SoundEffects class instance.  This uses the DirectSound
		/// object and was originally constructed to work with both the NET Compact
		/// Framework and Desktop.NET 3.x with modified DirectX 9 libraries.
		/// </summary>
		/// <param name="owner">The control that will play the grep sound effects. Can be null.</param>
		/// <param name="wantGlobalFocus">Indicates if the sounds can be played while this application does not have focus</param>
		/// <param name="wantedOggSampleSize">Desired sample bit size if sounds can be played by main UI program</param>
		public OggPlayManager(Control owner, bool wantGlobalFocus, OggPlayManager.SampleSize wantedOggSampleSize)
		{
			directSoundDevice = new Device(DSoundHelper.DefaultPlaybackDevice);
			if (null == directSoundDevice)
			{
				throw new Exception("Unable to create Microsoft.DirectX.DirectSound Device object.");
			}
			// Priority cooperation is used only when there is an owner window; a null owner falls
			// back to Normal.
			directSoundDevice.SetCooperativeLevel(owner,
					(owner != null) ? CooperativeLevel.Priority : CooperativeLevel.Normal);
			oggFileSampleSize = wantedOggSampleSize;
			globalFocus = wantGlobalFocus;
			if (null == (playbackThreads = new List<Thread>()))
			{
				throw new Exception("Unable to create playback thread array list.");
			}
		}

		/// <summary>
		/// Create a SoundEffects class instance with the default 16 bit sample size.
		/// </summary>
		/// <param name="owner">The control that will play the grep sound effects. Can be null.</param>
		public OggPlayManager(Control owner)
			: this(owner, false, OggPlayManager.SampleSize.SixteenBits)
		{
		}
		/// <summary>
		/// Create a DirectSoundSoundEffects class instance with the wanted sample size.
		/// </summary>
		/// <param name="owner">The control that will own the SoundEffects class oject.</param>
		/// <param name="wantedOggSampleSize">Desired sample bit size if sounds can be played by main UI program</param>
		public OggPlayManager(Control owner, SampleSize wantedOggSampleSize)
			: this(owner, false, wantedOggSampleSize)
		{
		}

		/// <summary>
		/// Perform the Dispose work for this class.  Protect the file handle and
		/// then destroy the DirectSound objects.  Perform only once if it is called
		/// more than once.  Don't call any method on the object once it has been 
		/// disposed - i.e., has called this Dispose method.
		/// </summary>
		/// <param name="disposing">True if called by Dispose() and disposable objects can be referenced</param>
		protected virtual void Dispose(bool disposing)
		{
			// Shares its monitor with the event accessors. A second call returns at the disposed
			// check.
			lock (this)	// Monitor
			{
				if (disposed)
				{
					return;
				}

				if (disposing)
				{
					if (directSoundDevice != null)
					{
						// Only the device is released here. Playback threads hold their own
						// reference to it, so wait for them with WaitForAllOggFiles before
						// disposing.
						directSoundDevice.Dispose();
						directSoundDevice = null;
					}
				}
				disposed = true;
			}

		}
		/// <summary>
		/// Dispose the DirectSound objects that have been created.  Don't call
		/// any method on the object once it has been disposed - i.e., has called
		/// this Dispose method.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Create a thread to decode and play the wanted Ogg Vorbis file.  The Ogg
		/// Vorbis file name provides the DirectSound buffer identifier.
		/// </summary>
		/// <param name="fileName">The fully qualified name of the Ogg Vorbis file that will be played</param>
		/// <param name="playId">Id that identifies this specific play back event.  Normally the queue order number</param>
		public void PlayOggFile(string fileName, int playId)
		{
			PlayOggFile(fileName, playId, 0, 0);
		}
		/// <summary>
		/// Create a thread to decode and play the wanted Ogg Vorbis file.  The Ogg
		/// Vorbis file name provides the DirectSound buffer identifier.
		/// </summary>
		/// <param name="fileName">The fully qualified name of the Ogg Vorbis file that will be played</param>
		/// <param name="playId">Id that identifies this specific play back event.  Normally the queue order number</param>
		/// <param name="volumeLevel">Volume level that the wave form should be played at, range from -10,000 to 0.</param>
		/// <param name="balance">Balance (left and right output) that the wave form should be played at, range from -10,000 to 10,000.</param>
		public void PlayOggFile(string fileName, int playId, int volumeLevel, int balance)
		{
			// Create event information wrapper to pass across threads.
			OggPlayEventArgs newOggInfo = new OggPlayEventArgs(playId, fileName, volumeLevel, balance);
			// EightBits selects 8-bit decoding and any other value selects 16. Focus and
			// device are captured now, so later property changes do not reach this clip.
			OggPlayThreadInfo oggThreadInfo = new OggPlayThreadInfo(newOggInfo, fileName, (OggFileSampleSize == SampleSize.EightBits) ? 8 : 16, globalFocus, directSoundDevice, this);
			Thread playThread = new Thread(oggThreadInfo.PlayOggDecodeThreadProc);
			// Store (including wait on join) in list of threads.
			if (null != playThread)
			{
				// Added before Start so that a following WaitForAllOggFiles cannot miss it.
				// Finished threads are never removed, so the list grows with every clip; joining a
				// finished thread returns at once.
				playbackThreads.Add(playThread);
				playThread.Start();
			}
		}
		/// <summary>
		/// Create a thread to decode and play the wanted Ogg Vorbis file.  A stream object
		/// containing the Ogg file's data provides the DirectSound buffer data source.
		/// </summary>
		/// <param name="data">The memory stream that with the Ogg Vorbis file that will be played</param>
		/// <param name="playId">Id that identifies this specific play back event.  Normally the queue order number</param>
		/// <param name="volumeLevel">Volume level that the wave form should be played at, range from -10,000 to 0.</param>
		/// <param name="balance">Balance (left and right output) that the wave form should be played at, range from -10,000 to 10,000.</param>
		public void PlayOggFile(Stream data, int playId, int volumeLevel, int balance)
		{
			// Create event information wrapper to pass across threads.
			OggPlayEventArgs newOggInfo = new OggPlayEventArgs(playId, volumeLevel, balance);
			// The new thread reads this stream, so the caller must not reposition or close it
			// until PlayOggFileResult arrives for this id.
			OggPlayThreadInfo oggThreadInfo = new OggPlayThreadInfo(newOggInfo, data, (OggFileSampleSize == SampleSize.EightBits) ? 8 : 16, globalFocus, directSoundDevice, this);
			Thread playThread = new Thread(oggThreadInfo.PlayOggDecodeThreadProc);
			// Store (including wait on join) in list of threads.
			if (null != playThread)
			{
				playbackThreads.Add(playThread);
				playThread.Start();
			}
		}

		/// <summary>
		/// Join all of the active wave decode threads until all of the wave form files
		/// have been played back.
		/// </summary>
		public void WaitForAllOggFiles()
		{
			// Blocks the calling thread with no limit; on the UI thread the window stops
			// responding until every clip has ended.
			foreach (Thread t in playbackThreads)
			{
				t.Join();
			}
		}
		/// <summary>
		/// Join all of the active wave decode threads until all of the wave form files
		/// have been played back or the wanted timeout has occurred.
		/// </summary>
		/// <param name="timeOut">Length of time to wait for the wave form play back events to complete</param>
		public void WaitForAllOggFiles(TimeSpan timeOut)
		{
			// Each thread gets the full timeout, so three running clips with 5 s each can wait up
			// to 15 s in total.
			foreach (Thread t in playbackThreads)
			{
				t.Join(timeOut);
			}
		}
		/// <summary>
		/// Stop the playback of the Ogg Vorbis file associated with this playback id.
		/// </summary>
		/// <param name="playId">The item to be played is this number.</param>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void StopOggFile(int playId)
		{
			// Create event information wrapper to pass across threads.  Indicate this is a stop event for the given buffer id.
			OggPlayEventArgs newOggInfo = new OggPlayEventArgs(playId, true);
			// Raised synchronously on the caller's thread, under the monitor of the event
			// accessors, so a clip that ends cannot unsubscribe in between. Every clip with a
			// matching PlayId stops, so reusing an id stops all clips that share it. With no
			// listeners nothing happens.
			if (null != stopOggFileNow)
				stopOggFileNow(this, newOggInfo);
		}

		/// <summary>
		/// Holds all of the information used by invoked threads to load and decode an Ogg Vorbis file, as well 
		/// as play it back.
		/// </summary>
		class OggPlayThreadInfo
		{
			/// <summary>Fully qualified name of the Ogg Vorbis source file</summary>
			private string fileName;
			/// <summary>Stream with te Ogg Vorbis data to decode and play</summary>
			private Stream memFile;
			/// <summary>Number of bits in the sound sample - typically 8 or 16</summary>
			int bitsPerSample;
			/// <summary>Flag that indicates the playback thread should stop now</summary>
			bool stopNow;
			/// <summary>Flag that provides global focus to this attempt to play the wave form</summary>
			bool wantGlobalFocus;
			/// <summary>DirectShow sound Device for this system that will play this wave</summary>
			Device directSoundDevice;
			/// <summary>Return information accumulated by the play back</summary>
			OggPlayEventArgs oggInfo;
			/// <summary>The Ogg player object that enqueued this thread</summary>
			OggPlayManager oggPlay;

			/// <summary>
			/// Constructor that fills the OggInfo part of the structure.
			/// </summary>
			/// <param name="oggInfo">Normally the queue order number</param>
			/// <param name="bitsPerSample">Number of bits per sampling</param>
			/// <param name="wantGlobalFocus">Indicates if we want the sound to play even if another application has the focus</param>
			/// <param name="directSound">The DirectSound object for this sound</param>
			/// <param name="oggPlay">Owner of the Ogg Play event being processed</param>
			public OggPlayThreadInfo(OggPlayEventArgs oggInfo, int bitsPerSample, bool wantGlobalFocus, Device directSound, OggPlayManager oggPlay)
			{
				// One instance per clip holds what the thread procedure needs. It subscribes to
				// the manager's StopOggFileNow here, so it receives every stop request until its
				// thread ends.
				if (null == oggInfo) throw new ArgumentNullException("oggInfo");
				if (null == directSound) throw new ArgumentNullException("directSound");
				if (null == oggPlay) throw new ArgumentNullException("oggPlay");

				this.oggInfo = oggInfo;
				this.bitsPerSample = bitsPerSample;
				this.directSoundDevice = directSound;
				this.wantGlobalFocus = wantGlobalFocus;
				this.oggPlay = oggPlay;
				// Add only to the owning thread's queue; the decode thread removes it when it ends.
				this.oggPlay.StopOggFileNow += InterruptOggFilePlayback;
			}
			/// <summary>
			/// Constructor that fills the OggInfo part of the structure.
			/// </summary>
			/// <param name="oggInfo">Normally the queue order number</param>
			/// <param name="fileName">Fully qualified name of the Ogg Vorbis file to be played</param>
			/// <param name="bitsPerSample">Number of bits per sampling</param>
			/// <param name="wantGlobalFocus">Indicates if we want the sound to play even if another application has the focus</param>
			/// <param name="directSound">The DirectSound object for this sound</param>
			/// <param name="oggPlay">Owner of the Ogg Play event being processed</param>
			public OggPlayThreadInfo(OggPlayEventArgs oggInfo, string fileName, int bitsPerSample, bool wantGlobalFocus, Device directSound, OggPlayManager oggPlay)
				: this(oggInfo, bitsPerSample, wantGlobalFocus, directSound, oggPlay)
			{
				if (null == fileName) throw new ArgumentNullException("fileName");
				this.fileName = fileName;
			}
			/// <summary>
			/// Constructor that fills the OggInfo part of the structure.
			/// </summary>
			/// <param name="oggInfo">Normally the queue order number</param>
			/// <param name="memFile">Memory stream with contents of an Ogg Vorbis file that is to be played back</param>
			/// <param name="bitsPerSample">Number of bits per sampling</param>
			/// <param name="wantGlobalFocus">Indicates if we want the sound to play even if another application has the focus</param>
			/// <param name="directSound">The DirectSound object for this sound</param>
			/// <param name="oggPlay">Owner of the Ogg Play event being processed</param>
			public OggPlayThreadInfo(OggPlayEventArgs oggInfo, Stream memFile, int bitsPerSample, bool wantGlobalFocus, Device directSound, OggPlayManager oggPlay)
				: this(oggInfo, bitsPerSample, wantGlobalFocus, directSound, oggPlay)
			{
				// On the stream path the file name is set to empty rather than left null.
				if (null == memFile) throw new ArgumentNullException("memFile");
				this.memFile = memFile;
				this.fileName = string.Empty;
			}
			/// <summary>
			/// Interrupt this playback sequence.  The back off is inexact at best. Normally the wave play back is for 
			/// a signal sound - such as before a message is played.  This way a new event can take priority over a old and no 
			/// longer needed message.
			/// </summary>
			/// <param name="sender">Object who invoked this event</param>
			/// <param name="e">Event arguments about the wave form in the queue</param>
			public void InterruptOggFilePlayback(object sender, OggPlayEventArgs e)
			{
				// Runs on the thread that called StopOggFile and only sets a flag. The decode loop
				// checks it once per chunk at the top, so a thread waiting for buffer space can
				// take up to 5 s to notice, and the end-of-clip wait does not check it.
				if (e.PlayId == oggInfo.PlayId)
				{
					stopNow = true;
				}
			}
			/// <summary>
			/// The thread procedure that decodes and plays the wanted Ogg Vorbis file on a per thread basis
			/// </summary>
			public void PlayOggDecodeThreadProc()
			{
				// Only the Stream overload sets memFile; the file name overloads decode the named file.
				VorbisFile ogg = new VorbisFile(memFile ?? File.OpenRead(fileName));
				Info info = ogg.getInfo(-1);
				int result;
				SecondaryBuffer playBuffer = null;
				BufferDescription playBufferDescription = null;
				AutoResetEvent notificationControlEvent1 = new AutoResetEvent(false);
				AutoResetEvent notificationControlEvent2 = new AutoResetEvent(false);
				AutoResetEvent notificationControlEvent3 = new AutoResetEvent(false);
				Notify playBufferNotify = null;
				// Ring buffer length in seconds. Example: 22050 Hz mono 16-bit gives blockAlign 2
				// and 22050 × 4 = 88200 frames, which is 176400 bytes.
				double outputDuration = 4;
				int channels = 0;
				int rate = 0;
				int currentChannels = 0;
				int currentRate = 0;
				int blockAlign = 0;
				int bytesPerSec = 0;
				int writerPosition = 0;
				int bytesWrittenToBlock = 0;
				int lastPlayPosition = 0;
				int outputBufferSize = 0;
				WaitHandle[] notificationControlEvents = new WaitHandle[] {
					notificationControlEvent1,
					notificationControlEvent2,
					notificationControlEvent3
				};
				bool first = true;
				bool eof = false;
				// True until the ring buffer has been filled once. While it is true, chunks go in
				// linearly and Play has not yet been called.
				bool prefilling = true;
				WaveFormat waveFormat;
				int bufferFrames;
				byte[] buffer;
				int[] bitstream;
				MemoryStream preloadBuffer = null;

				try
				{
					// "Read the file"
					channels = info.channels;
					rate = info.rate;
					buffer = new byte[4096];
					bitstream = new int[1];
					preloadBuffer = new MemoryStream();
					waveFormat = new WaveFormat();
					while (true)
					{
						if (stopNow)
						{
							if (null != playBuffer) playBuffer.Stop();
							break;
						}
						// void *Buffer, int Length, int BigEndianPacking, int Word, int Sgned, int *Bitstream
						result = ogg.read(buffer, buffer.Length, 0, bitsPerSample / 8, 1, bitstream);
						// Be silent/end of file
						if (result == 0)
						{
							// read returns the number of decoded bytes, at most 4096, and returns
							// zero at the end of the stream.
							eof = true;
						}

						// End of data on the very first read means there is no audio at all.
						// Returning inside try still runs finally, so buffers and handles are
						// released.
						if (first && eof)
						{
							if (null != oggPlay.playOggFileResult)
							{
								oggInfo.ReasonForFailure = "The Ogg Vorbis file or memory stream has no usable data. Id= " + oggInfo.PlayId.ToString();
								oggPlay.playOggFileResult(this, oggInfo);
							}

							return;
						}

						if (!first && (channels != currentChannels || rate != currentRate))
						{
							if (null != playBuffer) playBuffer.Stop();
							if (null != oggPlay.playOggFileResult)
							{
								oggInfo.ReasonForFailure = "The Ogg Vorbis file has a format change and DirectSound can't handle this. Id= " + oggInfo.PlayId.ToString();
								oggPlay.playOggFileResult(this, oggInfo);
							}
							return;
						}

						if (first)
						{
							// Frame size in bytes. With 16-bit stereo this is 4, and bytesPerSec
							// at 44100 Hz is 176400.
							blockAlign = channels * (bitsPerSample / 8);
							bytesPerSec = rate * blockAlign;

							// A frame count (rate × seconds). The buffer size in bytes is this
							// value × blockAlign.
							bufferFrames = (int)(rate * outputDuration);

							waveFormat.AverageBytesPerSecond = bytesPerSec;
							waveFormat.BitsPerSample = (short)bitsPerSample;
							waveFormat.BlockAlign = (short)blockAlign;
							waveFormat.Channels = (short)channels;
							waveFormat.SamplesPerSecond = rate;
							waveFormat.FormatTag = WaveFormatTag.Pcm;

							//Create the SecondaryBuffer and Notify object for notification
							playBufferDescription = new BufferDescription();

							playBufferDescription.Format = waveFormat;
							playBufferDescription.BufferBytes = outputBufferSize = (bufferFrames * blockAlign);
							playBufferDescription.CanGetCurrentPosition = true;
							playBufferDescription.ControlPositionNotify = true;
							playBufferDescription.ControlVolume = true;
							playBufferDescription.ControlPan = true;
							playBufferDescription.GlobalFocus = wantGlobalFocus;

							playBuffer = new SecondaryBuffer(playBufferDescription, directSoundDevice);

							playBuffer.Volume = oggInfo.VolumeLevel;
							playBuffer.Pan = oggInfo.Balance;

							// Notifications at the start, one third and two thirds of the buffer
							// wake the writer as the play cursor advances. With 88200 frames and
							// blockAlign 2 the offsets are 0, 58800 and 117600.
							BufferPositionNotify[] bufferPositionNotifyArray = new BufferPositionNotify[3];
							bufferPositionNotifyArray[0].Offset = 0;
							bufferPositionNotifyArray[0].EventNotifyHandle = notificationControlEvent1.SafeWaitHandle.DangerousGetHandle();
							bufferPositionNotifyArray[1].Offset = bufferFrames / 3 * blockAlign;
							bufferPositionNotifyArray[1].EventNotifyHandle = notificationControlEvent1.SafeWaitHandle.DangerousGetHandle();
							bufferPositionNotifyArray[2].Offset = bufferFrames * 2 / 3 * blockAlign;
							bufferPositionNotifyArray[2].EventNotifyHandle = notificationControlEvent1.SafeWaitHandle.DangerousGetHandle();

							// Positions are set before any Play call, because DirectSound does not
							// accept them on a playing buffer.
							playBufferNotify = new Notify(playBuffer);
							playBufferNotify.SetNotificationPositions(bufferPositionNotifyArray);

							currentChannels = channels;
							currentRate = rate;
							first = false;
						} /* Initialisation */
						else if (eof)
						{
							// A clip shorter than the ring buffer never finished the prefill, so
							// playback starts only here.
							if (prefilling)
							{
								playBuffer.Play(0, BufferPlayFlags.Looping);
							}
							// The buffer loops, so it must be stopped once the play cursor reaches
							// the last written byte, or old data would play again. wrapCount
							// counts cursor wraps and limits the wait if the exact position is
							// missed between 10 ms polls.
							int wrapCount = 0;
							int previousPosition = lastPlayPosition;
							while (true)
							{
								Thread.Sleep(10);
								int playPosition = playBuffer.PlayPosition;
								if (playPosition < previousPosition)
									wrapCount++;
								// If the writer is not behind the last cursor seen, the clip is
								// done when the cursor reaches it or wraps once. Otherwise the
								// writer has already wrapped, so the cursor must come round past
								// it, or wrap twice.
								if (lastPlayPosition <= writerPosition)
								{
									if (playPosition >= writerPosition || wrapCount > 0)
										break;
								}
								else
								{
									if ((playPosition < lastPlayPosition && playPosition >= writerPosition) || wrapCount > 1)
										break;
								}
								previousPosition = playPosition;
							}
							if (null != playBuffer) playBuffer.Stop();
							break; /* wait until end of playback */
						}

						// One MemoryStream is reused for every chunk: it is truncated, filled, and
						// rewound so that Write reads from its start.
						preloadBuffer.SetLength(0);
						preloadBuffer.Write(buffer, 0, result);
						preloadBuffer.Position = 0;

						bytesWrittenToBlock = 0;
						if (prefilling)
						{
							// Prefill copies only what fits before the buffer end. When the buffer
							// fills partway through a chunk, the rest goes through the streaming
							// loop below.
							int dwSize = (int)Math.Min(preloadBuffer.Length, outputBufferSize - writerPosition);
							if (dwSize > 0)
							{
								playBuffer.Write(writerPosition, preloadBuffer, dwSize, LockFlag.None);
								writerPosition += dwSize;
								bytesWrittenToBlock += dwSize;
							}
							// Buffer full: start looping playback and wrap the writer to 0. From
							// here on, writes must wait for the play cursor.
							if (outputBufferSize == writerPosition)
							{
								prefilling = false;
								writerPosition = 0;
								playBuffer.Play(0, BufferPlayFlags.Looping);
								Thread.Sleep(0);
							}
							else
							{
								continue;
							}
						} /* first playback */
						while (bytesWrittenToBlock < preloadBuffer.Length)
						{
							int freeBytes = 0;
							int playPosition = playBuffer.PlayPosition;
							int writePosition = playBuffer.WritePosition;
							// Free space is the gap from the writer up to the play cursor, never
							// the span between the play and write cursors, which is about to play.
							// Example: 176400-byte buffer, writer 150000, play 20000, write 25000
							// gives 176400 − 150000 + 20000 = 46400.
							if (writerPosition < playPosition && !(writePosition < playPosition && writePosition >= writerPosition))
								freeBytes = playPosition - writerPosition;
							else if (writerPosition > writePosition && writePosition >= playPosition)
								freeBytes = outputBufferSize - writerPosition + playPosition;

							if (freeBytes > 0)
							{
								// Capped at the unwritten rest of this chunk, at most 4096 bytes.
								freeBytes = (int)Math.Min(freeBytes, (long)(preloadBuffer.Length - bytesWrittenToBlock));
								preloadBuffer.Position = bytesWrittenToBlock;
								playBuffer.Write(writerPosition, preloadBuffer, freeBytes, LockFlag.None);
								writerPosition = (writerPosition + freeBytes) % outputBufferSize;
								lastPlayPosition = playPosition;
								bytesWrittenToBlock += freeBytes;
							}
							else
							{
								// No room yet, so wait up to 5 s for a position notification and
								// then measure again.
								WaitHandle.WaitAny(notificationControlEvents, new TimeSpan(0, 0, 5), true);
							}
						} /* write to buffer */
					} /* big loop */

					// Handlers run on this decode thread; Windows Forms handlers must use Invoke
					// before touching controls. StopRequest tells them the clip ended through
					// StopOggFile.
					if (null != oggPlay.playOggFileResult)
					{
						oggInfo.Success = true;
						oggInfo.StopRequest = stopNow;
						oggPlay.playOggFileResult(this, oggInfo);
					}
				}
				catch (ArgumentException err)
				{
					// MessageBox.Show blocks this thread until the box is closed, so the result
					// event is raised only after that.
					MessageBox.Show(err.Message);
					if (null != oggPlay.playOggFileResult)
					{
						oggInfo.ReasonForFailure = err.Message;
						oggPlay.playOggFileResult(this, oggInfo);
					}
				}
				catch (System.Exception err)
				{
					MessageBox.Show(err.Message);
					if (null != oggPlay.playOggFileResult)
					{
						oggInfo.ReasonForFailure = err.Message;
						oggPlay.playOggFileResult(this, oggInfo);
					}
				}
				finally
				{
					if (null != playBuffer)
					{
						playBuffer.Dispose();
						playBuffer = null;
					}
					if (null != preloadBuffer)
					{
						preloadBuffer.Close();
						preloadBuffer = null;
					}
					if (null != playBufferDescription)
					{
						playBufferDescription.Dispose();
						playBufferDescription = null;
					}
					if (null != playBufferNotify)
					{
						playBufferNotify.Dispose();
						playBufferNotify = null;
					}
					// The events are closed last, after the buffer and Notify that signal them
					// have been disposed.
					if (notificationControlEvent1 != null && null != notificationControlEvent1.SafeWaitHandle) 
					{
						notificationControlEvent1.SafeWaitHandle.Close();
						notificationControlEvent1 = null;
					}
					if (notificationControlEvent2 != null && null != notificationControlEvent2.SafeWaitHandle) 
					{
						notificationControlEvent2.SafeWaitHandle.Close();
						notificationControlEvent2 = null;
					}
					if (notificationControlEvent3 != null && null != notificationControlEvent3.SafeWaitHandle) 
					{
						notificationControlEvent3.SafeWaitHandle.Close();
						notificationControlEvent3 = null;
					}
					oggPlay.StopOggFileNow -= InterruptOggFilePlayback;
				}
			}
		}

		/// <summary>
		/// Sample sizes available for the playback buffers.
		/// </summary>
		public enum SampleSize
		{
			EightBits = 0,
			SixteenBits = 1
		}
	}
}
