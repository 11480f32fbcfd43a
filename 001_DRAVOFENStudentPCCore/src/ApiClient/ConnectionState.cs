namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 连接状态
    /// </summary>
    public enum ConnectionState
    {
    }
}
