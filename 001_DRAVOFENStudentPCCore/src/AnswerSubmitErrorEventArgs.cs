/*
 * Event data for a failed answer submission, holding the exception and the error result.
 */
using System;

/// <summary>
/// 错误结果
/// 
/// </summary>
public class AnswerSubmitErrorEventArgs : EventArgs
{
    public Exception Exception
    {
        get;
        set;
    }

    public AnswerSubmitErrorResult Result
    {
        get;
        set;
    }
}
