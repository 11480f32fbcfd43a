using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject
{
    /// <summary>
    /// 获取教材章节请求
    /// </summary>
    public class MaterialList : AbstractRequest<List<Material>>
    {
        /// <summary>
        /// The request is typed to a plain list, so MaterialListResponse is not what it
        /// deserializes to.
        /// </summary>
        public override string GetApiPath()
        {
            return "api/V2/System/MaterialList";
        }
    }

    /// <summary>
    /// 获取教材章节响应
    /// </summary>
    public class MaterialListResponse
    {
        /// <summary>
        /// 数据
        /// </summary>
        public List<Material> Data { get; set; }
    }

    /// <summary>
    /// 章节
    /// </summary>
    public class Material
    {
        /// <summary>
        /// 章节ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Chapter title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Sections under this chapter.
        /// </summary>
        public MaterialItem[] Materials{ get; set; }
    }

    /// <summary>
    /// 节
    /// </summary>
    public class MaterialItem
    {
        /// <summary>
        /// 节ID
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Section title.
        /// </summary>
        public string Title { get; set; }
    }
}
