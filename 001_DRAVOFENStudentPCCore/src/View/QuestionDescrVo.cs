namespace DRAVOFEN.Student.PC.Core.View
{
    /// <summary>
    /// 试题描述
    /// </summary>
    public class QuestionDescrVo : SimpleMessageVo
    {
    }
}
