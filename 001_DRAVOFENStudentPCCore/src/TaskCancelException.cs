/*
 * Serializable exception, derived from DravofenException, with only a parameterless constructor.
 */
using System;

namespace DRAVOFEN.Student.PC.Core
{
    [Serializable]
    public class TaskCancelException : DravofenException
    {
        public TaskCancelException()
        { }
    }
}
