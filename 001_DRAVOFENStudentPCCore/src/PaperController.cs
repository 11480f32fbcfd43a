/*
 * Top-level controller for one exam paper. Its children are IControllable sections, which
 * StepConvertor builds as message, group description, question and end sections, and the base
 * class runs them in order. It holds the student's answers in m_AnswerDict, keyed by item Guid.
 * Each submitted answer is also queued on AnswerSubmitter, tagged with TaskLogID and PaperType
 * from Configuration.TaskInfo. Events from the children of its sections are relayed as the
 * LeafItem* events. Section views render through this object, and it forwards those calls to
 * ViewRenderer when one is attached.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DRAVOFEN.Student.PC.Core.Manager;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
    using DRAVOFEN.Student.PC.Core.View;
    using DRAVOFEN.Student.PC.Model;

    /// <summary>
    /// 试卷进度信息
    /// </summary>
    public class PaperController : AbstractControllable<IControllable>, IViewRenderer
    {
        /// <summary>
        /// The constructor chains with an empty array so that AnswerSubmitter is still created. The
        /// sections are supplied later through AddSteps.
        /// </summary>
        public PaperController(TaskConfiguration configuration) : this(new IControllable[0])
        {
            this.Configuration = configuration;
        }

        /// <summary>
        /// 包含必要信息
        /// </summary>
        public TaskConfiguration Configuration { get; private set; }

        /// <summary>
        /// 用户答案
        /// </summary>
        private Dictionary<Guid, object> m_AnswerDict = new Dictionary<Guid, object>();

        /// <summary>
        /// 互斥锁
        /// </summary>
        private readonly object m_Lock = new object();

        /// <summary>
        /// 答案提交器
        /// </summary>
        public AnswerSubmitter AnswerSubmitter { get; private set; }

        /// <summary>
        /// m_Lock here is separate from the base class's private lock. It serialises answer writes
        /// and Dispose, not step switching.
        /// </summary>
        public PaperController(IEnumerable<IControllable> steps)
            : base(steps)
        {
            AnswerSubmitter = new AnswerSubmitter();
        }

        /// <summary>
        /// 视图渲染器
        /// </summary>
        public IViewRenderer ViewRenderer { get; set; }

        /// <summary>
        /// 考试分组
        /// </summary>
        public IEnumerable<QuestionGroupVo> QuestionGroup { get; set; }

        /// <summary>
        /// 试题集合
        /// </summary>
        public IEnumerable<QuestionItemVoBase> QuestionItems
        {
            // The property flattens groups, then questions, then items, in paper order, and builds
            // a new array on every read. A null QuestionGroup yields an empty array.
            get
            {
                var qg = this.QuestionGroup;
                if (qg == null)
                {
                    return new QuestionItemVoBase[] { };
                }

                var result = new List<QuestionItemVoBase>();
                foreach (var group in qg)
                {
                    foreach (var q in group.Questions)
                    {
                        foreach (var qItem in q.Items)
                        {
                            result.Add(qItem);
                        }
                    }
                }
                return result.ToArray();
            }
        }

        #region

        /// <summary>
        /// 所有叶子步骤开始时
        /// </summary>
        public event EventHandler LeafItemStarting;
        /// <summary>
        /// 所有叶子步骤开始后
        /// </summary>
        public event EventHandler LeafItemStarted;
        /// <summary>
        /// 所有叶子步骤停止时
        /// </summary>
        public event EventHandler LeafItemStoping;
        /// <summary>
        /// 所有叶子步骤结束时
        /// </summary>
        public event EventHandler LeafItemStoped;
        /// <summary>
        /// 所有叶子步骤完成时
        /// </summary>
        public event EventHandler LeafItemFinishing;
        /// <summary>
        /// 所有叶子步骤完成时
        /// </summary>
        public event EventHandler LeafItemFinished;

        #endregion

        /// <summary>
        /// The base method subscribes to each section's own events, which become Item*. This loop
        /// subscribes to each section's Item* events, which become LeafItem*, so leaf events carry
        /// a step one level below the sections as sender. It attaches handlers to every entry in
        /// Steps, not only the new ones. During base construction, Steps is empty, so nothing is
        /// attached.
        /// </summary>
        public override void AddSteps(IEnumerable<IControllable> steps)
        {
            base.AddSteps(steps);

            foreach (var step in Steps)
            {
                step.ItemStarting += (sender, e) =>
                {
                    if (LeafItemStarting != null)
                    {
                        LeafItemStarting(sender, e);
                    }
                };
                step.ItemStarted += (sender, e) =>
                {
                    if (LeafItemStarted != null)
                    {
                        LeafItemStarted(sender, e);
                    }
                };
                step.ItemStoping += (sender, e) =>
                {
                    if (LeafItemStoping != null)
                    {
                        LeafItemStoping(sender, e);
                    }
                };
                step.ItemStoped += (sender, e) =>
                {
                    if (LeafItemStoped != null)
                    {
                        LeafItemStoped(sender, e);
                    }
                };
                step.ItemFinishing += (sender, e) =>
                {
                    if (LeafItemFinishing != null)
                    {
                        LeafItemFinishing(sender, e);
                    }
                };
                step.ItemFinished += (sender, e) =>
                {
                    if (LeafItemFinished != null)
                    {
                        LeafItemFinished(sender, e);
                    }
                };
            }
        }
        /// <summary>
        /// An answer counts as given only when it exists and its ToString is non-empty. A stored
        /// empty string or null therefore reads as unanswered.
        /// </summary>
        public bool IsAsnwered(Guid id)
        {
            var obj = GetAnswer(id);
            if (obj == null)
            {
                return false;
            }
            var str = obj.ToString();
            return !string.IsNullOrEmpty(str);
        }
        /// <summary>
        /// Guid.Empty returns null without a lookup. Reads here do not take m_Lock.
        /// </summary>
        public object GetAnswer(Guid id)
        {
            if (id == Guid.Empty)
            {
                return null;
            }

            object result = null;
            if (this.m_AnswerDict.TryGetValue(id, out result)) return result;
            return null;
        }

        /// <summary>
        /// 初始化考试记录
        /// </summary>
        /// <param name="dic"></param>
        public void InitAnswers(Dictionary<Guid, object> dic)
        {
            // A null or empty dictionary leaves the current answers in place. Otherwise the
            // caller's dictionary object becomes the store, so later saves write into it.
            if (dic == null || dic.Count < 1) return;

            m_AnswerDict = dic;
        }

        /// <summary>
        /// 保存用户答案(语音版)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="tcType"></param>
        /// <param name="answer"></param>
        /// <param name="score"></param>
        public void SaveAnswer(Guid id, TopicContentType tcType, object answer, decimal score = 0)
        {
            // Without TaskInfo, the answer is neither stored locally nor queued. The queued record
            // takes its recording flag from the content type, and carries a score but no question
            // type.
            TaskInfo info = this.Configuration.TaskInfo;
            if (info == null) return;

            lock (m_Lock)
            {
                m_AnswerDict[id] = answer;
                if (this.AnswerSubmitter != null)
                    this.AnswerSubmitter.Enqueue(new QueueAnswer[] { new QueueAnswer() { Id = id, LogId = info.TaskLogID, Type = info.PaperType, IsRecording = tcType.IsRecording(), UserAnswer = answer, UserScore = score } });
            }
        }

        /// <summary>
        /// 保存用户答案(视频版)
        /// </summary>
        /// <param name="id"></param>
        /// <param name="qType"></param>
        /// <param name="no"></param>
        /// <param name="total"></param>
        /// <param name="answer"></param>
        public void SaveAnswer(Guid id, QuestionType qType, int no, decimal total, object answer)
        {
            // This overload queues the question type, number and total, but no score, and derives
            // the recording flag from qType.
            TaskInfo info = this.Configuration.TaskInfo;
            if (info == null) return;

            lock (m_Lock)
            {
                m_AnswerDict[id] = answer;
                if (this.AnswerSubmitter != null)
                    this.AnswerSubmitter.Enqueue(new QueueAnswer[] { new QueueAnswer() { Id = id, LogId = info.TaskLogID, Type = info.PaperType, IsRecording = qType.IsRecording(), QuestionType = qType, UserAnswer = answer, No = no, Total = total } });
            }
        }

        /// <summary>
        /// 保存并提交用户答案
        /// </summary>
        public void SaveAnswer(Model.QueueAnswer answer)
        {
            // All fields are copied from the given answer except LogId and Type, which are always
            // replaced with the values from the current TaskInfo.
            TaskInfo info = this.Configuration.TaskInfo;
            if (info == null) return;

            lock (m_Lock)
            {
                m_AnswerDict[answer.Id] = answer.UserAnswer;
                if (this.AnswerSubmitter != null)
                    this.AnswerSubmitter.Enqueue(new QueueAnswer[] { new QueueAnswer() { Id = answer.Id, LogId = info.TaskLogID, Type = info.PaperType, IsRecording = answer.IsRecording, QuestionType = answer.QuestionType, TopicType = answer.TopicType, UserAnswer = answer.UserAnswer, UserScore = answer.UserScore, No = answer.No, Total = answer.Total } });
            }
        }

        /// <summary>
        /// 只保存用户答案，不提交（草稿）
        /// </summary>
        public void SaveUnSubmitAnswer(Model.QueueAnswer answer)
        {
            // This stores the answer locally without checking TaskInfo or queuing, so GetAnswer
            // and IsAsnwered see it but the submitter does not.
            lock (m_Lock)
            {
                m_AnswerDict[answer.Id] = answer.UserAnswer;
            }
        }

        /// <summary>
        /// 结束全部步骤：停止当前步骤并完成试卷
        /// </summary>
        public void FinishAll()
        {
            // The caller hands the paper in itself, so finishing does not run the finished action
            // (which hands it in) again.
            FinishedAction = null;
            // TotalCount is one past the last index, so SetStep stops the running section, finds
            // no step at that index, and calls Finish.
            SetStep(TotalCount);
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public override void Dispose()
        {
            lock (m_Lock)
            {
                // base.Stop stops the running section. The submitter is then disposed and cleared,
                // so later SaveAnswer calls only update m_AnswerDict.
                base.Stop();
                if (this.AnswerSubmitter != null)
                {
                    this.AnswerSubmitter?.Dispose();
                    this.AnswerSubmitter = null;
                }
            }
        }

        /// <summary>
        /// 通过 UniqueId 获取对应进度的进度索引
        /// </summary>
        /// <param name="uniqueId"></param>
        /// <returns></returns>
        public int GetProgressIndex(Guid uniqueId)
        {
            // A not-found id also returns 0, which cannot be told apart from a match on the first
            // step.
            int result = 0;
            if (uniqueId == Guid.Empty)
            {
                return result;
            }
            if (this.Steps == null)
            {
                return result;
            }

            for (int i = 0; i < this.Steps.Count; i++)
            {
                var qStep = this.Steps[i] as QuestionStep;
                if (qStep == null) continue;
                var content = qStep.Content;
                if (content == null) continue;
                // Each QuestionStep's Content (a QuestionVo from StepConvertor) is serialised, and
                // the id is searched for as text. Json.NET writes a Guid in the same lowercase
                // hyphenated form as Guid.ToString(), so a match on the question ID or on any item
                // Id inside it selects that step.
                string contentJsonStr = JsonConvert.SerializeObject(content);
                if (string.IsNullOrEmpty(contentJsonStr)) continue;
                if (!contentJsonStr.Contains(uniqueId.ToString())) continue;
                result = i;
                break;
            }

            return result;
        }

        #region IViewRenderer 实现
        /// <summary>
        /// These explicit members let views created by StepConvertor render through the controller
        /// before any UI is attached. Calls made while ViewRenderer is null are dropped.
        /// </summary>
        void IViewRenderer.RenderSimpleMessage(SimpleMessageVo vo)
        {
            if (this.ViewRenderer != null)
            {
                this.ViewRenderer.RenderSimpleMessage(vo);
            }
        }

        void IViewRenderer.RenderQuestionDescr(SimpleMessageVo vo)
        {
            if (this.ViewRenderer != null)
            {
                this.ViewRenderer.RenderQuestionDescr(vo);
            }
        }

        void IViewRenderer.RenderQuestion(QuestionVo vo)
        {
            if (this.ViewRenderer != null)
            {
                this.ViewRenderer.RenderQuestion(vo);
            }
        }

        void IViewRenderer.RenderStep(IStep step)
        {
            if (this.ViewRenderer != null)
            {
                this.ViewRenderer.RenderStep(step);
            }
        }
        #endregion
    }
}
