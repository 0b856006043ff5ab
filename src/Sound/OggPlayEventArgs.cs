using System;

namespace Spracheditor.Sound
{
    /// <summary>
    /// What OggPlayManager hands between the caller and a playback thread: the clip's id, its
    /// volume and balance, a stop request, and how the playback ended.
    /// </summary>
    public class OggPlayEventArgs : EventArgs
    {
        /// <summary>
        /// For a clip played from a file. The file name goes to the playback thread, not here.
        /// </summary>
        public OggPlayEventArgs(int playId, string fileName, int volumeLevel, int balance)
            : this(playId, volumeLevel, balance)
        {
        }

        public OggPlayEventArgs(int playId, int volumeLevel, int balance)
        {
            PlayId = playId;
            VolumeLevel = volumeLevel;
            Balance = balance;
        }

        public OggPlayEventArgs(int playId, bool stopRequest)
        {
            PlayId = playId;
            StopRequest = stopRequest;
        }

        public int PlayId { get; private set; }
        public int VolumeLevel { get; private set; }
        public int Balance { get; private set; }
        public bool Success { get; set; }
        public bool StopRequest { get; set; }
        public string ReasonForFailure { get; set; }
    }
}
