using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// One word item for vocabulary and spelling practice; Syllable and Disturb may be null when
    /// the data omits them.
    /// </summary>
    public class WordQuestionVo
    {
        /// <summary>
        /// 题型
        /// </summary>
        public TopicContentType Type { get; set; }

        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 音频地址
        /// </summary>
        public string Audio { get; set; }

        /// <summary>
        /// 音标
        /// </summary>
        public string Phonetic { get; set; }

        /// <summary>
        /// 注释
        /// </summary>
        public string Explain { get; set; }

        /// <summary>
        /// 例句
        /// </summary>
        public string Example { get; set; }

        /// <summary>
        /// 例句-英文
        /// </summary>
        public string ExampleEn { get; set; }

        /// <summary>
        /// 例句-中文
        /// </summary>
        public string ExampleCH { get; set; }

        /// <summary>
        /// 例句-图片
        /// </summary>
        public string ExampleImage { get; set; }

        /// <summary>
        /// 音节
        /// </summary>
        public List<string> Syllable { get; set; }

        /// <summary>
        /// 干扰项
        /// </summary>
        public List<string> Disturb { get; set; }

        /// <summary>
        /// 题目编号
        /// </summary>
        public int Number { get; set; }

        /// <summary>
        /// 在所属部分中的序号
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// 所属单词分组的序号
        /// </summary>
        public int GroupIndex { get; set; }

        /// <summary>
        /// 题目分数
        /// </summary>
        public decimal Score { get; set; }

        /// <summary>
        /// 用户分数
        /// </summary>
        public string UserScore { get; set; }

        /// <summary>
        /// 用户作答
        /// </summary>
        public string UserAnswer { get; set; }
    }
}
