using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 试题条目数据
    /// </summary>
    public abstract class QuestionItemVoBase
    {
        /// <summary>
        /// Each concrete item fixes its own type, so the type cannot be set from data.
        /// </summary>
        public abstract QuestionType Type { get; }

        /// <summary>
        /// Id  
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }


        /// <summary>
        /// 图片
        /// </summary>
        public string ImgPath { get; set; }


        /// <summary>
        /// 图片列表
        /// </summary>
        public IEnumerable<string> ImgPathArr { get; set; }


        /// <summary>
        /// 编号
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 得分
        /// </summary>
        public decimal UserScore { get; set; }
    }
}
