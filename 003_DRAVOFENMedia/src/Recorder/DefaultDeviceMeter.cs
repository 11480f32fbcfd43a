/*
 * Reports the volume and peak level of the system's default capture device through Windows Core
 * Audio. The constructor lists active capture endpoints and keeps the one whose ID matches the
 * default console capture endpoint. If no default exists, the COM lookup throws and no device is
 * kept, so both readings return zero. Dispose releases the devices and the enumerator.
 */
namespace DRAVOFEN.Media.Recorder
{
    using NAudio.CoreAudioApi;
    using System;
    using System.Linq;
    using System.Runtime.InteropServices;

    public class DefaultDeviceMeter:IRecordingDeviceMeter, IDisposable
    {
        private MMDevice m_SelectedDevice;
        private MMDeviceEnumerator m_Enumerator;
        private MMDevice m_DefaultDevice;

        public DefaultDeviceMeter()
        {
            m_Enumerator = new MMDeviceEnumerator();

            var devices = m_Enumerator.EnumerateAudioEndPoints(NAudio.CoreAudioApi.DataFlow.Capture, NAudio.CoreAudioApi.DeviceState.Active).ToArray();
            try
            {
                m_DefaultDevice = m_Enumerator.GetDefaultAudioEndpoint(NAudio.CoreAudioApi.DataFlow.Capture, NAudio.CoreAudioApi.Role.Console);
            }
            catch (COMException)
            {
                m_DefaultDevice = null;
            }

            m_SelectedDevice = m_DefaultDevice == null ? null : devices.FirstOrDefault(c=>c.ID== m_DefaultDevice.ID);
        }

        public int GetCurrentMicVolume()
        {
            if (m_SelectedDevice == null)
                return 0;

            // The scalar runs from 0.0 to 1.0, and the result is truncated, so 0.456 becomes 45.6
            // and then 45.
            return (int)(m_SelectedDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
        }

        public float MasterPeakValue
        {
            get {
                return ((m_SelectedDevice != null && m_SelectedDevice.AudioMeterInformation != null) ? m_SelectedDevice.AudioMeterInformation.MasterPeakValue : 0f);
            }
        }

        public void Dispose()
        {
            m_SelectedDevice?.Dispose();
            m_DefaultDevice?.Dispose();
            m_Enumerator?.Dispose();
        }
    }
}
