using System.IO;
using Vlc.DotNet.Forms;

namespace DRAVOFEN.Student.PC.UI.Components
{
    /// <summary>
    /// 视频播放器：创建播放视频流的控件
    /// </summary>
    public class VlcVideoPlayer
    {
        /// <summary>
        /// Gives a control that holds the stream as its media; the caller sizes it, adds it to a
        /// container and starts it.
        /// </summary>
        public VlcControl InitControl(Stream stream)
        {
            var control = new VlcControl();
            control.BeginInit();
            control.EndInit();
            control.SetMedia(stream);
            return control;
        }
    }
}
