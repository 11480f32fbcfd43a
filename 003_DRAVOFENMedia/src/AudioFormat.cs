/*
 * Audio file formats, with None as the default when unset.
 */
namespace DRAVOFEN.Media
{
    public enum AudioFormat
    {
        None,
        Wav,
        Mp3,
        Aiff
    }
}
