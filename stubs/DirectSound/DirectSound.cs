// Stand-in for Managed DirectX's Microsoft.DirectX.DirectSound, a Windows device API: only the
// members OggPlayManager uses. It makes no sound. A playing buffer's cursor moves through its
// ring at the format's byte rate, and the notification events are signalled as it passes them.
// When a buffer stops, it writes one line to standard error with the count of PCM bytes written
// to it and its format. See README, "stubs/".
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 4 }

    public enum WaveFormatTag { Pcm = 1 }

    [Flags]
    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    [Flags]
    public enum LockFlag { None = 0, FromWriteCursor = 1, EntireBuffer = 2 }

    public static class DSoundHelper
    {
        public static readonly Guid DefaultPlaybackDevice = Guid.Empty;
    }

    public class Device : IDisposable
    {
        public Device(Guid device)
        {
        }

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
        }

        public void Dispose()
        {
        }
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public short Channels;
        public int SamplesPerSecond;
        public int AverageBytesPerSecond;
        public short BlockAlign;
        public short BitsPerSample;
    }

    public class BufferDescription : IDisposable
    {
        public WaveFormat Format;
        public int BufferBytes;
        public bool CanGetCurrentPosition;
        public bool ControlPositionNotify;
        public bool ControlVolume;
        public bool ControlPan;
        public bool GlobalFocus;

        public void Dispose()
        {
        }
    }

    public struct BufferPositionNotify
    {
        public int Offset;
        public IntPtr EventNotifyHandle;
    }

    public class SecondaryBuffer : IDisposable
    {
        private readonly WaveFormat _format;
        private readonly byte[] _ring;
        private readonly Stopwatch _clock = new Stopwatch();
        private long _written;
        private int _startPosition;
        private Thread _notifier;
        internal BufferPositionNotify[] Notifications = new BufferPositionNotify[0];

        public SecondaryBuffer(BufferDescription description, Device device)
        {
            _format = description.Format;
            _ring = new byte[description.BufferBytes];
        }

        public int Volume { get; set; }
        public int Pan { get; set; }

        /// <summary>
        /// Bytes played since Play, a running count that does not wrap.
        /// </summary>
        private long Played
        {
            get
            {
                long bytes = (long)(_clock.Elapsed.TotalSeconds * _format.AverageBytesPerSecond);
                return _startPosition + bytes - bytes % _format.BlockAlign;
            }
        }

        public int PlayPosition
        {
            get { return (int)(Played % _ring.Length); }
        }

        /// <summary>
        /// Runs about 10 ms ahead of the play cursor.
        /// </summary>
        public int WritePosition
        {
            get
            {
                int ahead = _format.AverageBytesPerSecond / 100;
                return (int)((Played + ahead - ahead % _format.BlockAlign) % _ring.Length);
            }
        }

        public void Write(int offset, Stream data, int count, LockFlag flags)
        {
            for (int i = 0; i < count; i++)
            {
                int b = data.ReadByte();
                if (b < 0)
                    break;
                _ring[(offset + i) % _ring.Length] = (byte)b;
                _written++;
            }
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            if (_clock.IsRunning)
                return;
            _clock.Start();
            _notifier = new Thread(Notify);
            _notifier.IsBackground = true;
            _notifier.Start();
        }

        /// <summary>
        /// Signals each notification event whose offset the cursor passed since the last look.
        /// </summary>
        private void Notify()
        {
            long last = Played;
            while (_clock.IsRunning)
            {
                Thread.Sleep(5);
                long now = Played;
                foreach (BufferPositionNotify position in Notifications)
                {
                    long next = last - last % _ring.Length + position.Offset;
                    if (next <= last)
                        next += _ring.Length;
                    if (next <= now && position.EventNotifyHandle != IntPtr.Zero)
                        using (EventWaitHandle handle = new EventWaitHandle(false, EventResetMode.AutoReset))
                        {
                            handle.SafeWaitHandle = new SafeWaitHandle(position.EventNotifyHandle, false);
                            handle.Set();
                        }
                }
                last = now;
            }
        }

        public void Stop()
        {
            if (!_clock.IsRunning)
                return;
            _startPosition = PlayPosition;
            _clock.Reset();
            _notifier.Join();
            Console.Error.WriteLine("DirectSound stand-in: {0} bytes PCM, {1} Hz, {2} channels, {3} bits",
                _written, _format.SamplesPerSecond, _format.Channels, _format.BitsPerSample);
        }

        public void Dispose()
        {
            Stop();
        }
    }

    public class Notify : IDisposable
    {
        private readonly SecondaryBuffer _buffer;

        public Notify(SecondaryBuffer buffer)
        {
            _buffer = buffer;
        }

        public void SetNotificationPositions(BufferPositionNotify[] positions)
        {
            _buffer.Notifications = positions;
        }

        public void Dispose()
        {
        }
    }
}
