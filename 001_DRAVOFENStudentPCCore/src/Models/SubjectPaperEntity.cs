using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.Models
{
    /// <summary>
    /// Paper entry shown in lists; TaskLogId and UserScore are null while no attempt is logged.
    /// </summary>
    public class SubjectPaperEntity
    {
        /// <summary>
        /// 试卷类型
        /// </summary>
        public PaperType Type { get; set; }

        /// <summary>
        /// 子试卷ID
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// RC,初级长篇RC,初级短篇  
        ///父试卷名
        /// </summary>
        public string SubjectName { get; set; }

        /// <summary>
        /// RC(1)  RC(2)  RC(3)
        /// V3 新增-为了显示
        /// </summary>
        public string ShowPaperName { get; set; }

        /// <summary>
        /// RC-1,RC-2,RC-3
        /// 试卷ID （新字段）
        /// </summary>
        public Guid MIVOTOPaperId { get; set; }

        /// <summary>
        /// RC-1,RC-2,RC-3
        /// 试卷ID 
        /// </summary>
        public Guid AreaID { get; set; }

        /// <summary>
        /// RC-O
        /// 新字段
        /// </summary>
        public string PaperName { get; set; }


        /// <summary>
        /// 任务ID
        /// </summary>
        public Guid? TaskLogId { get; set; }



        /// <summary>
        /// 得分
        /// </summary>
        public decimal? UserScore { get; set; }


        /// <summary>
        /// 是否已完成
        /// </summary>
        public bool Completed { get; set; }


        /// <summary>
        /// 是否已锁定
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// 日志信息
        /// </summary>
        public TaskLogModelItem Log { get; set; }

        /// <summary>
        /// 单词练习的段落ID
        /// </summary>
        public Guid PartId { get; set; }

        /// <summary>
        /// 关联的微课
        /// </summary>
        public ApiClient.Protocal.Task.MicrolectureItem MicrolectureItem { get; set; }

        /// <summary>
        /// 是否目录
        /// </summary>
        public bool IsCatalog { get; set; }

        /// <summary>
        /// 展示方式
        /// </summary>
        public SubjectItemType ShowType { get; set; }

        /// <summary>
        /// 目录ID
        /// </summary>
        public int CatalogId { get; set; }

        /// <summary>
        /// 目录名称
        /// </summary>
        public string CatalogName { get; set; }

        /// <summary>
        /// 目录下的试卷
        /// </summary>
        public List<SubjectPaperEntity> Papers { get; set; }
    }
}
