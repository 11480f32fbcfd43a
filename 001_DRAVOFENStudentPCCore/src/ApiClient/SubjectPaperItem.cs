using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    /// <summary>
    /// 专项试卷项
    /// </summary>
    /// <seealso cref="DRAVOFEN.Student.PC.Core.ApiClient.SubjectPaperReponse" />
    public class SubjectPaperItem
    {
        /// <summary>
        /// 专项练习试卷ID
        /// </summary>
        public Guid SubjectPaperId { get; set; }

        /// <summary>
        /// 专项文集卷名称
        /// </summary>
        public string ShowPaperName { get; set; }

        /// <summary>
        /// 试卷ID
        /// </summary>
        public Guid MIVOTOPaperId { get; set; }

        /// <summary>
        /// 州域ID... 
        /// </summary>
        public Guid AreaID { get; set; }

        /// <summary>
        /// 试卷名称
        /// </summary>
        public string PaperName { get; set; }

        /// <summary>
        /// 该试卷是否购买
        /// </summary>
        public bool IsChargePaper { get; set; }

        /// <summary>
        /// 如果用户做过这个任务,使用过的任务ID
        /// </summary>
        public Guid? TaskLogId { get; set; }

        /// <summary>
        /// 用户完成这个测试的时间
        /// </summary>
        public DateTime? CompleteTime { get; set; }

        /// <summary>
        /// 用户得分
        /// </summary>
        public decimal? UserScore { get; set; }

        /// <summary>
        /// 任务完成状态
        /// </summary>
        public bool Completed { get; set; }

        /// <summary>
        /// 试卷是否已锁定，未购买会锁定
        /// </summary>
        public bool Locked { get; set; }

        /// <summary>
        /// 排序码
        /// </summary>
        public int Sort { get; set; }

        /// <summary>
        /// 试卷所属状态 
        /// </summary>
        public TaskLogModelItem Log { get; set; }

        /// <summary>
        /// 关联的微课
        /// </summary>
        public Protocal.Task.MicrolectureItem MicrolectureItem { get; set; }

        /// <summary>
        /// 是否目录（目录下的试卷在 Papers 中）
        /// </summary>
        public bool IsCatalog { get; set; }

        /// <summary>
        /// 展示方式
        /// </summary>
        public SubjectItemType ShowType { get; set; }

        /// <summary>
        /// 目录ID，按目录取试卷时传回
        /// </summary>
        public int CatalogId { get; set; }

        /// <summary>
        /// 目录名称
        /// </summary>
        public string CatalogName { get; set; }

        /// <summary>
        /// 目录下的试卷
        /// </summary>
        public SubjectPaperItem[] Papers { get; set; }
    }
}
