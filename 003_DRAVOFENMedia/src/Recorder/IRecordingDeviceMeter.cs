namespace DRAVOFEN.Media.Recorder
{
    public interface IRecordingDeviceMeter
    {
        /// <summary>
        /// The default microphone's volume, 0 to 100.
        /// </summary>
        int GetCurrentMicVolume();
    }
}
