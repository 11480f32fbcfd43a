/*
 * Paper download page shown inside the shared TaskPageLayout instance. Each activation passes
 * Download to AsyncTask.Start, and leaving the page goes through the base handler, which never
 * cancels.
 */
using System.Windows;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.Download;
using DRAVOFEN.UI.Custom;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class PageDownloadPaper : View2
    {
        public PageDownloadPaper()
        {
            InitializeComponent();
        }

        public override LayoutPage GetLayout()
        {
            return TaskPageLayout.Instance;
        }

        protected override void OnActive()
        {
            // Overrides View2.OnActive without calling base, so the first-focusable-child focus
            // step is skipped for this page.
            AsyncTask.Start(Download);
        }

        protected override void OnDeactivating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnDeactivating(e);
        }

        private void Download()
        {
        }
    }
}
