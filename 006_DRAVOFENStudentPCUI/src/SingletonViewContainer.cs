/*
 * Keeps one instance of each View2 type and places it in a host Control. ShowView<T> fetches or
 * creates the cached view. Inside App.SafeInvokeSync it lets the current view cancel the switch,
 * then swaps the container's child for the view or its layout and raises PageChanged. Last it
 * activates the layout, then the view. The cache is locked, and m_CurrentActiveView changes only
 * in that delegate and in CleanView. CleanView<T> drops one type so the next ShowView<T> builds a
 * new instance, and CleanView() empties everything.
 */
using Gdu.WinFormUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DRAVOFEN.Logger;

namespace DRAVOFEN.Student.PC.UI
{
    public class SingletonViewContainer
    {
        /// <summary> 存储Form的实例 </summary>
        private Dictionary<Type, View2> m_ViewCache = new Dictionary<Type, View2>();

        /// <summary>
        /// The page itself, never its layout; ShowView compares it by reference to tell a real page
        /// switch.
        /// </summary>
        private View2 m_CurrentActiveView;

        public SingletonViewContainer(Control container)
        {
            this.Container = container;
        }

        public Control Container { get; private set; }

        /// <summary>
        /// The lock ensures that concurrent calls for the same type get one shared instance. T's
        /// constructor runs while the lock is held.
        /// </summary>
        private T GetOrCreateView<T>() where T : View2, new()
        {
            View2 view = null;
            Type type = typeof(T);

            lock (m_ViewCache)
            {
                if (!m_ViewCache.TryGetValue(type, out view))
                {
                    view = new T();

                    this.m_ViewCache.Add(type, view);
                }
            }

            return view as T;
        }

        /// <summary>
        /// Only forgets the cached instance; the control is not disposed or removed from Container,
        /// so a later ShowView&lt;T&gt; creates a new one.
        /// </summary>
        public void CleanView<T>() where T : View2, new()
        {
            View2 view = null;
            Type type = typeof(T);

            lock (m_ViewCache)
            {
                if (m_ViewCache.TryGetValue(type, out view))
                {
                    this.m_ViewCache.Remove(type);
                }
            }
        }

        /// <summary> 显示窗体，如果窗体不存在则创建，否则从集合里读取。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public void ShowView<T>(Action<T> showBeforeAction = null, CancelEventArgs cancelEventArgs = null) where T : View2, new()
        {
            T view = this.GetOrCreateView<T>();
            this.ShowView<T>(view, showBeforeAction, cancelEventArgs);
        }

        /// <summary>
        /// 显示View的时候的事件
        /// </summary>
        public event EventHandler<PageChangedArgs> PageChanged;

        public void ShowView<T>(T view, Action<T> showBeforeAction, CancelEventArgs cancelEventArgs = null) where T : View2
        {
            // A new args object starts with Cancel false; a caller that passes its own can read
            // afterwards whether the switch was blocked.
            cancelEventArgs = cancelEventArgs ?? new CancelEventArgs();

            App.SafeInvokeSync(this.Container, new Action(() =>
            {
                this.Container.SuspendLayout();

                View2 show = view;
                // With a layout, the layout is the control placed in Container and the page is
                // handed to layout.ShowView instead.
                var layout = view.GetLayout();
                if (layout != null)
                    show = layout;

                // Showing the current view again skips Deactivating, so that call cannot be
                // cancelled.
                if (this.m_CurrentActiveView != null && view != this.m_CurrentActiveView) //页面切换
                {
                    this.m_CurrentActiveView.Deactivating(cancelEventArgs);
                    if (cancelEventArgs.Cancel)
                    {
                        Container.ResumeLayout();
                        return; // 被拦截显示
                    }
                }

                showBeforeAction?.Invoke(view);

                show.Dock = DockStyle.Fill;

                // Two pages that share one layout instance find it already in Container. Switching
                // between them skips Clear, PageChanged and the old page's Deactivated.
                if (!Container.Controls.Contains(show)) //布局未显示
                {
                    this.Container.Controls.Clear();
                    this.Container.Controls.Add(show);
                    // The flags come from the control shown, which is the layout when there is
                    // one.
                    this.PageChanged?.Invoke(this, new PageChangedArgs() { IsShowTitleBar = show.IsShowTitleBar, IsShowFooterBar = show.IsShowFooterBar }); //触发页面切换
                    this.m_CurrentActiveView?.Deactivated();
                }

                if (layout != null) //布局层控制区展示
                {
                    layout.ShowView(view);
                    layout.Active();
                }

                // Runs on every call, even when the same view is shown again, after the layout's
                // Active.
                view.Active();

                this.m_CurrentActiveView = view;

                Container.ResumeLayout();
            }));
        }

        public void CleanView()
        {
            lock (this.m_ViewCache)
            {
                this.m_CurrentActiveView = null;
                this.m_ViewCache.Clear();
            }
        }

        public class PageChangedArgs : EventArgs
        {
            public bool IsShowTitleBar { get; set; }

            public bool IsShowFooterBar { get; set; }
        }
    }
}
