namespace DRAVOFEN.Student.PC.Model
{
    public enum StudentTaskState
    {
        /// <summary>
        /// Numeric values are fixed explicitly, so stored or sent numbers keep their meaning.
        /// </summary>
        Doing = 0,
        /// <summary>
        /// 答题完成
        /// </summary>
        Marking = 1,
        /// <summary>
        /// 提交
        /// </summary>
        Finished = 2,  
    }
}
