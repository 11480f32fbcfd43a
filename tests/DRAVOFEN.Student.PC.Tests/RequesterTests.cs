/*
 * Starts a local HttpListener on a random port, points the client singleton at it and checks how
 * requests turn its answers into results. The server answers Session/Create with a session id,
 * Task/EndTask with status 440 and an error body, Task/Hand with status 500, and anything else
 * with "{}". Per-path hit counters show how often each request was sent. The second class signs
 * in, allows one connection to the avatar's host, and then needs a follow-up request to finish.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Task;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.UI;
using DRAVOFEN.Logger;
using Xunit;

namespace DRAVOFEN.Student.PC.Tests
{
    public class RequesterTests
    {
        [Fact]
        public void Api440_BecomesApiErrorAtOnce_Http500_IsRetriedRetryCountTimes()
        {
            // The client logs through the Logger, which the program initialises at start.
            LogManager.Init(Path.Combine(Path.GetTempPath(), "core-tests-log"));
            // Counters are raised on the server thread through Interlocked and read by the test
            // thread once each Do has returned.
            int hits440 = 0, hits500 = 0;
            // Next(20000) yields 0 to 19999, so the port falls in 20000 to 39999.
            var port = 20000 + new Random().Next(20000);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            var server = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Stopping the listener makes the blocked GetContext throw, which ends the
                    // thread.
                    try { ctx = listener.GetContext(); } catch (HttpListenerException) { return; }
                    var path = ctx.Request.Url.AbsolutePath;
                    // Unmatched paths answer with status 200 and an empty JSON object.
                    string body = "{}";
                    if (path.EndsWith("Session/Create")) body = "{\"SessionID\":\"s1\"}";
                    else if (path.EndsWith("Task/EndTask")) { Interlocked.Increment(ref hits440); ctx.Response.StatusCode = 440; body = "{\"ErrorCode\":" + (int)ProtocolError.VIP失效 + ",\"ErrorMessage\":\"no vip\"}"; }
                    else if (path.EndsWith("Task/Hand")) { Interlocked.Increment(ref hits500); ctx.Response.StatusCode = 500; }
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    // Closing sends the response and ends the exchange, so the client's call can
                    // return.
                    ctx.Response.Close();
                }
            }) { IsBackground = true };
            // As a background thread, it cannot keep the test process alive if the loop never
            // exits.
            server.Start();
            try
            {
                Client.Instance.Init("http://127.0.0.1:" + port + "/");

                var error = new EndTaskRequest { TaskLogID = Guid.NewGuid() }.Do();
                var failed = new HandRequest { TaskId = Guid.NewGuid(), RetryCount = 2 }.Do();

                Assert.Equal(ProtocolError.VIP失效, error.Error.ErrorCode);
                Assert.Equal("no vip", error.Error.ErrorMessage);
                // The 440 answer is mapped to an API error without a retry, so the server sees one
                // hit.
                Assert.Equal(1, hits440);
                Assert.True(failed.HasError);
                Assert.IsAssignableFrom<WebException>(failed.Exception);
                // RetryCount 2 means one attempt plus two retries: 3 hits in all.
                Assert.Equal(3, hits500);

                // A request that finds no session yet makes one, and its own handler still sees
                // its failure.
                typeof(Client).GetProperty("IsInitialized").SetValue(Client.Instance, false);
                var seen = false;
                // RetryCount 0 sends one attempt; the handler marks the error observed so it goes
                // no further.
                new HandRequest { TaskId = Guid.NewGuid(), RetryCount = 0 }.Failed(e => { seen = true; e.SetObserved(ExceptionOperation.Cancel); }).Do();
                Assert.True(seen);
            }
            finally
            {
                // Stopping here frees the server thread even when an assertion fails.
                listener.Stop();
            }
        }
    }

    /// <summary>
    /// Responses are closed once read: with one connection allowed to the stand-in, a request
    /// after the avatar is read does not wait for a connection the avatar still holds.
    /// </summary>
    public class ResponseClosedTests : IClassFixture<ApiServerFixture>
    {
        [Fact]
        public void AfterTheAvatarIsRead_TheNextRequestGetsAConnection()
        {
            string msg;
            Assert.True(SystemManager.Instance.Login("13800138000", "123456", out msg), msg);
            var point = ServicePointManager.FindServicePoint(new Uri(SystemManager.Instance.CurrentLogin.HeadImage));
            // With a single connection, a response left open would stall the next request to that
            // host.
            point.ConnectionLimit = 1;
            try
            {
                // The avatar is read once and then cached.
                typeof(App).GetField("userImage", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
                Assert.NotNull(App.UserHeadImage);
                // Wait returns false if the call is still blocked after 15 seconds.
                Assert.True(Task.Run(() => SystemManager.Instance.GetUserInfo()).Wait(TimeSpan.FromSeconds(15)));
            }
            finally
            {
                // Service points are shared across the process, so the default limit is restored
                // for later tests.
                point.ConnectionLimit = ServicePointManager.DefaultConnectionLimit;
            }
        }
    }
}
