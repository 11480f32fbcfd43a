/*
 * Reads an exam package through the base resolver and deserializes its exam.json into a PaperInfo.
 * From that it builds a list of group and question view objects for display, and a PaperController
 * whose steps drive the exam. ExtractBefore rejects archives without exam.json, and ExtractAfter
 * fills Content, Details and PaperController; until it runs they stay null. The paper type of
 * ExamManager's current task decides which converter builds the controller, so that task must be
 * set before extraction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DRAVOFEN.Student.PC.Core.TaskProgress;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.Core.Manager;
using Newtonsoft.Json;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;


namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 试卷包解析器
    /// </summary>
    public class PaperPackageResolverV2 : PaperPackageResolver, IDisposable
    {
        /// <summary>
        /// 试卷内容文件名
        /// </summary>
        private const string PACKAGE_CONTENT_FILE_NAME = "exam.json";
        /// <summary>
        /// 试卷控制器
        /// </summary>
        private PaperController m_PaperController;
        /// <summary>
        /// 试卷明细（仅供客户端显示，解析目录结构时调用）
        /// </summary>
        private List<QuestionGroupVo> m_Details;

        #region 属性
        /// <summary>
        /// 试卷信息
        /// </summary>
        public PaperInfo Content { get; private set; }

        /// <summary>
        /// 试卷包解析器（仅提供给解析过程使用，后续依赖试卷包解析器的模块迁移出来）
        /// </summary>
        public override PaperController PaperController
        {
            get { return m_PaperController; }
        }

        public override List<QuestionGroupVo> Details
        {
            get
            {
                return m_Details;
            }
        }

        #endregion

        public PaperPackageResolverV2(Guid id, string path, string pwd = null)
            : base(id, path, pwd)
        {
        }

        protected override void ExtractBefore()
        {
            base.ExtractBefore();
            // Fails before extraction when the archive lists no entry named exam.json, so
            // ReadContent can rely on that entry being present.
            if (!Extractor.ArchiveFileNames.Contains(PACKAGE_CONTENT_FILE_NAME))
            {
                throw new InvalidPackageException();
            }
        }

        protected override void ExtractAfter()
        {
            base.ExtractAfter();
            // Content must be assigned first, because GetPaperDetails and both converters read it.
            Content = ReadContent();
            m_Details = GetPaperDetails(Content);

            // Ability-factor papers go through StepConvertor; every other paper type goes through
            // WriteStepConvertor, which rejects recording item types and maps only choice, picture
            // choice, blank filling and answer items. Both converters receive the configuration
            // built from the current task.
            if (ExamManager.Instance.CurrentTaskInfo.CoverItem.Type == PaperType.AbilityFactor)
            {
                var factorConverter = new StepConvertor();
                this.m_PaperController = factorConverter.Convert(Content, TaskConfiguration.Get(ExamManager.Instance.CurrentTaskInfo));

            }
            else
            {
                var convertor = new WriteStepConvertor();
                this.m_PaperController = convertor.Convert(Content, TaskConfiguration.Get(ExamManager.Instance.CurrentTaskInfo));
            }
        }

        /// <summary>
        /// 读试卷信息
        /// </summary>
        /// <returns></returns>
        /// <exception cref="InvalidPackageException"></exception>
        private PaperInfo ReadContent()
        {
            string str;
            var paper = this.ReadFile(PACKAGE_CONTENT_FILE_NAME);
            // The raw package bytes are decoded as UTF-8 text before JSON parsing.
            str = new UTF8Encoding(false).GetString(paper.Content);
            PaperInfo paperContent;
            // Any parse failure is wrapped in InvalidPackageException with the original as its
            // inner exception.
            try
            {
                paperContent = JsonConvert.DeserializeObject<PaperInfo>(str);
            }
            catch (Exception e)
            {
                throw new InvalidPackageException("获得包内容失败，请于管理员联系！", e);
            }

            // A JSON body of null deserializes without error to null, so it is rejected here.
            if (paperContent == null)
            {
                throw new InvalidPackageException();
            }
            // A paper with a null or empty group list fails with a plain Exception rather than
            // InvalidPackageException, so callers that catch only the latter will not catch this
            // case.
            if (paperContent.Groups == null || paperContent.Groups.Count == 0)
            {
                throw new Exception("没有考题");
            }
            return paperContent;
        }


        /// <summary>
        /// 取试卷结构（供客户端显示）
        /// </summary>
        /// <returns></returns>
        private List<QuestionGroupVo> GetPaperDetails(PaperInfo paperContent)
        {
            var groups = new List<QuestionGroupVo>();
            // Details follow the group and question order of exam.json; each group's ExamTopics
            // and each question's TopicInfoList are enumerated without null checks.
            foreach (var group in paperContent.Groups)
            {
                var groupVo = new QuestionGroupVo()
                {
                    Title = group.Title,
                    QuesAudio = group.QuesAudio,
                    QuesTip = group.QuesTip,
                    QuesDesc = group.QuesDesc,
                    Questions = new List<QuestionVo>()
                };

                foreach (var question in group.ExamTopics)
                {
                    var questionVo = GetQuestionVo(question);
                    groupVo.Questions.Add(questionVo);
                }
                groups.Add(groupVo);
            }

            return groups;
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
                    // For answer items the key-word list is used when it has at least one entry,
                    // otherwise the full example answers; for example, keys ["tree"] are used
                    // instead of answers ["There is a tree."].
                    case QuestionTypeV2.Answer://简答题
                        vo = new AnswerQuestionVo()
                        {
                            ReferenceAnswer = item.ExampleAnswerKey?.Count > 0 ? item.ExampleAnswerKey : item.ExampleAnswer
                        };
                        break;
                    case QuestionTypeV2.Essay://作文题
                        vo = new EssayQuestionVo()
                        {
                            ReferenceAnswer = string.Join("\r\n", item.ExampleAnswer)
                        };
                        break;
                    case QuestionTypeV2.Retell://复述题
                        vo = new RetellQuestionVo()
                        {
                            ReferenceAnswer = item.ExampleContent
                        };
                        break;
                    // Read items carry no reference answer; only the common fields set after the
                    // switch apply.
                    case QuestionTypeV2.Read://朗读
                        vo = new ReadQuestionVo()
                        {
                        };
                        break;
                    //单元客观能力题-主观题
                    case QuestionTypeV2.Subjective:
                        vo = new EssayQuestionVo()
                        {
                            ReferenceAnswer = string.Join("\r\n", item.ExampleAnswer)
                        };
                        break;
                    // Any other item type aborts building the whole paper's details.
                    default:
                        throw new Exception("不支持的题型");
                }
                // vo is non-null here because every case either assigns it or throws.
                vo.Id = item.UniqueID;
                vo.Number = item.ID;
                vo.Title = item.Title;
                vo.ImgPathArr = item.ImgList;
                vo.Score = item.Score;
                items.Add(vo);
            }
            return new QuestionVo()
            {
                ID = question.UniqueID,
                AudioText = question.AudioText,
                AudioPath = question.AudioPath,
                Title = question.Title,
                Descr = question.Desc,
                ImgList = question.ImgList,
                Items = items
            };
        }


        /// <summary>
        /// 创建试卷包解析器
        /// </summary>
        /// <returns></returns>
        public static PaperPackageResolverV2 Create(TaskInfo taskInfo, string pwd = null)
        {
            // The paper id comes from the task's cover item and the package path from its paper
            // info; pwd is passed on to the base resolver.
            return new PaperPackageResolverV2(
                taskInfo.CoverItem.PaperID,
                taskInfo.PaperInfo.PaperPath, pwd);
        }
    }
    /// <summary>
    /// Shape of a text paper, with its own audio and a flat list of TextItem entries instead of
    /// PaperInfo's groups.
    /// </summary>
    public class TextPaperInfo
    {
        public Guid UniqueID { get; set; }

        public string Title { get; set; }

        public string AudioPath { get; set; }
        public string AudioText { get; set; }

        public List<TextItem> TopicInfoList { get; set; }
    }

    public class TextItem
    {
        public Guid UniqueID { get; set; }
        public string Title { get; set; }

        public string Role { get; set; }

        public string Remark { get; set; }

        public decimal Score { get; set; }

        public string Audio { get; set; }

        public string ExampleAnswer { get; set; }
    }
}
