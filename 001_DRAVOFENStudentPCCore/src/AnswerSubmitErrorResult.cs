/// <summary>
/// Options offered when an answer submission fails; the caller decides whether to stop, resend or
/// skip the failed item.
/// </summary>
public enum AnswerSubmitErrorResult
{
    /// <summary>
    /// 终止
    /// </summary>
    Abort,
    /// <summary>
    /// 重试
    /// </summary>
    Retry,
    /// <summary>
    /// 忽视
    /// </summary>
    Ignore
}
