/*
 * Playback states; Stop is another name for the same Stopped value.
 */
namespace DRAVOFEN.Media
{
    public enum PlayerState
    {
        None,
        Playing,
        Paused,
        Stopped,
        Stop = Stopped
    }
}
