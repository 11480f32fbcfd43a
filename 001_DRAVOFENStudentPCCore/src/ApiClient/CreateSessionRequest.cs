using Newtonsoft.Json;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 创建 新的Sesssion 请求。
    /// </summary>
    public class CreateSessionRequest : AbstractRequest<CreateSessionResponse>
    {
        /// <summary>
        /// Api 路径
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/Session/Create";
        }

		private string m_Key ="YOUR_CLIENT_KEY";

		/// <summary>
		/// 客户端类签名Key
		/// </summary>
		public string ClientKey
		{
			get { return m_Key;}
			// The key is sent as a property of the JSON body.
			set  {  m_Key = value;}
		}

        /// <summary>
        /// 获取或设置 设备类型
        /// </summary>
        public DeviceType DeviceType
        {
            get;set;
        }

        /// <summary>
        /// 获取或设置上一个SessionId
        /// </summary>
        public string LastSessionID { get; set; }

        /// <summary>
        /// 获取或设置客户端版本...
        /// </summary>
        public int VersionCode { get; set; } = Setting.AppVersionIndex;

        /// <summary>
        /// 协议版本
        /// </summary>
        public int ProtocolVersion { get; set; } = 2;
    }
}
