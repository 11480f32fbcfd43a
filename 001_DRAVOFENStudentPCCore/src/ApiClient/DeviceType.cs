namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 设备类型
    /// </summary>
    public enum DeviceType
    {
    }
}
