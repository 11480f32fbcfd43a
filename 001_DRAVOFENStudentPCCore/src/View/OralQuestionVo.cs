using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 口语类型的题
    /// </summary>
    public abstract class OralQuestionVo : QuestionItemVoBase
    {
        /// <summary>
        /// 用户录音文件路径
        /// </summary>
        public string UserAnswerPath { get; set; }

        /// <summary>
        /// 参考答案
        /// 复述题(文本) 、 朗读题(音频路径)
        /// </summary>
        public string ReferenceAnswer { get; set; }
    }
}
