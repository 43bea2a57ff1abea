// Stand-in for the attendance server: the console host. Loads the data file, serves it on the
// given port with the given user name and password, prints one line per request and runs until
// Enter, Ctrl+C or kill. An end of input (e.g. stdin at /dev/null) does not stop it.
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace FentevoServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 4 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("Usage: FentevoServer.exe PORT USERNAME PASSWORD DATAFILE");
                return 1;
            }

            var server = new StandInServer(StandInData.Load(args[3]), args[1], args[2]);
            server.Log = Console.Out;
            server.Start(port);
            Console.WriteLine("Listening on http://localhost:" + port + "/ and http://127.0.0.1:" + port + "/; Enter or Ctrl+C stops.");

            var stop = new ManualResetEvent(false);
            if (CanWatchEnter())
            {
                var input = new Thread(() =>
                {
                    if (Console.ReadLine() != null)
                        stop.Set();
                });
                input.IsBackground = true;
                input.Start();
            }
            stop.WaitOne();
            server.Stop();
            return 0;
        }

        [DllImport("libc")]
        private static extern int tcgetpgrp(int fd);

        [DllImport("libc")]
        private static extern int getpgrp();

        /// <summary>
        /// Mono stops a background job that touches its terminal (SIGTTIN/SIGTTOU), so stdin is only
        /// read when it is redirected, when not on Unix, or when the process is the terminal's foreground job.
        /// </summary>
        private static bool CanWatchEnter()
        {
            if (Console.IsInputRedirected || Environment.OSVersion.Platform != PlatformID.Unix)
                return true;
            return tcgetpgrp(0) == getpgrp();
        }
    }
}
