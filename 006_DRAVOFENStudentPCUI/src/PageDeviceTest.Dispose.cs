/*
 * Releases the designer's components when disposing explicitly, then lets the View2 base finish
 * disposal.
 */
namespace DRAVOFEN.Student.PC.UI
{
    public partial class PageDeviceTest : View2
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
