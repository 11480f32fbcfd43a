/*
 * Base for layouts that wrap a page; ShowView here does nothing.
 */
namespace DRAVOFEN.Student.PC.UI
{
    public class LayoutPage : View2
    {
        public virtual void ShowView(View2 view)
        {
        }

    }
}
