/*
 * Runs OggPlayManager playback while capturing standard error, then checks the result event and
 * the logged PCM format. Play redirects Console.Error, starts playback through a callback, waits
 * for every file and restores the writer even on failure, so each test reads only its own output.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Spracheditor.Sound;
using Xunit;

namespace Spracheditor.Tests
{
    /// <summary>
    /// OggPlayManager through the DirectSound stand-in, which writes a line with the PCM byte
    /// count and format to standard error when a buffer stops.
    /// </summary>
    public class PlayTests
    {
        static OggPlayEventArgs Play(Action<OggPlayManager> start, out string log)
        {
            // Stays null if PlayOggFileResult never fires, and the assertions would then throw on
            // it.
            OggPlayEventArgs result = null;
            StringWriter error = new StringWriter();
            TextWriter original = Console.Error;
            Console.SetError(error);
            try
            {
                using (OggPlayManager player = new OggPlayManager(null))
                {
                    player.PlayOggFileResult += (s, e) => result = e;
                    start(player);
                    // Waiting before disposal makes sure the event and the log line exist before
                    // they are read.
                    player.WaitForAllOggFiles();
                }
            }
            finally
            {
                Console.SetError(original);
            }
            log = error.ToString();
            return result;
        }

        [Fact]
        public void PlayingAFileByNameDecodesItWholeInItsDuration()
        {
            Stopwatch clock = Stopwatch.StartNew();
            string log;
            OggPlayEventArgs result = Play(p => p.PlayOggFile(Gui.Data("long.ogg"), 1), out log);
            Assert.True(result.Success, result.ReasonForFailure);
            Assert.False(result.StopRequest);
            // The 4.9 s lower bound shows that playback ran in real time rather than returning
            // early.
            Assert.InRange(clock.Elapsed.TotalSeconds, 4.9, 7);
            Assert.Matches(@"^DirectSound stand-in: \d+ bytes PCM, 22050 Hz, 2 channels, 16 bits", log);
            // At 22050 Hz with 2 channels of 2 bytes, a second is 88200 bytes, so five seconds
            // give 441000. The third space-separated word of the log is the byte count.
            Assert.InRange(long.Parse(log.Split(' ')[2]), 441000 - 4096, 441000 + 4096);
        }

        [Fact]
        public void AStreamWithNoAudioFails()
        {
            string log;
            OggPlayEventArgs result = Play(p => p.PlayOggFile(new MemoryStream(File.ReadAllBytes(Gui.Data("empty.ogg"))), 2, 0, 0), out log);
            Assert.False(result.Success);
            Assert.Contains("no usable data", result.ReasonForFailure);
        }

        [Fact]
        public void StopOggFileEndsALongClip()
        {
            Stopwatch clock = Stopwatch.StartNew();
            string log;
            OggPlayEventArgs result = Play(p =>
            {
                p.PlayOggFile(new MemoryStream(File.ReadAllBytes(Gui.Data("long.ogg"))), 3, 0, 0);
                // The pause lets playback begin before StopOggFile targets the same id 3.
                Thread.Sleep(500);
                p.StopOggFile(3);
            }, out log);
            // A stop still reports success, with StopRequest set, and finishing under 4 s shows
            // the clip was cut short.
            Assert.True(result.Success);
            Assert.True(result.StopRequest);
            Assert.InRange(clock.Elapsed.TotalSeconds, 0, 4);
        }
    }
}
