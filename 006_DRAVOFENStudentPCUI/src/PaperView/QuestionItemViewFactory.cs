/*
 * Maps question kinds and topic content kinds to user-control classes, and builds a new control on
 * request. A static constructor fills two lookup tables once, and each entry holds only the
 * control's Type, wrapped in a ViewConstructor. GetConstructor and GetInstance look up a key and,
 * if it is found, create a fresh instance through Activator. Keys from QuestionType and
 * QuestionTypeV2 share one table, while topic content kinds use the other. Unknown keys give null
 * rather than an exception, so callers must check the result.
 */
using System;
using System.Collections.Generic;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.UI.PaperView
{
    /// <summary>
    /// 问题视图对象工厂
    /// 用于构造问题对象
    /// </summary>
    public class QuestionItemViewFactory
    {
        /// <summary>
        /// 视图构造器
        /// </summary>
        public class ViewConstructor
        {
            /// <summary>
            /// The control class to instantiate; it is set only through Create, because the
            /// constructor is private.
            /// </summary>
            private Type type;

            private ViewConstructor()
            {

            }

            /// <summary>
            /// The new() constraint guarantees the parameterless constructor that
            /// Activator.CreateInstance relies on. T only has to derive from QuestionViewBase, not
            /// from either type that the instance methods cast to.
            /// </summary>
            public static ViewConstructor Create<T>() where T : QuestionViewBase ,new()
            {
                return new ViewConstructor()
                {
                    type = typeof(T)
                };
            }

            /// <summary>
            /// Builds a new control on each call; the as-cast yields null when the stored type is
            /// not a QuestionItemViewBase.
            /// </summary>
            public QuestionItemViewBase CreateControlInstance()
            {
                return Activator.CreateInstance(this.type) as QuestionItemViewBase;
            }

            /// <summary>
            /// Same as the method above, but cast to WordTextViewBase; this is how the topic
            /// content entries are created.
            /// </summary>
            public WordTextViewBase CreateBaseControlInstance()
            {
                return Activator.CreateInstance(this.type) as WordTextViewBase;
            }
        }

        /// <summary>
        /// Keyed by object so that values of both QuestionType and QuestionTypeV2 can be stored in
        /// the same table.
        /// </summary>
        private static Dictionary<object, ViewConstructor> m_UserControlMap;

        private static Dictionary<object, ViewConstructor> m_TopicContentViewMap;

        static QuestionItemViewFactory()
        {
            // Dictionary.Add throws on a key that is already present, so a duplicated entry would
            // make the static constructor fail and leave the whole factory unusable.
            m_UserControlMap = new Dictionary<object, ViewConstructor>();//包含控件类构造器的字典

            m_TopicContentViewMap = new Dictionary<object, ViewConstructor>();//包含控件类构造器的字典
            //单选
            m_UserControlMap.Add(QuestionType.SingleChoice, ViewConstructor.Create<ChoiceQuestionView>());
            // Several kinds share one view class; for example, SelectCorrect and SingleChoice both
            // get ChoiceQuestionView.
            m_UserControlMap.Add(QuestionType.SelectCorrect, ViewConstructor.Create<ChoiceQuestionView>());
            //问答
            m_UserControlMap.Add(QuestionType.Ask, ViewConstructor.Create<SimpleQralQuestionView>());
            //填空
            m_UserControlMap.Add(QuestionType.FillInBlank, ViewConstructor.Create<BlankFillingQuestionView>());
            //口头问答
            m_UserControlMap.Add(QuestionType.OralAsk, ViewConstructor.Create<SimpleQralQuestionView>());
            //转述
            m_UserControlMap.Add(QuestionType.RQ2, ViewConstructor.Create<SimpleQralQuestionView>());
            //朗读
            m_UserControlMap.Add(QuestionType.Read, ViewConstructor.Create<SimpleQralQuestionView>());


            //单选
            m_UserControlMap.Add(QuestionTypeV2.ChoiceSingle, ViewConstructor.Create<ChoiceQuestionView>());
            // ChoiceJudge also uses ChoiceQuestionView, the same view as ChoiceSingle.
            m_UserControlMap.Add(QuestionTypeV2.ChoiceJudge, ViewConstructor.Create<ChoiceQuestionView>());

            //问答
            m_UserControlMap.Add(QuestionTypeV2.SimpleQral, ViewConstructor.Create<SimpleQralQuestionView>());
            //填空
            m_UserControlMap.Add(QuestionTypeV2.FillInBlank, ViewConstructor.Create<BlankFillingQuestionView>());
            //复述
            m_UserControlMap.Add(QuestionTypeV2.Retell, ViewConstructor.Create<RetellQuestionView>());
            //打字
            m_UserControlMap.Add(QuestionTypeV2.Type, ViewConstructor.Create<SimpleQralQuestionView>());
            //答案填写
            m_UserControlMap.Add(QuestionType.Fill, ViewConstructor.Create<AnswerFillingQuestionView>());
            // Fill appears in both QuestionType and QuestionTypeV2 and maps to the same view
            // either way.
            m_UserControlMap.Add(QuestionTypeV2.Fill, ViewConstructor.Create<AnswerFillingQuestionView>());

            // Topic content views live in a separate table that is reached only through
            // GetInstance(TopicContentType).
            m_TopicContentViewMap.Add(TopicContentType.Title, ViewConstructor.Create<WordQuestionView>());
            m_TopicContentViewMap.Add(TopicContentType.Image, ViewConstructor.Create<WordImageView>());
            m_TopicContentViewMap.Add(TopicContentType.Choice, ViewConstructor.Create<WordChoiceView>());
            m_TopicContentViewMap.Add(TopicContentType.Write, ViewConstructor.Create<WordWriteView>());
        }

        public static ViewConstructor GetConstructor(QuestionType type)
        {
            ViewConstructor viewConstructor;
            // An absent key returns null instead of throwing.
            if (!m_UserControlMap.TryGetValue(type, out viewConstructor))
            {
                return null;
            }
            return viewConstructor;
        }

        public static ViewConstructor GetConstructor(QuestionTypeV2 type)
        {
            ViewConstructor viewConstructor;
            if (!m_UserControlMap.TryGetValue(type, out viewConstructor))
            {
                return null;
            }
            return viewConstructor;
        }

        /// <summary>
        /// Returns a new control on each call, or null when the kind has no entry or the stored
        /// class is not a QuestionItemViewBase.
        /// </summary>
        public static QuestionItemViewBase GetInstance(QuestionType type)
        {
            ViewConstructor constructor = GetConstructor(type);
            if (constructor == null)
            {
                return null;
            }
            return constructor.CreateControlInstance();
        }

        /// <summary>
        /// Looks in the topic content table, not the question table, and returns null for any kind
        /// without a view.
        /// </summary>
        public static WordTextViewBase GetInstance(TopicContentType type)
        {
            ViewConstructor viewConstructor;
            if (!m_TopicContentViewMap.TryGetValue(type, out viewConstructor))
            {
                return null;
            }

            if (viewConstructor == null)
            {
                return null;
            }
            return viewConstructor.CreateBaseControlInstance();
        }

        /// <summary>
        /// The same lookup for QuestionTypeV2 keys; both GetConstructor overloads read the same
        /// table.
        /// </summary>
        public static QuestionItemViewBase GetInstance(QuestionTypeV2 type)
        {
            ViewConstructor constructor = GetConstructor(type);
            if (constructor == null)
            {
                return null;
            }
            return constructor.CreateControlInstance();
        }
    }
}
