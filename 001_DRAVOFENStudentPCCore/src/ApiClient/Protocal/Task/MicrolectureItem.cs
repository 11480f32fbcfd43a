using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task
{
    /// <summary>
    /// 获取微课数据
    /// </summary>
    public class MicrolectureItem
    {
        /// <summary>
        /// 课程简介
        /// </summary>
        public string Brief { get; set; }
        /// <summary>
        /// 计费模式
        /// </summary>
        public int ChargeMode { get; set; }

        /// <summary>
        /// 课程Id
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// 是否有权限
        /// </summary>
        public bool IsPermit { get; set; }

        /// <summary>
        /// 封面图片
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 微课连接地址
        /// </summary>
        public string Url { get; set; }
    }
}
