/*
 * Starts the application and carries work onto the UI thread. Init loads an optional phonetic
 * font, records the version, creates MainForm, registers handlers for task, domain, UI-thread and
 * API failures, and then blocks in Application.Run. The handlers show their dialogs through
 * PostContext or SafeInvoke, and both rely on MainForm being set. LoginOut signs out on a
 * background task and relaunches the executable. UserHeadImage downloads the avatar and crops it
 * to a 150x150 circle, falling back to a bundled default image.
 */
namespace DRAVOFEN.Student.PC.UI
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Text;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DRAVOFEN.Logger;
    using DRAVOFEN.Student.PC.Core;
    using DRAVOFEN.Student.PC.Core.ApiClient;
    using DRAVOFEN.Student.PC.Core.Manager;
    using DRAVOFEN.Student.PC.UI.Common;
    using DRAVOFEN.Student.PC.UI.Dialogs;
    using DRAVOFEN.Student.PC.UI.Properties;
    using DRAVOFEN.UI.Controls;
    using DRAVOFEN.Utils;

    public static class App
    {
        /// <summary>
        /// Also used by the nested DefaultApiErrorHandler.
        /// </summary>
        private static ILogger log = LogManager.GetLogger(typeof(App));

        public static MainForm MainForm { get; private set; }

        /// <summary>
        /// Stays null when the font file is missing or fails to load, so any code reading it has to
        /// allow for null.
        /// </summary>
        public static FontFamily PhoneticFont { get; private set; }

        /// <summary>
        /// 程序初始化
        /// </summary>
        public static void Init()
        {
            // Any font error is swallowed so that startup continues without the phonetic font.
            try
            {
                string fontPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lucida Sans Unicode.ttf");
                if (File.Exists(fontPath))
                {
                    PrivateFontCollection pfc = new PrivateFontCollection();
                    pfc.AddFontFile(fontPath);
                    // Takes the first family found in the file.
                    PhoneticFont = pfc.Families[0];
                }
            }
            catch { }
            Core.Setting.AppVersion = GetVersionStr();
            log.Info($"<<<<<<<<<<程序启动{Core.Setting.AppVersion}>>>>>>>>>>");
            // MainForm is created before any handler is registered, because PostContext invokes on
            // it.
            MainForm = new MainForm();

            //设置未捕获异步任务异常的UI线程上下文向上移交的异常处理程序
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += (o, evt) =>
            {
                // Marking the exception observed stops the runtime from treating it as unobserved
                // when the task is finalized. It is then logged and shown in a message box.
                evt.SetObserved();
                log.Error("UnobservedTaskException", evt.Exception);
                PostContext(() => MessageBox.Show("UnobservedTaskException:" + evt.Exception + evt.Exception.StackTrace));
            };

            ///设置未捕获当前域异常的UI线程上下文向上移交的异常处理程序
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            //设置未捕获同步异常的UI线程上下文的异常处理程序
            Application.ThreadException += Application_ThreadException;
            //设置未捕获异步任务异常的UI线程上下文的异常处理程序
            AsyncTask.ExceptionHandler.UnobservedTaskException += (sender, e) =>
            {
                log.Warn("UnobservedTaskException:" + e.Exception);
                e.SetObserved();
                App.PostContext(() => MessageBox.Show(MainForm, e.Exception.Message));
            };
            //设置同步网络请求异常的处理程序
            Core.ApiClient.Client.Instance.RequestErrorHandler.RegisterExceptionHandlers(
                (Core.ApiClient.Client sender, ApiExceptionEventArgs e) =>
                {
                    // Cancel is set first as the default; the dialog below may switch it to Retry.
                    e.SetObserved(ExceptionOperation.Cancel);
                    log.Warn("Api exception:" + e.RequestObject?.GetApiPath(), e.Exception);
                    // When called from a worker thread, SafeInvoke waits through EndInvoke, so
                    // e.Operation holds the user's choice before this handler returns.
                    App.SafeInvoke(MainForm, () =>
                    {
                        string msg = e.Exception.Message;
                        // A DNS lookup failure is replaced with the configured connection-failure
                        // text. Other exceptions show their own message.
                        if ((e.Exception as System.Net.WebException)?.Status == System.Net.WebExceptionStatus.NameResolutionFailure)
                        {
                            msg = PCSettings.Default.ConnFailure;
                        }
                        if (MessageBox.Show(MainForm, msg, "提示", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                        {
                            e.Operation = ExceptionOperation.Retry;
                        }
                        else
                        {
                            e.Operation = ExceptionOperation.Cancel;
                        }
                    });
                });
            //设置同步网络请求错误的处理程序
            Core.ApiClient.Client.Instance.RequestErrorHandler.RegisterErrorHandler(
                new DefaultApiErrorHandler());

            //当主窗口退出的时候执行清理操作
            Application.ApplicationExit += OnApplicationExit;

            // Blocks until the main form closes.
            Application.Run(MainForm);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            CustomException ce = e.Exception as CustomException;
            // Audio failures skip logging and go straight to AudioFail's re-download prompt.
            if (e.Exception is AudioFailException)
            {
                App.SafeInvoke(MainForm, () => AppHelper.AudioFail(e.Exception.Message));
                return;
            }

            log.Error("ThreadException", e.Exception);
            string msg = ce != null ? ce.Message : e.Exception.Message;
            // Shows the message in a tip dialog on the main form's thread.
            PostContext(() => TipDialog.Show(msg));
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Exception exception = e.ExceptionObject as Exception;

            // The log entry records whether the runtime is terminating. A dialog is still
            // attempted afterwards.
            log.Error("DomainUnhandledException: " + e.IsTerminating, exception);
            PostContext(() => new TipDialog("无法阻止的异常", exception.Message).ShowDialog());
        }

        public static void OnApplicationExit(object sender, EventArgs e)
        {
        }

        public static void SafeInvokeSync(Action handler)
        {
            SafeInvokeSync(MainForm, handler);
        }

        public static void SafeInvokeSync(Control control, Action handler)
        {
            // The handler is wrapped so that the event is set after it returns. If the handler
            // throws, Set is skipped.
            using (ManualResetEvent setEvent = new ManualResetEvent(true))
            {
                SafeInvoke(control, () =>
                {
                    handler();
                    setEvent.Set();
                });
                setEvent.WaitOne();
            }
        }

        /// <summary>
        /// From a worker thread, this waits until the control has a handle, gives up silently if
        /// the control is being disposed, then calls itself on the UI thread and waits with
        /// EndInvoke. On the UI thread, a control with no handle falls back to PostContext through
        /// MainForm; otherwise the handler is queued with BeginInvoke and then awaited.
        /// </summary>
        public static void SafeInvoke(Control control, Action handler)
        {
            if (control.InvokeRequired)
            {
                while (!control.IsHandleCreated)
                {
                    if (control.Disposing || control.IsDisposed)
                    {
                        return;
                    }
                }
                // The re-entered call runs on the control's thread, where InvokeRequired is false,
                // so it takes the lower path.
                IAsyncResult invokeResult = control.BeginInvoke(new Action<Control, Action>(SafeInvoke), control, handler);
                control.EndInvoke(invokeResult);
                return;
            }
            if (!control.IsHandleCreated)
            {
                PostContext(handler);
                return;
            }
            IAsyncResult result = control.BeginInvoke(handler);
            control.EndInvoke(result);
        }

        public static void PostContext(Action action)
        {
            // Invoke blocks the caller until the action has run on MainForm's thread. A null
            // action does nothing.
            MainForm.Invoke(new Action(() => action?.Invoke()));
        }

        internal static void ShowView<T>(Action<T> initAction = null) where T : View2, new()
        {
            // With no connection, a TipError view with a network message replaces the requested
            // view, and initAction is not run.
            if (!DRAVOFENUtils.IsConnectInternet())
            {
                string msg = "当前网络不可用，请检查你的网络设置";
                MainForm.SingleViewContainer.ShowView<TipError>(o => o.Msg = msg, null);
                return;
            }
            MainForm.SingleViewContainer.ShowView<T>(initAction, null);
        }

        public static string GetVersionStr()
        {
            return "当前版本" + typeof(App).Assembly.GetName().Version.ToString();
        }

        public static Version GetVersion()
        {
            return typeof(App).Assembly.GetName().Version;
        }

        /// <summary>
        /// 退出登录并重启程序
        /// </summary>
        public static void LoginOut()
        {
            // Logout runs on a background task; messages are pumped until it completes, then
            // Environment.Exit below ends the process right after the new instance starts.
            MainForm.Visible = false;
            Task logoutTask = Task.Factory.StartNew(() =>
            {
                SingletonClass<SystemManager>.Instance.Logout();
            });
            while (!logoutTask.IsCompleted)
            {
                Application.DoEvents();
            }

            // The executable is started by relative file name from the current directory, with
            // UseShellExecute turned off.
            Process p = new Process();
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = "DRAVOFEN.Student.PC.UI.exe";
            processStartInfo.WindowStyle = ProcessWindowStyle.Normal;
            processStartInfo.WorkingDirectory = Environment.CurrentDirectory + @"\";
            p.StartInfo = processStartInfo;
            p.StartInfo.UseShellExecute = false;
            p.Start();
            Environment.Exit(0);
        }

        /// <summary>
        /// Each read makes a synchronous web request, so reading it on the UI thread blocks until
        /// the download finishes or fails. Any failure, including a malformed URL, is logged at
        /// info level and returns the default avatar.
        /// </summary>
        public static Image UserHeadImage
        {
            get
            {
                try
                {
                    LoginResponse user = SingletonClass<SystemManager>.Instance.CurrentLogin;
                    if (user == null || string.IsNullOrEmpty(user.HeadImage))
                    {
                        return Resources.默认头像;
                    }

                    using (System.Net.WebResponse response = System.Net.WebRequest.Create(new Uri(user.HeadImage)).GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (Image image = Image.FromStream(stream))
                    {
                        // The downloaded image can be disposed after this, because CutEllipse
                        // paints into a new bitmap.
                        return CutEllipse(image, new Rectangle(0, 0, image.Width, image.Height), new Size(150, 150));
                    }
                }
                catch (Exception ex)
                {
                    log.Info($"头像错误：{ex.Message}");
                    return Resources.默认头像;
                }
            }
        }

        /// <summary>
        /// The texture brush samples rec from img and is scaled to fit the target size. For
        /// example, a 300x200 source gets x scale 0.5 and y scale 0.75 to fill 150x150. Filling the
        /// ellipse leaves the corners of the new bitmap transparent, and the caller owns the
        /// returned bitmap.
        /// </summary>
        private static Image CutEllipse(Image img, Rectangle rec, Size size)
        {
            Bitmap image = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(image))
            using (TextureBrush brush = new TextureBrush(img, System.Drawing.Drawing2D.WrapMode.Clamp, rec))
            {
                brush.ScaleTransform((float)image.Width / (float)rec.Width, (float)image.Height / (float)rec.Height);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.FillEllipse(brush, new Rectangle(Point.Empty, size));
            }
            return image;
        }

        /// <summary>
        /// Marks every error it receives as treated, so the request client gets no untreated error
        /// from it.
        /// </summary>
        private class DefaultApiErrorHandler : IApiErrorHandler
        {
            public bool CanHandle(ProtocolError errorCode)
            {
                return true;
            }

            public void Handle<T>(IRequest<T> request, ApiError error) where T : new()
            {
                App.log.Warn($"API Error,{error.ErrorCode},{error.ErrorMessage}");
                error.IsTreated = true;
                // The protocol description takes priority; the server's ErrorMessage is used only
                // when there is no description.
                string descr = ProtocolErrorEx.Descr(error.ErrorCode, true);
                string msg = string.IsNullOrEmpty(descr) ? error.ErrorMessage : descr;
                switch (error.ErrorCode)
                {
                    // An invalid or expired token, or a login elsewhere, shows a tip. If the user
                    // answers OK, the app logs out and restarts.
                    case ProtocolError.TokenInvalid:
                    case ProtocolError.TokenExpired:
                    case ProtocolError.AccountLoggedElsewhere:
                        App.PostContext(() =>
                        {
                            if (TipDialog.Show(msg) == DialogResult.OK)
                            {
                                App.LoginOut();
                            }
                        });
                        break;
                    // SilentFailure is marked treated but shows nothing to the user.
                    case ProtocolError.SilentFailure:
                        break;
                    default:
                        App.PostContext(() => TipDialog.Show(msg));
                        break;
                }
            }
        }
    }
}
