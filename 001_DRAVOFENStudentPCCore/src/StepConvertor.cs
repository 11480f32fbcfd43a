/*
 * Builds a PaperController from a PaperInfo package. Convert creates the controller first so that
 * views can render through it. ConvertStepItem then lays out the sections in paper order: an
 * optional paper introduction, then for each group an optional description followed by one
 * QuestionStep per question, then an optional closing audio. It sets the group view models and
 * adds all sections in one AddSteps call. Each question's step list follows a fixed order:
 * question audio and reading time, main audio, reporting audio, preparation time, record prompt,
 * then either a recording sequence or a timed answer wait.
 */
namespace DRAVOFEN.Student.PC.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using DRAVOFEN.Student.PC.Core.TaskProgress.Step;
    using DRAVOFEN.Student.PC.Core.View;
    using DRAVOFEN.Student.PC.Model;

    public class StepConvertor
    {
        #region Para

        /// <summary>
        /// 读题时间
        /// </summary>
        private const string STEP_DESCR_READ_QUESTION_TIME = "读题时间";
        /// <summary>
        /// 准备时间
        /// </summary>
        private const string STEP_DESCR_READY_TIME = "准备时间";
        /// <summary>
        /// 答题时间
        /// </summary>
        private const string STEP_DESCR_ANSWER = "答题时间";
        /// <summary>
        /// 正在播放
        /// </summary>
        private const string STEP_DESCR_PLAY_AUDIO = "正在播放";
        /// <summary>
        /// 开始录音
        /// </summary>
        private const string STEP_DESCR_START_RECORDING = "开始录音";
        /// <summary>
        /// 正在录音
        /// </summary>
        private const string STEP_DESCR_RECORDING = "正在录音";
        /// <summary>
        /// 停止录音
        /// </summary>
        private const string STEP_DESCR_STOP_RECORDING = "停止录音";
        /// <summary>
        /// 考试结束
        /// </summary>
        private const string STEP_DESCR_TASK_END = "考试结束";

        #endregion Para

        /// <summary>
        /// 考试流程管理
        /// </summary>
        private PaperController m_PaperProcess;
        /// <summary>
        /// 必要信息
        /// </summary>
        public TaskConfiguration Configuration { get; private set; }
        /// <summary>
        /// 生成进度信息
        /// </summary>
        /// <param name="paperContent">试卷包内容</param>
        /// <param name="configuration">试卷运行依赖项</param>
        public PaperController Convert(PaperInfo paperContent, TaskConfiguration configuration)
        {
            // Configuration must be set before ConvertStepItem, because every step factory call
            // reads AudioPlayerFactory or AudioRecorderFactory from it.
            this.Configuration = configuration;
            // The controller exists before any view is built, because the views use m_PaperProcess
            // as their ViewRenderer.
            this.m_PaperProcess = new PaperController(configuration);
            this.ConvertStepItem(paperContent);
            return this.m_PaperProcess;
        }

        /// <summary>
        /// 将模型转换为进度对象
        /// </summary>
        /// <param name="paperContent">试卷包内容</param>
        /// <returns></returns>
        private IEnumerable<IControllable> ConvertStepItem(PaperInfo paperContent)
        {
            var allSteps = new List<IControllable>();
            //试卷一级描述
            if (!(string.IsNullOrEmpty(paperContent.Desc) && string.IsNullOrEmpty(paperContent.Audio)))
            {
                // An introduction section is added when either Desc or Audio is non-empty. Desc
                // becomes the view title, and the description is left empty.
                var step = GetSimpleMessageStep(paperContent.Desc, string.Empty, paperContent.Audio);
                allSteps.Add(step);
            }

            #region 试题步骤
            var groups = new List<QuestionGroupVo>();
            // Each group produces one QuestionGroupVo. Questions are appended to it and to
            // allSteps in the same order.
            foreach (var group in paperContent.Groups)
            {
                var vo = new QuestionGroupVo
                {
                    Title = group.Title,
                    QuesAudio = group.QuesAudio,
                    QuesTip = group.QuesTip,
                    QuesDesc = group.QuesDesc,
                    Questions = new List<QuestionVo>()
                };

                //分组二级描述
                if (!string.IsNullOrEmpty(group.QuesTip) && !string.IsNullOrEmpty(group.QuesAudio))
                {
                    // A description section needs both QuesTip and QuesAudio. If either is empty,
                    // no section is added, although the group view model still carries both
                    // values.
                    IControllable questionDescr = GetQuestionDescrStep(group.QuesTip, group.QuesDesc, group.QuesAudio);
                    allSteps.Add(questionDescr);
                }

                //问题步骤
                foreach (Question question in group.ExamTopics)
                {
                    // This can throw for an invalid package, which aborts the whole conversion.
                    List<IStep> stepList = GetQuestionStep(question);

                    //问题视图展示
                    QuestionVo vM = GetQuestionVo(question);
                    // allSteps.Count is the index this question's section will have, because the
                    // controller starts with no steps and receives allSteps unchanged. With an
                    // introduction and one group description, the first question gets StepIndex 2.
                    vM.StepIndex = allSteps.Count;
                    // With a null view, the question section renders nothing itself. Content is
                    // the QuestionVo that GetProgressIndex searches.
                    QuestionStep questionStep = new QuestionStep(null, stepList)
                    {
                        Content = vM,
                        ID = question.UniqueID
                    };

                    vo.Questions.Add(vM);
                    allSteps.Add(questionStep);
                }
                groups.Add(vo);
            }
            #endregion

            if (paperContent.IsPlayEndAudo)
            {
                // An empty EndAudioPath falls back to the common end audio.
                AudioPlayerStep endStep = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(string.IsNullOrEmpty(paperContent.EndAudioPath) ? CommonAudio.End : paperContent.EndAudioPath, this.Configuration.AudioPlayerFactory);
                endStep.Title = STEP_DESCR_TASK_END;
                // The audio step is wrapped in a SimpleStep because the controller only takes
                // IControllable sections.
                allSteps.Add(new SimpleStep(null, endStep));
            }

            this.m_PaperProcess.QuestionGroup = groups;
            // QuestionGroup is assigned before the steps are added, and all sections are added in
            // this single call.
            this.m_PaperProcess.AddSteps(allSteps);

            return allSteps;
        }

        /// <summary>
        /// 获取基础消息步骤
        /// </summary>
        /// <param name="title"></param>
        /// <param name="descr"></param>
        /// <param name="audioPath"></param>
        /// <returns></returns>
        private IControllable GetSimpleMessageStep(string title, string descr, string audioPath)
        {
            // The section shows a SimpleMessageView that renders through the controller. Content
            // is set to the same view model.
            var view = new SimpleMessageView()
            {
                ViewRenderer = this.m_PaperProcess,
                Vo = new SimpleMessageVo()
                {
                    Title = title,
                    Descr = descr,
                    AudioPath = audioPath
                }
            };

            var playStep = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(audioPath, this.Configuration.AudioPlayerFactory);
            // Support is set on the skip type so the introduction audio can be skipped in whatever
            // way the player honours Support.
            playStep.SkipType = ProgressSkipType.Support;
            return new SimpleStep(view, playStep) { Content = view.Vo };
        }

        /// <summary>
        /// This follows the same pattern as GetSimpleMessageStep, using a QuestionDescrView and a
        /// QuestionDescrVo.
        /// </summary>
        private IControllable GetQuestionDescrStep(string title, string descr, string audioPath)
        {
            var view = new QuestionDescrView()
            {
                ViewRenderer = this.m_PaperProcess,
                Vo = new QuestionDescrVo()
                {
                    Title = title,
                    Descr = descr,
                    AudioPath = audioPath
                }
            };

            var audioStep = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(audioPath, this.Configuration.AudioPlayerFactory);
            audioStep.SkipType = ProgressSkipType.Support;
            return new SimpleStep(view, audioStep) { Content = view.Vo };
        }

        /// <summary>
        /// 问题对应步骤(v3.0)
        /// </summary>
        /// <param name="question">问题</param>
        /// <returns></returns>
        private List<IStep> GetQuestionStep(Question question)
        {
            // A null TopicInfoList counts as zero items.
            int questionItemCount = question.TopicInfoList != null ? question.TopicInfoList.Count : 0;
            bool isNeedRecord = false;

            #region 数据验证

            if (questionItemCount > 0)
            {
                // Any recording item in a question with several items throws. isNeedRecord can
                // therefore end true only for a single recording item. For example, [choice,
                // choice] gives false, [recording] gives true, and [recording, choice] throws.
                foreach (var current in question.TopicInfoList)
                {
                    isNeedRecord = current.Type.IsRecording();
                    if (isNeedRecord && questionItemCount > 1) throw new Exception("试卷包错误，请与管理员联系");
                }
            }
            #endregion

            QuestionItem firstItem = question.TopicInfoList.FirstOrDefault();
            bool playQuestionAudio = true;
            if (firstItem != null)
            {
                // When the first item is T10 and IsHideAudioPath is false, the main question audio
                // is left out of the step list.
                if (firstItem.Type == QuestionTypeV2.T10 && !question.IsHideAudioPath) playQuestionAudio = false;
            }

            var steps = new List<IStep>();
            // The steps run in the order they are appended. For example, a question with
            // TopicAudioPath, ReadTime 10, AudioPath, ReadyTime 5 and one recording item with
            // AnswerTime 40 yields topic audio, a 10 s wait, main audio, a 5 s wait, start tone,
            // 40 s recording and stop tone.
            AddCommonStep(steps, question);
            if (playQuestionAudio) AddPlayQuestionAudioStep(steps, question);
            AddReadyAswnerStep(steps, question);
            AddAnswerStep(steps, question, isNeedRecord);
            return steps;
        }

        /// <summary>
        /// 通用步骤：讯问音频 + 讯问前对应时间
        /// </summary>
        /// <param name="list"></param>
        /// <param name="question"></param>
        private void AddCommonStep(List<IStep> list, Question question)
        {
            // The topic audio step is added only when a path is given, and it is marked skippable
            // with Support.
            if (!string.IsNullOrEmpty(question.TopicAudioPath))
            {
                var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(question.TopicAudioPath, this.Configuration.AudioPlayerFactory);
                step.Title = STEP_DESCR_PLAY_AUDIO;
                step.SkipType = ProgressSkipType.Support;
                list.Add(step);
            }
            // ReadTime is in seconds, and zero or a negative value adds no wait. ReadTime 30 adds
            // a 30 second wait.
            if (question.ReadTime > 0)
            {
                var step = WaitStep.Create(TimeSpan.FromSeconds(question.ReadTime));
                step.Title = STEP_DESCR_READ_QUESTION_TIME;
                step.SkipType = ProgressSkipType.Scale;
                list.Add(step);
            }
        }
        /// <summary>
        /// 朗读步骤：播放朗读题音频
        /// </summary>
        /// <param name="list"></param>
        /// <param name="question"></param>
        private void AddPlayQuestionAudioStep(List<IStep> list, Question question)
        {
            // Unlike the other audio steps, the main audio gets no SkipType and keeps the factory
            // default.
            if (!string.IsNullOrEmpty(question.AudioPath))
            {
                var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(question.AudioPath, this.Configuration.AudioPlayerFactory);
                step.Title = STEP_DESCR_PLAY_AUDIO;
                list.Add(step);
            }
        }
        /// <summary>
        /// 录音步骤
        /// </summary>
        /// <param name="list"></param>
        /// <param name="totalSeconds"></param>
        private void AddRecordingStep(List<IStep> list, int totalSeconds)
        {
            #region 开始录音
            {
                // The recording sequence is always three steps: start tone, timed recording, stop
                // tone.
                var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(CommonAudio.StartRecording, this.Configuration.AudioPlayerFactory);
                step.Title = STEP_DESCR_START_RECORDING;
                list.Add(step);
            }
            #endregion

            #region 正在录音
            {
                // totalSeconds is the question's AnswerTime, so the recording length equals the
                // answer time.
                var recordStep = DRAVOFEN.Student.PC.Core.TaskProgress.Step.SoundRecordStep.Create(totalSeconds, this.Configuration.AudioRecorderFactory);
                recordStep.Title = STEP_DESCR_RECORDING;
                recordStep.SkipType = ProgressSkipType.Scale;
                list.Add(recordStep);
            }
            #endregion

            #region 停止录音
            {
                var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(CommonAudio.StopRecording, this.Configuration.AudioPlayerFactory);
                step.Title = STEP_DESCR_STOP_RECORDING;
                list.Add(step);
            }
            #endregion
        }


        /// <summary>
        /// 读题后准备回答
        /// </summary>
        /// <param name="list"></param>
        /// <param name="question"></param>
        private void AddReadyAswnerStep(List<IStep> list, Question question)
        {
            // The reporting audio is added only when given, with ReportingTip shown as its
            // description.
            if (!string.IsNullOrEmpty(question.ReportingAudio))
            {
                #region 播放二次提示音
                {
                    var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(question.ReportingAudio, this.Configuration.AudioPlayerFactory);
                    step.Title = STEP_DESCR_PLAY_AUDIO;
                    step.Descr = question.ReportingTip;
                    step.SkipType = ProgressSkipType.Scale;
                    list.Add(step);
                }
                #endregion
            }
            #region 准备时间
            // The preparation wait follows the same rule as the reading wait: zero or less adds
            // nothing.
            if (question.ReadyTime > 0)
            {
                var step = WaitStep.Create(TimeSpan.FromSeconds(question.ReadyTime));
                step.Title = STEP_DESCR_READY_TIME;
                step.SkipType = ProgressSkipType.Scale;
                list.Add(step);
            }
            #endregion

            #region 播放准备音提示 
            // The record prompt audio uses RecordTip as its description.
            if (!string.IsNullOrEmpty(question.RecordAudio))
            {
                var step = DRAVOFEN.Student.PC.Core.TaskProgress.Step.AudioPlayerStep.Create(question.RecordAudio, this.Configuration.AudioPlayerFactory);
                step.Title = STEP_DESCR_PLAY_AUDIO;
                step.Descr = question.RecordTip;
                step.SkipType = ProgressSkipType.Scale;
                list.Add(step);
            }
            #endregion
        }

        /// <summary>
        /// 准备答题
        /// </summary>
        /// <param name="list"></param>
        /// <param name="question"></param>
        /// <param name="isRecording"></param>
        private void AddAnswerStep(List<IStep> list, Question question, bool isRecording)
        {
            #region 录音
            //需求==开始录音提示音、录音时间、结束录音提示音
            if (isRecording)
            {
                // The flag comes from GetQuestionStep's validation. The last SoundRecordStep is
                // the one just added, and it is marked as video from the question's main audio
                // path. The early return prevents a second answer wait.
                AddRecordingStep(list, question.AnswerTime);
                list.OfType<SoundRecordStep>().Last().IsVideo = AudioPlayerStep.IsVideoFile(question.AudioPath);
                return;
            }
            #endregion

            #region 非录音时间
            {
                // Unlike the reading and preparation waits, this wait is added even when
                // AnswerTime is 0.
                var step = WaitStep.Create(TimeSpan.FromSeconds(question.AnswerTime));
                step.Title = STEP_DESCR_ANSWER;
                step.SkipType = ProgressSkipType.Scale;
                list.Add(step);
            }
            #endregion
        }

        /// <summary>
        /// 生成题干视图模型
        /// </summary>
        /// <param name="question"></param>
        /// <returns></returns>
        private QuestionVo GetQuestionVo(Question question)
        {
            var vo = new List<QuestionItemVoBase>();
            foreach (QuestionItem item in question.TopicInfoList)
            {
                QuestionItemVoBase vm = null;

                // Each item type maps to one view model class. T4 and T7 both use EssayQuestionVo
                // with example answers joined by CRLF, and any unlisted type throws, which aborts
                // the conversion.
                switch (item.Type)
                {
                    //选择题
                    case QuestionTypeV2.T1:
                        vm = new ChoiceQuestionVo()
                        {
                            Options = item.Answers,
                            ReferenceAnswer = item.Correct
                        };
                        break;
                    //图片选择题
                    case QuestionTypeV2.T2:
                        vm = new ChoicePictureQuestionVo()
                        {
                            Options = item.Answers,
                            ReferenceAnswer = item.Correct
                        };
                        break;
                    //填空题
                    case QuestionTypeV2.T3:
                        // The number of blanks equals the number of example answers. Three example
                        // answers produce three blanks.
                        vm = new BlankFillingQuestionVo()
                        {
                            Count = item.ExampleAnswer.Count,
                            ReferenceAnswer = item.ExampleAnswer
                        };
                        break;
                    //英作文
                    case QuestionTypeV2.T4:
                        vm = new EssayQuestionVo()
                        {
                            ReferenceAnswer = string.Join("\r\n", item.ExampleAnswer)
                        };
                        break;
                    //复述
                    case QuestionTypeV2.T6:
                        vm = new RetellQuestionVo()
                        {
                            ReferenceAnswer = item.ExampleContent
                        };
                        break;
                    //朗读
                    case QuestionTypeV2.T10:
                        vm = new ReadQuestionVo();
                        break;
                    //图片作文
                    case QuestionTypeV2.T7:
                        vm = new EssayQuestionVo()
                        {
                            ReferenceAnswer = string.Join("\r\n", item.ExampleAnswer)
                        };
                        break;
                    //问答题
                    case QuestionTypeV2.T5:
                        vm = new AnswerQuestionVo()
                        {
                            ReferenceAnswer = item.ExampleAnswer
                        };
                        break;
                    default:
                        throw new Exception("不支持的题型");
                }
                // These shared fields are filled in after the switch, so every branch only sets
                // its type-specific members.
                vm.Id = item.UniqueID;
                vm.Number = item.ID;
                vm.Title = item.Title;
                vm.ImgPathArr = item.ImgList;
                vm.Score = item.Score;
                vo.Add(vm);
            }

            // The QuestionVo keeps the question's UniqueID as ID. This ID, together with the item
            // Ids, is what GetProgressIndex finds in the serialised Content.
            return new QuestionVo()
            {
                ID = question.UniqueID,
                AudioText = question.AudioText,
                AudioPath = question.AudioPath,
                Title = question.Title,
                Descr = question.Desc,
                ImgList = question.ImgList,
                Items = vo
            };
        }
    }
}
