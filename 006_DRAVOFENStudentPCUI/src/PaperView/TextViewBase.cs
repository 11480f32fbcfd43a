/*
 * Base for passage views whose content is a TextQuestionVo. GetPlayFile resolves the item's model
 * audio through GetTaskFile. SaveAnswer records a recording path on the item and queues it on the
 * current task's paper controller.
 */
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 课文题目视图基类：CurrentContent 为 TextQuestionVo（一句或全文）
    /// </summary>
    public class TextViewBase : QuestionViewBase
    {
        protected TextQuestionVo TextVo
        {
            get { return this.CurrentContent as TextQuestionVo; }
        }

        /// <summary>
        /// 示范音频（试卷包中的句子或全文音频）
        /// </summary>
        public virtual FileCache GetPlayFile()
        {
            return GetTaskFile(this.TextVo?.Audio);
        }

        /// <summary>
        /// 保存录音作答，由试卷控制器的答案提交器交给服务器评分
        /// </summary>
        public virtual void SaveAnswer(string path)
        {
            var vo = this.TextVo;
            // Without content or with an empty path nothing is stored or queued.
            if (vo == null || string.IsNullOrEmpty(path))
            {
                return;
            }
            vo.UserAnswer = path;
            // Both null-conditionals skip queueing when there is no current task or controller,
            // while the path stays on the item.
            ExamManager.Instance.CurrentTaskInfo?.PaperController?.SaveAnswer(new QueueAnswer()
            {
                Id = vo.Id,
                No = vo.Number,
                TopicType = vo.Type,
                UserAnswer = path
            });
        }
    }
}
