/*
 * Exercises the device recorder and player, the micro-lecture player dialog, the version check
 * with its installer download, the crash-log upload and WorkingForm's hidden key sequence, each
 * against the server that ApiServerFixture runs. The helpers work together so a test can drive
 * forms it does not own. OnIdle runs a step on Application.Idle, so it can act inside a modal loop
 * that the test thread itself entered. Find and Click reach named controls and raise their
 * protected OnClick. Tests share process-wide singletons (SingletonRecorder, SingletonPlayer,
 * SystemManager) and the fixture's server State, which some tests change in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DRAVOFEN.Media;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.System;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Student.PC.UI.Common;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.TaskLayout;
using Vlc.DotNet.Core.Interops.Signatures;
using Vlc.DotNet.Forms;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    /// <summary>
    /// Device test, micro-lecture video, version check and update download, crash report and the
    /// hidden control-panel key, against the API stand-in.
    /// </summary>
    public class DeviceVideoUpdateTests : IClassFixture<ApiServerFixture>
    {
        /// <summary>
        /// Every login in this class uses this account. The hidden-key test also gives it VIP on
        /// the server.
        /// </summary>
        private const string LOGIN = "13800138000";
        private readonly ApiServerFixture m_Server;

        public DeviceVideoUpdateTests(ApiServerFixture server)
        {
            m_Server = server;
            // xUnit builds a new instance for each test, so Init runs before every test here.
            DRAVOFENServer.Instance.Init();
        }

        private static void Login()
        {
            string msg;
            // The out message becomes the assertion's failure text, so a refused login reports the
            // reason it was given.
            Assert.True(SystemManager.Instance.Login(LOGIN, "123456", out msg), msg);
        }

        /// <summary>
        /// Runs step on the UI thread's idle time (also inside a modal dialog's loop) until it
        /// returns true.
        /// </summary>
        private static EventHandler OnIdle(Func<bool> step)
        {
            // The handler is declared before it is assigned, so the lambda can refer to itself and
            // unsubscribe.
            EventHandler handler = null;
            handler = (s, e) =>
            {
                // A false result keeps the handler subscribed, so the step is tried again at the
                // next idle. A step must therefore cope with running before its form exists.
                if (step())
                    Application.Idle -= handler;
            };
            Application.Idle += handler;
            return handler;
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Find with true searches all descendants. Single throws when the name is missing or
            // appears more than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static void Click(Control control)
        {
            // OnClick is protected, so it is invoked through reflection. This raises Click
            // directly, also on controls that have no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void DeviceTest_RecordingAfterOneStoppedByHand_FinishesOnce_AndPlaysBack()
        {
            var recorder = SingletonRecorder.Instance;
            var folder = Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N"));
            int finished = 0;
            var done = new ManualResetEventSlim();
            // The count is incremented with Interlocked because FinishHandler may be raised off
            // the test thread.
            Action onFinish = () => { Interlocked.Increment(ref finished); done.Set(); };
            recorder.FinishHandler += onFinish;
            try
            {
                // A 5-second take is stopped by hand at once, then a 1-second take runs.
                // FinishHandler must be raised once in all, not once per take.
                recorder.Start(folder, 5);
                recorder.Stop();
                recorder.Start(folder, 1);
                Assert.True(done.Wait(TimeSpan.FromSeconds(10)));
                // The pause gives a late second FinishHandler call time to arrive before the count
                // is checked.
                Thread.Sleep(300);
                Assert.Equal(1, finished);
            }
            finally
            {
                // Without this, the singleton recorder would keep calling this test's delegate in
                // later tests.
                recorder.FinishHandler -= onFinish;
            }

            var stopped = new ManualResetEventSlim();
            // stopped.Set is the player's end callback, so the wait below ends when playback
            // finishes.
            SingletonPlayer.Instance.Play(recorder.OutputFilePath, stopped.Set);
            // Precision 1 rounds both values to one decimal. For example, a length of 1.04 s
            // rounds to 1.0 and passes, while 1.06 s rounds to 1.1 and fails.
            Assert.Equal(1.0, SingletonPlayer.Instance.TotalTime.TotalSeconds, 1);
            Assert.True(stopped.Wait(TimeSpan.FromSeconds(5)));
        }

        [Fact]
        public void DeviceTestPage_ATakeStoppedByHand_EndsAsATimedOneDoes_ItsFileIsPlayedBack()
        {
            using (new MainWindowStandIn())
            using (var host = new Form())
            using (var page = new PageDeviceTest { Dock = DockStyle.Fill })
            {
                host.Controls.Add(page);
                host.Show();
                // Active is called as when the page is shown.
                page.Active();
                var record = Find<Control>(page, "btnStartRecord");
                // The first click starts a take. The second, half a second later, stops it by
                // hand.
                Click(record);
                Thread.Sleep(500);
                Click(record);

                // A take stopped by hand must hide the progress display, as a timed take does.
                Assert.False(Find<Control>(page, "ucProgressStatus").Visible);
                Assert.Equal(SingletonRecorder.Instance.OutputFilePath, page.recordFilePath);
                Assert.True(File.Exists(page.recordFilePath));
                // Leaving the page lets go of the shared recorder.
                page.Deactivating(new System.ComponentModel.CancelEventArgs());
            }
        }

        [Fact]
        public void MicroLecture_OfTheWrittenHomework_IsDownloadedAndPlayedInThePlayer()
        {
            Login();
            int total;
            // Takes the written homework from the first page of ten unfinished entries.
            var detail = HomeWorkManager.Instance.GetDetails(HomeWorkManager.Instance.GetUnfinishedList(1, 10, out total).First(p => p.Name == "Unit 1 读写练习").Id);

            MediaStates[] states = null;
            VlcControl video = null;
            // The player dialog is modal and opens inside PerformClick below, so it is inspected
            // from the idle loop. The step returns false until a dialog with a VlcControl exists.
            // States are read before pause, after pause and after stop, and then the dialog is
            // closed.
            OnIdle(() =>
            {
                var player = Application.OpenForms.OfType<dlgPlayer>().FirstOrDefault();
                video = FindVideo(player);
                if (video == null)
                    return false;
                var playing = video.State;
                Click(Find<Control>(player, "btnPause"));
                var paused = video.State;
                Click(Find<Control>(player, "btnStop"));
                states = new[] { playing, paused, video.State };
                player.Close();
                return true;
            });
            using (var host = new Form())
            using (var view = new PaperOutlineView())
            {
                host.Controls.Add(view);
                host.Show();
                view.ShowTaskDetails(detail, false);
                var button = Find<Button>(view, "btnMicro");
                Assert.True(button.Visible);
                // PerformClick returns only after the idle step has closed the player.
                button.PerformClick();
            }

            Assert.Equal(new[] { MediaStates.Playing, MediaStates.Paused, MediaStates.Stopped }, states);
            // The control is read after its dialog closed; the test expects it to have gone full
            // screen.
            Assert.True(video.Video.FullScreen);
        }

        /// <summary>
        /// Searches depth-first and returns the first VlcControl found. A null parent, meaning no
        /// player is open yet, gives null.
        /// </summary>
        private static VlcControl FindVideo(Control parent)
        {
            if (parent == null)
                return null;
            foreach (Control child in parent.Controls)
            {
                var found = child as VlcControl ?? FindVideo(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        [Fact]
        public void CheckVersion_NewerVersionOffersTheUpdate_BelowTheMinimumItIsForced_AndTheInstallerDownloads()
        {
            Login();
            // The server's version record is changed in place. LastVersion is set high enough to
            // be newer than the running app.
            var version = m_Server.Host.State.Version;
            version.LastVersion = "9.0.0.0";
            foreach (var forced in new[] { false, true })
            {
                // A minimum one above the app's index forces the update, while a minimum equal to
                // it only offers it. For example, with index 5 the forced pass sends "6" and the
                // other pass sends "5".
                version.AllowMinVersion = forced ? (Setting.AppVersionIndex + 1).ToString() : Setting.AppVersionIndex.ToString();
                using (var dlg = new UCCheckVersion())
                {
                    dlg.Show();
                    var update = Find<Control>(dlg, "btnOK");
                    // Pumps messages for up to 500 × 20 ms = 10 s, until the check's answer makes
                    // the update button visible.
                    for (int i = 0; i < 500 && !update.Visible; i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    Assert.True(update.Visible);
                    // The close button is shown only when the update is not forced.
                    Assert.Equal(!forced, Find<Control>(dlg, "btnClose").Visible);
                    // Refusing a forced update ends the program: keep this process alive.
                    dlg.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), dlg, "UCCheckVersion_FormClosed");
                }
            }

            // The same request supplies the installer's URL for the download dialog.
            VersionResponse resp = new CheckVersionRequest().Do();
            using (var down = new Download { Type = FileType.Update, RemoteFileInfo = new RemoteFileInfo { Type = FileType.Update, Url = resp.DownloadUrl, Name = "setup.exe" } })
            {
                // ShowDialog runs the download in its own modal loop. OK means the file was saved
                // at FilePath.
                Assert.Equal(DialogResult.OK, down.ShowDialog());
                Assert.True(File.Exists(down.FilePath));
            }
        }

        [Fact]
        public void CrashReport_SentWithSendLog_IsStoredByTheServer()
        {
            SystemManager.Instance.SendLog("{\"ExceptionType\":\"TestCrash\"}", EnumLogType.Crash);

            // The server must hold a log whose content carries the marker and whose type is the
            // crash type's integer value.
            Assert.Contains(m_Server.Host.State.SystemLogs, p => p.Content.Contains("TestCrash") && p.Type == (int)EnumLogType.Crash);
        }

        [Fact]
        public void HiddenKey_CtrlShiftTildeThen123QAZ_RaisesGodKeyPress()
        {
            // A member is not offered the free VIP, so the main window opens without that dialog.
            m_Server.Host.State.SetVipForTest(LOGIN, VipType.一年Vip, DateTime.Now.AddDays(30));
            OnIdle(() =>
            {
                // Waits until a Login form is open, then fills and submits it once.
                var login = Application.OpenForms.OfType<Login>().FirstOrDefault();
                if (login == null)
                    return false;
                login.Controls["txtName"].Text = LOGIN;
                login.Controls["txtPassword"].Text = "123456";
                ((Button)login.Controls["btnLogin"]).PerformClick();
                return true;
            });
            using (var form = new WorkingForm())
            {
                int raised = 0;
                // GodKeyPress is a non-public event, so its add accessor is invoked through
                // reflection to count raises.
                typeof(WorkingForm).GetEvent("GodKeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                    .GetAddMethod(true).Invoke(form, new object[] { (EventHandler)((s, e) => raised++) });
                var processCmdKey = typeof(WorkingForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
                // Ctrl+Shift+tilde opens the sequence, then 1, 2, 3, Q, A and Z follow. Each key
                // goes to ProcessCmdKey with an empty Message.
                foreach (var key in new[] { Keys.Oemtilde | Keys.Shift | Keys.Control, Keys.D1, Keys.D2, Keys.D3, Keys.Q, Keys.A, Keys.Z })
                    processCmdKey.Invoke(form, new object[] { new Message(), key });

                // The whole sequence must raise the event exactly once.
                Assert.Equal(1, raised);
            }
        }
    }
}
