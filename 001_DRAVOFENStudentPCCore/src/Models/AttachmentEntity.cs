using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.Models
{
    /// <summary>
    /// 附件实体
    /// </summary>
    public class AttachmentEntity
    {
        /// <summary>
        /// 附件类型
        /// </summary>
        public FileType FileType { get; set; }

        /// <summary>
        /// 附件ID
        /// 1.试卷附件；2.区域公用附件
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 区域ID
        /// 答题区域ID
        /// </summary>
        public Guid AreaId { get; set; }

        /// <summary>
        /// 试卷类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 子试卷ID
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// 是否是临时试卷（更新时用）
        /// 用于更新，更新的临时试卷或者过期试卷，会将本地的那份试卷附件也更新掉
        /// </summary>
        public bool IsCover { get; set; }

        /// <summary>
        /// 远程文件信息
        /// </summary>
        public RemoteFileInfo RemoteFile { get; set; }

        /// <summary>
        /// 本地路径
        /// </summary>
        public string LocalPath { get; set; }

    }
}
