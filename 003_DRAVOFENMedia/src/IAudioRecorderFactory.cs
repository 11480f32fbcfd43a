/*
 * Builds a recorder limited to a given number of seconds.
 */
namespace DRAVOFEN.Media
{
    public interface IAudioRecorderFactory
    {
        IAudioRecorder GetAudioRecorder(int totalSeconds);
    }
}
