/*
 * Keeps two handler chains, one for server errors matched by ProtocolError and one for exceptions,
 * and runs each newest first until a handler marks the event dealt with. Registration copies the
 * list and swaps in the copy, so a dispatch already iterating its snapshot is not disturbed.
 */
using System;
using System.Collections.Generic;

namespace DRAVOFEN.Student.PC.Core.ApiClient
{
    public class RequestErrorHandler
    {
        private List<IApiErrorHandler> m_ErrorHandlers = new List<IApiErrorHandler>();
        private List<RequestExceptionHandler> m_ExceptionHandlers = new List<RequestExceptionHandler>();

        /// <param name="handlers">异常处理</param>
        public void RegisterErrorHandler(params IApiErrorHandler[] handlers)
        {
            if (handlers == null)
                throw new ArgumentNullException("handler");

            lock (m_ErrorHandlers)
            {
                // Sized for the old plus the new entries; an empty params array still replaces the
                // list with an equal copy.
                var newHandlers = new List<IApiErrorHandler>(m_ErrorHandlers.Count + handlers.Length);

                newHandlers.AddRange(m_ErrorHandlers);
                newHandlers.AddRange(handlers);

                m_ErrorHandlers = newHandlers;
            }
        }

        
        public void RegisterExceptionHandlers(params RequestExceptionHandler[] handlers)
        {
            if (handlers == null)
                throw new ArgumentNullException("handler");

            lock (m_ExceptionHandlers)
            {
                var newHandlers = new List<RequestExceptionHandler>(m_ExceptionHandlers.Count + handlers.Length);

                newHandlers.AddRange(m_ExceptionHandlers);
                newHandlers.AddRange(handlers);

                m_ExceptionHandlers = newHandlers;
            }
        }

        public void OnExceptionEvent(Client sender, ApiExceptionEventArgs args)
        {
            if (args == null)
                throw new ArgumentNullException("args");
            var exceptionHandleres = this.m_ExceptionHandlers;
            // Runs from the last registered handler backwards and stops once one sets IsObserved;
            // SilentDo's cancelling handler, added last, therefore runs first.
            for (int i = exceptionHandleres.Count - 1; i >= 0; i--)
            {
                var handler = exceptionHandleres[i];

                handler(sender, args);

                if (args.IsObserved)
                    return;
            }
        }

        public void HandleError<T>(IRequest<T> request, ApiError error) where T : new()
        {
            // An error already treated is passed to no handler.
            if (error != null && !error.IsTreated)
            {

                var errorHandleres = this.m_ErrorHandlers;
                for (int i = errorHandleres.Count - 1; i >= 0; i--)
                {
                    var handler = errorHandleres[i];
                    // Handlers that cannot take this ErrorCode are skipped; one that handles it
                    // without setting IsTreated lets older handlers run too.
                    if (handler.CanHandle(error.ErrorCode))
                    {
                        handler.Handle(request, error);

                        if (error.IsTreated)
                            return;
                    }
                }

            }
        }
    }
}
