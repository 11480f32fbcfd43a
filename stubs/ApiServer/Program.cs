// Stand-in for the API server the client's jobs talk to: a console program that serves the API
// on 127.0.0.1 (port from the command line, 5080 by default) until the process is stopped
// (Ctrl+C). Its state lives in the current folder (apiserver-state.json and
// apiserver-files/); removing the state file starts it again from the seed in data/.
using System;
using System.IO;
using System.Threading;

namespace ApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 5080;
            if (args.Length > 0 && !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: ApiServer.exe [port]");
                return 2;
            }
            var dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            using (var host = new ApiHost(port, dataDir, Directory.GetCurrentDirectory()))
            {
                host.Start();
                Console.WriteLine("API stand-in on http://127.0.0.1:{0}/ (state: {1})", port, host.State.FilePath);
                foreach (var type in host.Unrouted)
                    Console.WriteLine("not served: " + type.FullName);
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
