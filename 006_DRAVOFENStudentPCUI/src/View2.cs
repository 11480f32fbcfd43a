/*
 * Base user control for pages and layouts. It turns on double buffering and defines the activation
 * steps that SingletonViewContainer drives. Active runs OnActive, which by default focuses the
 * first focusable descendant, and then sets IsActive. Deactivating lets OnDeactivating cancel, and
 * clears IsActive only when not cancelled. Deactivated follows once the control leaves the
 * container. Subclasses can override GetLayout, IsShowTitleBar and IsShowFooterBar to pick a
 * wrapping layout and the bars shown around it.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core;

namespace DRAVOFEN.Student.PC.UI
{
    public class View2 : UserControl
    {
        public View2()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;      // WS_EX_COMPOSITED 用于使用户控件支持双缓冲

                return cp;
            }
        }

        /// <summary>
        /// 是否已激活
        /// </summary>
        public bool IsActive { get; private set; }

        /// <summary>
        /// IsActive is set after OnActive, so on first activation it still reads false inside
        /// OnActive.
        /// </summary>
        public void Active()
        {
            this.OnActive();
            this.IsActive = true;
        }

        protected virtual void OnActive()
        {
            SetFocus(this);
        }

        /// <summary>
        /// Walks children in Controls order and focuses the first with CanFocus; a child that
        /// cannot take focus is searched recursively.
        /// </summary>
        protected virtual void SetFocus(Control control)
        {
            foreach (Control c in control.Controls)
            {
                if (c.CanFocus)
                {
                    c.Focus();
                    return;
                }

                SetFocus(c);
            }
        }

        /// <summary>
        /// If OnDeactivating sets Cancel, IsActive stays true and the container keeps this view.
        /// </summary>
        public void Deactivating(CancelEventArgs e)
        {
            this.OnDeactivating(e);

            if (e.Cancel)
                return;
            this.IsActive = false;
        }

        public void Deactivated()
        {
            this.OnDeactivated();
        }

        protected virtual void OnDeactivating(CancelEventArgs e)
        {
        }

        protected virtual void OnDeactivated()
        {
        }

        /// <summary>
        /// Null means the view itself is placed in the container with no wrapping layout.
        /// </summary>
        public virtual LayoutPage GetLayout()
        {
            return null;
        }

        /// <summary>
        /// 是否展示标题栏
        /// </summary>
        public virtual bool IsShowTitleBar
        {
            get { return true; }
        }

        /// <summary>
        /// 是否呈现页脚栏
        /// </summary>
        public virtual bool IsShowFooterBar
        {
            get { return true; }
        }
    }
}
