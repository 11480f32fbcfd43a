/*
 * Starts and hosts the student client's WinForms UI. Init records the version, starts the server
 * singleton, points the API client at the configured server and creates the main WorkingForm. It
 * then captures the UI synchronization context, wires handlers that log task, domain, thread and
 * API failures and show them on the UI thread, loads an optional phonetic font, and blocks in
 * Application.Run. SafeInvoke, SafeInvokeSync and PostContext move work onto MainForm's thread, so
 * they depend on Init having created MainForm. The remaining members supply the current login, VIP
 * and head images, view switching behind a network check, and a logout that restarts the
 * executable.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Net;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DRAVOFEN.Utils;

using DRAVOFEN.UI;

using System.Diagnostics;
using Gdu.WinFormUI.Win32;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core;
using System.Net.NetworkInformation;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.Dialogs;
using DRAVOFEN.Student.PC.UI.Common;

using Properties = DRAVOFEN.Student.PC.UI.Properties;

namespace DRAVOFEN.Student.PC.UI
{
    public static class App
    {
        public static SynchronizationContext SyncContext { get; private set; }

        /// <summary>
        /// Target control for PostContext and SafeInvokeSync(Action). It is set once in Init, so
        /// those helpers cannot be used before Init has run.
        /// </summary>
        public static WorkingForm MainForm { get; private set; }

        /// <summary>
        /// Stays null unless the font file beside the executable loads, so readers need a fallback
        /// font.
        /// </summary>
        public static FontFamily PhoneticFont { get; private set; }
        /// <summary>
        /// Cache behind UserHeadImage. Once set it is returned on every later read, including the
        /// default picture cached after a failed download.
        /// </summary>
        static Image userImage;

        public static void Init()
        {
            var log = LogManager.GetLogger(typeof(App));
            // AppVersion is set before the start log line, so the start and exit log lines show
            // the same version string.
            DRAVOFEN.Student.PC.Core.Setting.AppVersion = App.GetVersionStr();
            log.Info($"<<<<<<<<<<程序启动{DRAVOFEN.Student.PC.Core.Setting.AppVersion}>>>>>>>>>>");
            DRAVOFEN.Student.PC.Core.DRAVOFENServer.Instance.Start();
            // The API client needs the server address before the login form sends its first request.
            Client.Instance.Init(Properties.PCSettings.Default.ServerUrl);
            MainForm = new WorkingForm();
          
            // Creating the WorkingForm above installs the WinForms synchronization context on this
            // thread, so reading Current after that yields the UI context rather than null.
            SyncContext = System.Threading.SynchronizationContext.Current;
         
            // SetObserved stops an unobserved task failure from escalating and ending the process;
            // the message box is shown on the UI thread.
            TaskScheduler.UnobservedTaskException += (o, evt) =>
            {
                evt.SetObserved();
                log.Error("UnobservedTaskException", evt.Exception);
                PostContext(() => { MessageBox.Show("UnobservedTaskException:" + evt.Exception?.ToString() + evt.Exception.StackTrace); });
            };
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var ex = e.ExceptionObject as Exception;
                // IsTerminating is logged because this handler cannot keep the process alive; it
                // only records the failure and shows a dialog.
                log.Error("DomainUnhandledException: " + e.IsTerminating, ex);
                PostContext(() =>
                {
                    new TipDialog("无法阻止的异常", ex.Message).ShowDialog();
                });
            };

            // Catches exceptions raised in the UI message loop. AudioFailException goes to
            // TaskHelper.AudioFail, and every other exception is shown in a tip dialog with its
            // message.
            Application.ThreadException += (sender, e) =>
            {
                log.Error("ThreadException", e.Exception);
                var customError = e.Exception as CustomException;
                if (e.Exception is AudioFailException)
                {
                    PostContext(() =>
                    {
                        TaskHelper.AudioFail(e.Exception.Message);
                    });
                }
                else
                {
                    string msg = customError?.Message ?? e.Exception.Message;
                    PostContext(() =>
                    {
                        TipDialog.Show(msg, 504, 406);
                    });
                }
            };

            // Follows the same pattern for the AsyncTask library's own unobserved-exception event,
            // but the message box is owned by MainForm.
            AsyncTask.ExceptionHandler.UnobservedTaskException += (sender, e) =>
            {
                log.Warn("UnobservedTaskException111:" + e.Exception?.ToString());
                e.SetObserved();
                PostContext(() => { MessageBox.Show(MainForm, e.Exception.Message); });
            };

            // Handles transport failures of API requests. Operation is set to OpeError first, so
            // it stays an error if the prompt never runs, and the user's Retry choice switches it
            // to RequestRetry. PostContext returns only after its action has finished, so
            // Operation holds the user's choice when this handler returns.
            Client.Instance.RequestErrorHandler.RegisterExceptionHandlers((sender, exception) =>
            {
                exception.SetObserved(ExceptionOperation.OpeError);
                log.Warn("Api exception:" + exception.RequestObject?.GetApiPath(), exception.Exception);
                PostContext(() =>
                {
                    string msg = exception.Exception.Message;
                    // A DNS lookup failure is replaced with the configured ConnFailure text; any
                    // other exception shows its own message.
                    if ((exception.Exception as WebException)?.Status == WebExceptionStatus.NameResolutionFailure)
                    {
                        msg = Properties.PCSettings.Default.ConnFailure;
                    }

                    if (MessageBox.Show(MainForm, msg, "提示", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                    {
                        exception.Operation = ExceptionOperation.RequestRetry;
                    }
                    else
                        exception.Operation = ExceptionOperation.OpeError;
                });
            });

            // Errors reported by the server go to DefaultApiErrorHandler, whose CanHandle accepts
            // every code.
            Client.Instance.RequestErrorHandler.RegisterErrorHandler(new DefaultApiErrorHandler());

            Application.ApplicationExit += OnApplicationExit;
            // Loads the font file from the application folder into a private collection. A missing
            // file or any load error leaves PhoneticFont null, and startup continues.
            try
            {
                string fontFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lucida Sans Unicode.ttf");
                if (File.Exists(fontFile))
                {
                    PrivateFontCollection privateFonts = new PrivateFontCollection();
                    privateFonts.AddFontFile(fontFile);

                    PhoneticFont = privateFonts.Families[0];
                }
            }
            catch { }

            // Blocks until MainForm closes, so Init returns only when the UI shuts down.
            Application.Run(MainForm);
        }

        public static void OnApplicationExit(object sender, EventArgs e)
        {
            var log = LogManager.GetLogger(typeof(App));
            log.Info($"<<<<<<<<<<程序退出{DRAVOFEN.Student.PC.Core.Setting.AppVersion}>>>>>>>>>>");
        }

        public static void SafeInvokeSync(Action handler)
        {
            SafeInvokeSync(MainForm, handler);
        }

        public static void SafeInvokeSync(Control control, Action handler)
        {
            using (var setEvent = new ManualResetEvent(true))
            {
                SafeInvoke(control, () =>
                {
                    handler.Invoke();
                    setEvent.Set();
                });
                setEvent.WaitOne();
            }
        }

        /// <summary>
        /// On a worker thread it spins until the control has a handle, and returns without running
        /// handler if the control is disposed first. It then re-enters itself on the UI thread
        /// through BeginInvoke and blocks in EndInvoke until the handler has run. On the UI thread
        /// the handler runs directly, and a null handler is ignored on both paths.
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
                var result = control.BeginInvoke(new Action<Control, Action>(SafeInvoke), control, handler);
                control.EndInvoke(result);
            }
            else
              handler?.Invoke();
        }

        /// <summary>
        /// Runs the action on MainForm's thread through SafeInvokeSync and returns only after it
        /// has run, or after it was skipped because MainForm was disposed before getting a handle.
        /// </summary>
        public static void PostContext(Action action)
        {
            SafeInvokeSync(action);
        }

        /// <summary>
        /// Connectivity is checked first. With no network the container shows a TipError with a
        /// fixed message instead of T, and initAction is never called.
        /// </summary>
        internal static void ShowView<T>(Action<T> initAction = null) where T:View2,new()
        {
            if (!DRAVOFENUtils.IsConnectInternet())
            {
                var mes = "当前网络不可用，请检查你的网络设置";
                MainForm.SingleViewContainer.ShowView<TipError>(o =>
                {
                    o.Msg = mes;
                });
                
                return;
            }
            MainForm.SingleViewContainer.ShowView<T>(initAction);
        }
        #region common

        public static string GetVersionStr()
        {
            // The result is a fixed label followed by the assembly's four-part Version.
            return "当前版本"+GetVersion();
        }
        public static Version GetVersion()
        {
            return typeof(App).Assembly.GetName().Version;
        }

        public static string GetCopyRight()
        {
            return (Attribute.GetCustomAttribute(typeof(App).Assembly, typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute).Copyright;
        }

        /// <summary>
        /// Edits the native window style directly. Setting or clearing WS_DISABLED changes whether
        /// Windows delivers input to the window, but Control.Enabled is left unchanged. Reading
        /// Handle creates the window handle if the control has none yet.
        /// </summary>
        public static void SetControlEnabled(Control control, bool enabled)
        {
            int style;
            style = WinAPI.GetWindowLong(control.Handle, WinAPI.GWL_STYLE);

            if (enabled)
            {
                style &= ~WinAPI.WS_DISABLED;
            }
            else
            {
                style |= WinAPI.WS_DISABLED;
            }
            WinAPI.SetWindowLong(control.Handle, WinAPI.GWL_STYLE, style);
        }

        /// <summary>
        /// Signs out by restarting. It hides the main form and starts logout on a background task.
        /// Once the logout has finished, it launches a new process of the same executable from the
        /// current directory, then ends this process with exit code 0.
        /// </summary>
        public static void LoginOut()
        {
            MainForm.Visible = false;
            var logoutTask = Task.Factory.StartNew(() =>
            {
                SingletonClass<SystemManager>.Instance.Logout();
            });

            var restartProcess = new Process();
            var info = new ProcessStartInfo();
            // The executable path comes from the application base folder, while the new process's
            // working directory is this process's current directory.
            info.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DRAVOFEN.Student.PC.UI.exe");
            info.WindowStyle = ProcessWindowStyle.Normal;
            info.WorkingDirectory = Environment.CurrentDirectory + Path.DirectorySeparatorChar;
            restartProcess.StartInfo = info;
            restartProcess.StartInfo.UseShellExecute = false;

            // The continuation has no options, so the restart and Environment.Exit run even when
            // Logout throws.
            logoutTask.ContinueWith(t =>
            {
                restartProcess.Start();
                Environment.Exit(0);
            });
        }

        /// <summary>
        /// Throws NotLoginException instead of returning null when nobody is logged in, so callers
        /// outside a login session must expect the exception.
        /// </summary>
        public static LoginResponse CurUser
        {
            get
            {                
                var user = SingletonClass<SystemManager>.Instance.CurrentLogin;
                if (user == null)
                    throw new NotLoginException();

                return user;
            }
        }

        /// <summary>
        /// A missing or expired VIP gives vip2_2x. An active 至尊Vip gives vip3, an active 一年Vip
        /// gives vip, and any other active type falls back to vip2_2x. Reading CurUser throws when
        /// nobody is logged in.
        /// </summary>
        public static Image UserVipImage
        {
            get
            {
                var user = CurUser;
                if (user == null || user.VIP == null || user.VIP.VipExpiryDataTime < DateTime.Now)
                {
                    return Properties.Resources.vip2_2x;
                }
                
                if (user.VIP.VipType == VipType.至尊Vip)
                {
                    return Properties.Resources.vip3;
                }
                else if (user.VIP.VipType == VipType.一年Vip)
                {
                    return Properties.Resources.vip;
                }

                return Properties.Resources.vip2_2x;
            }
        }

        public static Image UserHeadImage
        {
            get
            {
                // Only a download result or a failure is cached. The no-head-image default below
                // is returned without being cached, so it is checked again on each read.
                if (userImage != null)
                    return userImage;

                try
                {
                    // A NotLoginException from CurUser, a network error or an image-format error
                    // all land in the catch block, which caches the default picture for the rest
                    // of the process.
                    var user = CurUser;
                    if (user == null || string.IsNullOrEmpty(user.HeadImage))
                    {
                        return Properties.Resources.默认头像;
                    }

                    // The response is closed once the picture is cropped, so it does not hold
                    // one of the few connections the client may open to the server.
                    using (var response = WebRequest.Create(new Uri(user.HeadImage)).GetResponse())
                    using (Image pic = Image.FromStream(response.GetResponseStream()))
                    {
                        // The whole picture is scaled into a 150×150 circle by CutEllipse.
                        userImage = CutEllipse(pic, new Rectangle(0, 0, pic.Width, pic.Height), new Size(150, 150));
                    }
                }
                catch
                {
                    userImage = Properties.Resources.默认头像;
                }

                return userImage;
            }
        }

        /// <summary>
        /// Copies the rec region of img into a new bitmap of the given size, clipped to an ellipse
        /// that fills it. The brush is scaled by size divided by rec on each axis, so a 300×200
        /// source drawn into 150×150 is scaled 0.5 across and 0.75 down, which stretches it rather
        /// than cropping. Pixels outside the ellipse stay transparent, and the caller owns the
        /// returned bitmap.
        /// </summary>
        static Image CutEllipse(Image img, Rectangle rec, Size size)
        {
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (var gs = Graphics.FromImage(bmp))
            {
                using (TextureBrush b = new TextureBrush(img, WrapMode.Clamp, rec))
                {
                    b.ScaleTransform((float)bmp.Width / rec.Width, (float)bmp.Height / rec.Height);
                    gs.SmoothingMode = SmoothingMode.AntiAlias;
                    gs.FillEllipse(b, new Rectangle(Point.Empty, size));
                }
            }
            return bmp;
        }

        public static void OpenUrl(string url)
        {
            // A null or empty string does nothing; any other value is passed straight to
            // Process.Start.
            if(String.IsNullOrEmpty(url))
                return;

            Process.Start(url);
        }
        #endregion

        /// <summary>
        /// Accepts every ProtocolError. Handle marks the error treated, prefers the local text from
        /// ProtocolErrorEx.Descr over the server's message, and then chooses a reaction by error
        /// code.
        /// </summary>
        class DefaultApiErrorHandler : DRAVOFEN.Student.PC.Core.ApiClient.IApiErrorHandler
        {
            public bool CanHandle(ProtocolError errorCode)
            {
                return true;
            }

            public void Handle<T>(IRequest<T> request, ApiError error) where T : new()
            {
                error.IsTreated = true;
                string errMsg = ProtocolErrorEx.Descr(error.ErrorCode, true);
                string msg = string.IsNullOrEmpty(errMsg) ? error.ErrorMessage : errMsg;
                switch (error.ErrorCode)
                {
                    // For these three codes the message is shown, and LoginOut restarts the app
                    // only when the dialog returns OK.
                    case ProtocolError.目录标识无效:
                    case ProtocolError.目录无法操作:
                    case ProtocolError.认证不成功:
                        App.PostContext(() =>
                        {
                            if (TipDialog.Show(msg, 504, 406) == DialogResult.OK)
                            {
                                LoginOut();
                            }
                        });
                        break;
                    case ProtocolError.VIP失效:
                        // VIP失效 is passed to VipPopManager instead of opening a dialog here.
                        SingletonClass<VipPopManager>.Instance.VipAlert(msg);
                        break;
                    // 账户不存在 is marked treated but shows nothing.
                    case ProtocolError.账户不存在:
                        break;
                    default:
                        App.PostContext(() => { TipDialog.Show(msg, 504, 406); });
                        break;
                }
            }
        }
    }
}
