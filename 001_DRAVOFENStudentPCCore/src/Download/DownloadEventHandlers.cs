namespace DRAVOFEN.Student.PC.Core.Download
{
    /// <summary>
    /// 下载异常事件的处理程序
    /// </summary>
    public delegate void ExceptionEventHandler(DownloadFileTask sender, ExceptionEventArgs e);

    /// <summary>
    /// 下载状态改变事件的处理程序
    /// </summary>
    public delegate void StateChangedEventHandler(DownloadFileTask sender, StateChangedEventArgs e);

    /// <summary>
    /// 接收数据事件的处理程序
    /// </summary>
    public delegate void DataReceivedEventHandler(DownloadFileTask sender, DataReceivedEventArgs e);
}
