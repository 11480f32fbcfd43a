/*
 * Turns a PaperInfo into a PaperController for written papers. Convert creates the controller from
 * the configuration. ConvertStepItem then walks groups and questions in file order, building one
 * QuestionStep per question with a display QuestionVo as its content, and stores the group views
 * and steps on the controller. GetQuestionStep returns empty child lists and throws if any item
 * has a recording type. GetQuestionVo maps only choice, picture choice, blank filling and answer
 * items, and each instance keeps the controller from its latest Convert call in a field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVOFEN.Utils;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
using DRAVOFEN.Student.PC.Model.Entities;
using DRAVOFEN.Student.PC.Model;


namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 笔试试卷步骤转换器
    /// </summary>
    /// <remarks></remarks>
    public class WriteStepConvertor
    {
        /// <summary>
        /// 返回给客户端的操作对象
        /// </summary>
        /// <remarks></remarks>
        private PaperController m_PaperProcess;

        /// <summary>
        /// 考试配置
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public TaskConfiguration Configuration { get; private set; }

        /// <summary>
        /// 把试卷信息转换为步骤
        /// </summary>
        /// <param name="paperContent"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public PaperController Convert(PaperInfo paperContent, TaskConfiguration configuration)
        {
            this.Configuration = configuration;
            // A new controller is made on each call and must be in m_PaperProcess before
            // ConvertStepItem, which stores groups and steps on it.
            m_PaperProcess = new PaperController(configuration);
            // The returned step list is not used here; the same steps have already been added to
            // the controller.
            ConvertStepItem(paperContent);
            return m_PaperProcess;
        }


        /// <summary>
        /// 转换步骤
        /// </summary>
        /// <param name="paperContent"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private List<IControllable> ConvertStepItem(PaperInfo paperContent)
        {
            var result = new List<IControllable>(); //试卷下的所有步骤
            var groupViews = new List<QuestionGroupVo>();
            //问题组
            foreach (var group in paperContent.Groups)
            {
                var viewGroup = new QuestionGroupVo()
                {
                    Title = group.Title,
                    QuesAudio = group.QuesAudio,
                    QuesTip = group.QuesTip,
                    QuesDesc = group.QuesDesc,
                    Questions = new List<QuestionVo>()
                };

                foreach (var question in group.ExamTopics)
                {
                    var steps = GetQuestionStep(question);
                    var questionVo = GetQuestionVo(question);
                    // The step gets null as its first argument plus the child list, and takes the
                    // question's UniqueID as its ID, linking the step to its view object.
                    var questionStep = new QuestionStep(null, steps);
                    questionStep.Content = questionVo;
                    questionStep.ID = question.UniqueID;
                    // The same QuestionVo instance serves as the step's Content and as the group
                    // view entry, so a change through one is visible through the other.
                    viewGroup.Questions.Add(questionVo);
                    result.Add(questionStep);
                }
                groupViews.Add(viewGroup);
            }


            // Groups and steps are set after the loop, and steps are added in one batch in
            // group-then-question order; for example, groups of 2 and 3 questions give 5 steps.
            m_PaperProcess.QuestionGroup = groupViews;
            m_PaperProcess.AddSteps(result);
            return result;
        }

        /// <summary>
        /// 创建试卷头步骤
        /// </summary>
        /// <param name="descr"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private IControllable GetQuestionDescrStep(string title, string descr, string audioText = null)
        {
            // The returned step carries the view's Vo as its content, while the view object
            // itself, with this controller as its renderer, is not returned.
            var view = new QuestionDescrView
            {
                ViewRenderer = this.m_PaperProcess,
                Vo = new QuestionDescrVo()
                {
                    Title = title,
                    Descr = descr,
                    AudioText = audioText,
                }
            };

            var normalStep = NormalStep.Create();
            return new SimpleStep(null, normalStep) { Content = view.Vo };
        }

        private List<IStep> GetQuestionStep(Question question)
        {
            var result = new List<IStep>();
            // A null or empty TopicInfoList gives an empty list here without error, but
            // GetQuestionVo still enumerates the list.
            if (question.TopicInfoList?.Count > 0)
            {
                foreach (var item in question.TopicInfoList)
                {
                    // A single item whose type reports IsRecording stops conversion of the whole
                    // paper.
                    if (item.Type.IsRecording())
                    {
                        throw new Exception("试卷包错误，请与管理员联系");
                    }
                }
            }
            return result;
        }

        private QuestionVo GetQuestionVo(Question question)
        {
            var items = new List<QuestionItemVoBase>();
            foreach (var item in question.TopicInfoList)
            {
                QuestionItemVoBase vo = null;
                switch (item.Type)
                {
                    case QuestionTypeV2.Choice:
                        vo = new ChoiceQuestionVo()
                        {
                            Options = item.Answers,
                            ReferenceAnswer = item.Correct
                        };
                        break;
                    case QuestionTypeV2.ChoicePicture:
                        vo = new ChoicePictureQuestionVo()
                        {
                            Options = item.Answers,
                            ReferenceAnswer = item.Correct
                        };
                        break;
                    case QuestionTypeV2.BlankFilling:
                        vo = new BlankFillingQuestionVo()
                        {
                            Count = item.ExampleAnswer.Count,
                            ReferenceAnswer = item.ExampleAnswer
                        };
                        break;
                    // Answer items here always use ExampleAnswer, never the key-word list that the
                    // resolver's own mapping prefers.
                    case QuestionTypeV2.Answer:
                        vo = new AnswerQuestionVo()
                        {
                            ReferenceAnswer = item.ExampleAnswer
                        };
                        break;
                    // Essay, Retell, Read and Subjective items, which the resolver's mapping
                    // accepts, all reach this exception.
                    default:
                        throw new Exception("不支持的题型");
                }
                vo.Id = item.UniqueID;
                vo.Number = item.ID;
                vo.Title = item.Title;
                vo.ImgPathArr = item.ImgList;
                vo.Score = item.Score;
                items.Add(vo);
            }
            // The result has no AudioPath set, unlike the QuestionVo built by the resolver.
            return new QuestionVo()
            {
                ID = question.UniqueID,
                AudioText = question.AudioText,
                Title = question.Title,
                Descr = question.Desc,
                ImgList = question.ImgList,
                Items = items
            };
        }
    }
}
