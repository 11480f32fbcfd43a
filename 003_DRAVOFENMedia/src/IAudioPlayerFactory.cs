/*
 * Builds a player for the audio at a given path.
 */
namespace DRAVOFEN.Media
{
    public interface IAudioPlayerFactory
    {
        IAudioPlayer GetAudioPlayer(string audioPath);
    }
}
