/*
 * Steps through the sentences of a text paper for reading practice, restores their scores and
 * position from the task log, and sends each answer to the server. GetTextList builds AllSentences
 * from the current task's TextPackageResolver. InitData then copies log scores onto those
 * sentences and moves the cursor _CurIndex, and CurText, NextText and LastText move through the
 * array. Everything reads ExamManager's current task, so a text paper must be open first.
 */
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Core.View;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;
using System;
using System.Linq;

namespace DRAVOFEN.Student.PC.Core.Manager
{
    public class ExamTextManager : SingletonClass<ExamTextManager>
    {
        /// <summary>
        /// Topic sentences followed by one whole-text entry; null before loading and whenever the
        /// current paper has no text content.
        /// </summary>
        public TextQuestionVo[] AllSentences;
        /// <summary>
        /// Index into AllSentences used by CurText; NextText keeps it at or below the last entry,
        /// and LastText keeps it at or above 0.
        /// </summary>
        private int _CurIndex;
        /// <summary>
        /// Null when the current task's resolver is not a TextPackageResolver.
        /// </summary>
        private TextPackageResolver PaperPackageResolver => ExamManager.Instance.CurrentTaskInfo.PaperPackageResolver as TextPackageResolver;
        public Guid TaskLogId => ExamManager.Instance.CurrentTaskInfo.TaskLogID;
        public void InitData(Guid logId, bool isMicrolecture = false)
        {
            // Without a loaded list, the cursor is left where it was.
            if (AllSentences == null)
                return;
            // A micro-lecture practice keeps no earlier answers, so it starts at the first
            // sentence.
            if (isMicrolecture)
            {
                _CurIndex = 0;
                return;
            }

            var logInfos = TaskManager.Instance.GetTaskLogInfos(logId);
            if (logInfos != null && logInfos.Count() > 0)
            {
                // UniqueID must not repeat across the log entries, because ToDictionary throws on
                // a duplicate key.
                var data = logInfos.ToDictionary(p => p.UniqueID, p => p);

                foreach (var item in AllSentences)
                {
                    if (data.ContainsKey(item.Id))
                    {
                        item.UserScore = data[item.Id].ScoreText;
                    }
                }
                // The cursor resumes on the sentence answered last, not on the one after it; if
                // that ID is not among the sentences, the cursor keeps its value. Example:
                // sentences A, B and C with log entries for A and B give scores on A and B and an
                // index of 1.
                var last = logInfos.LastOrDefault();
                var next = AllSentences.Select((p, x) => new { Index = x, Id = p.Id }).Where(p => p.Id == last.UniqueID).FirstOrDefault();
                if (next != null)
                {
                    _CurIndex = next.Index;
                }
            }
            else
            {
                _CurIndex = 0;
            }
        }


        /// <summary>
        /// 载入课文句子，并从日志的作答记录恢复得分与位置
        /// </summary>
        public void InitText_Answer(Guid logId, bool isMicrolecture)
        {
            // Replaces the array before InitData, so the log is applied to the current paper's
            // sentences.
            AllSentences = GetTextList();
            InitData(logId, isMicrolecture);
        }

        /// <summary>
        /// 课文句子的完成情况
        /// </summary>
        public CompleteRate GetRate()
        {
            if (AllSentences == null || AllSentences.Length == 0)
                return CompleteRate.None;
            // A sentence counts as done once it has a score, and the whole-text entry counts too.
            // With 3 topics plus the whole text, 2 scored gives Ing and 4 scored gives Complete.
            var done = AllSentences.Count(p => !string.IsNullOrEmpty(p.UserScore));
            if (done == 0)
                return CompleteRate.None;
            return done < AllSentences.Length ? CompleteRate.Ing : CompleteRate.Complete;
        }

        public string Text
        {
            get
            {
                // Reading Text also replaces AllSentences with a rebuilt array, and _CurIndex is
                // not reset.
                AllSentences = GetTextList();
                return PaperInfo?.AudioText;
            }
        }

        private TextPaperInfo PaperInfo => PaperPackageResolver?.Content;

        //文字播放内容
        public TextQuestionVo CurText
        {
            // Returns null when the index is past the end; AllSentences must be loaded first,
            // because ElementAtOrDefault throws on a null array.
            get { return AllSentences.ElementAtOrDefault(_CurIndex); }
        }

        public TextQuestionVo NextText()
        {
            if (PaperInfo == null)
                return null;

            // At the last entry the step is undone and null is returned, so the cursor stays put.
            // Example: with 4 entries at index 3, the code tries index 4, goes back to 3 and
            // returns null.
            _CurIndex++;
            var next = AllSentences.ElementAtOrDefault(_CurIndex);
            if (next == null)
            {
                _CurIndex--;
                return next;
            }
            return next;
        }

        public TextQuestionVo LastText()
        {
            // Clamped at 0, so calling this on the first entry returns that entry again.
            _CurIndex--;
            if (_CurIndex < 0)
            {
                _CurIndex = 0;
            }
            return CurText;
        }

        private TextQuestionVo[] GetTextList()
        {
            if (PaperInfo == null)
                return null;

            var dataList = new System.Collections.Generic.List<TextQuestionVo>();
            TextQuestionVo cur;
            var index = 0;
            foreach (var item in PaperInfo.TopicInfoList)
            {
                cur = item.ToText();
                cur.Number = index + 1;
                dataList.Add(cur);
                index += 1;
            }

            // The whole paper is appended last as a Statement entry that uses the paper's
            // UniqueID, text and audio, and it is numbered 1 again. Three topics give the numbers
            // 1, 2, 3, 1.
            cur = new TextQuestionVo()
            {
                Id = PaperInfo.UniqueID,
                Title = PaperInfo.AudioText,
                Audio = PaperInfo.AudioPath,
                Number = 1,
                Type = TopicContentType.Statement
            };
            dataList.Add(cur);
            return dataList.ToArray();
        }

        #region 回答题目

        /// <summary>
        /// 提交答案
        /// </summary>
        public void SubmitTopic(Answer ans)
        {
            if (ans == null)
                throw new ParamIsEmptyException();

            // TopicType must have a value, because Value throws on null; without Content, Answer
            // is left unset.
            var request = new SubmitTaskTopicRequest()
            {
                LogID = ans.LogId,
                UniqueID = ans.Id,
                ContentType = ans.TopicType.Value
            };
            if (ans.Content != null)
                request.Answer = ans.Content.GetBase64String();
            request.Do();
        }

        #endregion

        #region 试卷发布统计-学生端分析统计
        public TextAnalysisResponse TextAnalysis(Guid logID)
        {
            TextAnalysisRequest request = new TextAnalysisRequest();
            request.LogId = logID;
            request.IsAll = true;
            return request.Do();
        }
        #endregion
    }
}
