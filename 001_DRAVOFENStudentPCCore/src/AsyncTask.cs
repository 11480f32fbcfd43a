/*
 * Runs actions on the thread pool and routes any exception they throw through a chain. The global
 * handlers registered on ExceptionHandler run first, newest first, then the per-call callback,
 * then the UnobservedTaskException event. Each stage runs only while no earlier stage has called
 * SetObserved on the shared TaskExceptionArgs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DRAVOFEN.Student.PC.Core
{
    public class AsyncTask
    {
        /// <summary>
        /// 异常测试Handler
        /// </summary>
        public static AsyncTaskExceptionHandler ExceptionHandler { get; private set; } = new AsyncTaskExceptionHandler();

        /// <summary>
        /// 用于start异步任务
        /// </summary>
        /// <param name="action"></param>
        /// <param name="unhandledException"></param>
        public static void Start(Action action, Action<TaskExceptionArgs> unhandledException = null)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    TaskExceptionArgs args = new TaskExceptionArgs { Exception = e };
                    ExceptionHandler.OnExceptionEvent(args);

                    if (args.IsObserved)
                        return; // Exception handled.
                    // Without a per-call callback, an unobserved exception goes straight to the
                    // event; with one, the callback gets a chance first.
                    if (unhandledException == null)
                        ExceptionHandler.OnUnobservedTaskException(args);
                    else
                    {
                        unhandledException(args);
                        if (args.IsObserved)
                            return;
                        ExceptionHandler.OnUnobservedTaskException(args);
                    }
                }
            });
        }
    }

    /// <summary>
    /// 异常Handler
    /// </summary>
    public class AsyncTaskExceptionHandler
    {
        public event EventHandler<TaskExceptionArgs> UnobservedTaskException;

        /// <summary>
        /// 注册异常Handler
        /// </summary>
        /// <param name="handlers"></param>
        public void RegisterExceptionHandlers(params Action<TaskExceptionArgs>[] handlers)
        {
            if (handlers == null)
                throw new ArgumentNullException("handlers");

            // Copy-on-write: a new list replaces the old one, so OnExceptionEvent can walk the
            // snapshot it read without locking.
            lock (m_ExceptionHandlers)
            {
                List<Action<TaskExceptionArgs>> newTaskExceptionHandlers =
                new List<Action<TaskExceptionArgs>>(m_ExceptionHandlers.Count + handlers.Length);
                newTaskExceptionHandlers.AddRange(m_ExceptionHandlers);
                newTaskExceptionHandlers.AddRange(handlers);
                m_ExceptionHandlers = newTaskExceptionHandlers;
            }
        }

        private List<Action<TaskExceptionArgs>> m_ExceptionHandlers = new List<Action<TaskExceptionArgs>>();

        public void OnExceptionEvent(TaskExceptionArgs exArgs)
        {
            if (exArgs == null)
                throw new ArgumentNullException("exArgs");

            List<Action<TaskExceptionArgs>> exceptionHandlers = m_ExceptionHandlers;
            // The walk runs from the end, so the most recently registered handler runs first, and
            // the first one to call SetObserved stops the walk.
            for (int i = exceptionHandlers.Count - 1; i >= 0; i--)
            {
                exceptionHandlers[i](exArgs);
                if (exArgs.IsObserved)
                    break;
            }
        }

        public void OnUnobservedTaskException(TaskExceptionArgs exArgs)
        {
            // The delegate is copied to a local before the null check, so an unsubscribe on
            // another thread cannot empty it between the check and the call.
            var eh = UnobservedTaskException;
            if (eh != null)
                eh(this, exArgs);
        }
    }

    public class TaskExceptionArgs : EventArgs
    {
        /// <summary>
        /// 处理异常的异常对象
        /// </summary>
        public Exception Exception { get; set; }

        /// <summary>
        /// Only SetObserved can set this and nothing resets it, so one observed mark ends every
        /// later stage.
        /// </summary>
        public bool IsObserved { get; private set; }

        /// <summary>
        /// 标记异常已经处理
        /// </summary>
        public void SetObserved()
        {
            IsObserved = true;
        }
    }
}
