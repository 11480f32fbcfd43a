/*
 * Oral item that differs from OralQuestionVo only in reporting QuestionType.RQ2 as its type.
 */
using System;
using DRAVOFEN.Student.PC.Model;

namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 复述题
    /// </summary>
    public class RetellQuestionVo : OralQuestionVo
    {
        public override QuestionType Type
        {
            get
            {
                return QuestionType.RQ2;
            }
        }
    }
}
