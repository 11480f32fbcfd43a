/*
 * Entry point: refuses to start without administrator rights, then uses a named mutex so only one
 * copy runs. The first instance sets up WinForms, Debug-level logging and App.Init inside a try.
 * Any exception there is logged as one fatal JSON record, optionally sent as a crash report, and
 * the process exits. A later instance instead finds the running copy by process name and
 * executable path and brings its window to the front.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using DRAVOFEN.Logger;
using DRAVOFEN.Student.PC.Core;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.System;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI {

    internal static class Program {
        [DllImport("User32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("User32.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
        public static extern int ShowWindow(IntPtr hwnd, int nCmdShow);

        [STAThread]
        static void Main() {
            bool isAdmin = IsAdministrator();
            if (!isAdmin) {
                MessageBox.Show("需要提供管理员权限启动程序", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool isFirstInstance;
            // The mutex stays owned until this using block ends, so a second start made while
            // App.Init runs sees isFirstInstance as false.
            using (new Mutex(true, "cn.melrario.dravofen.student.pc", out isFirstInstance)) {
                if (isFirstInstance) {
                    try {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // CatchException sends UI-thread exceptions to Application.ThreadException
                        // instead of letting them end the process.
                        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                        LogManager.Init(Setting.LogDirectory);
                        LogManager.Level = Level.Debug;
                        App.Init();
                    } catch (Exception ex) {
                        // One JSON string serves both the log and the report. The login is read
                        // as it is (App.CurUser throws before any login), as the failure may come
                        // before it.
                        var message = Newtonsoft.Json.JsonConvert.SerializeObject(new
                        {
                            Version = App.GetVersion().ToString(),
                            AitNumber = SystemManager.Instance.CurrentLogin?.AitNumber,
                            ExceptionType = ex.GetType().Name,
                            ExceptionMessage = ex.Message,
                            Stacktrace = ex.StackTrace
                        });
                        LogManager.GetLogger(typeof(Program)).Fatal(message);
                        if (MessageBox.Show("发生错误，是否上报问题？", "系统错误", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes) {
                            SystemManager.Instance.SendLog(message, EnumLogType.Crash);
                            MessageBox.Show("上传成功！");
                        }
                        // Exit code 0 is used whether or not the report was sent.
                        Environment.Exit(0);
                    }
                } else {
                    HandleRunningInstance(RunningInstance());
                }
            }
        }

        private const int SW_SHOWNORMAL = 1;
        public static bool IsAdministrator() {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        public static void HandleRunningInstance(Process instance) {
            if (instance == null) {
                return;
            }
            // SW_SHOWNORMAL (1) restores a minimized window; both the async and the direct call
            // are made before the window is brought to the foreground.
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
            ShowWindow(instance.MainWindowHandle, SW_SHOWNORMAL);
            SetForegroundWindow(instance.MainWindowHandle);
        }

        /// <summary>
        /// A process counts only if it has the same process name and the same executable file; the
        /// current process is skipped by id. Null means no such copy was found.
        /// </summary>
        public static Process RunningInstance() {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes) {
                if (process.Id != current.Id) {
                    // The assembly location is rewritten with backslashes so it can be compared
                    // with the module's path as a plain, case-sensitive string.
                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "\\") == process.MainModule.FileName) {
                        return process;
                    }
                }
            }
            return null;
        }
    }
}
