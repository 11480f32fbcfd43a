/*
 * Player for audio held in a package's file cache, choosing the format from the entry's name.
 */
using System;
using System.IO;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Media
{
    public class TaskAudioPlayer : AudioPlayer
    {
        public TaskAudioPlayer(Stream inputStream, AudioFormat audioFormat)
            : base(inputStream, audioFormat)
        {
        }

        public TaskAudioPlayer(FileCache fileCache)
        {
            if (fileCache == null)
                throw new ArgumentNullException("fileCache");

            AudioFormat type;
            // The extension match ignores case, e.g. "Q1.MP3" gives Mp3; any other extension gives
            // AudioFormat.None.
            if (fileCache.FileName.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
                type = AudioFormat.Wav;
            else if (fileCache.FileName.EndsWith(".mp3", StringComparison.OrdinalIgnoreCase))
                type = AudioFormat.Mp3;
            else if (fileCache.FileName.EndsWith(".aiff", StringComparison.OrdinalIgnoreCase))
                type = AudioFormat.Aiff;
            else
                type = AudioFormat.None;

            // The cached content is wrapped in a new MemoryStream, so each player reads from its
            // own position.
            MemoryStream stream = new MemoryStream(fileCache.Content);
            Init(stream, type);
        }
    }
}
