/*
 * Extends a runnable step with events for each child step's start, stop and finish, and with two
 * ways to move between children: advance by one, or jump to an index.
 */
using System;
using DRAVOFEN.Student.PC.Core.TaskProgress.Step;

namespace DRAVOFEN.Student.PC.Core
{
    /// <summary>
    /// 管控子步骤的步骤：依次运行子步骤，并转发子步骤的事件
    /// </summary>
    public interface IControllable : IStep
    {
        event EventHandler ItemStarting;

        event EventHandler ItemStarted;

        event EventHandler ItemStoping;

        event EventHandler ItemStoped;

        event EventHandler ItemFinishing;

        event EventHandler ItemFinished;

        void Next();

        void SetStep(int stepIndex);
    }
}
