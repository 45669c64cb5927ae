// Starts the scripture API replacement on 127.0.0.1; the port is the setting SCRIPTURE_API_PORT,
// 5080 by default. It serves until the process is stopped.
using System;
using System.Threading;

namespace ScriptureApi
{
    public static class Program
    {
        public static void Main()
        {
            var setting = Environment.GetEnvironmentVariable("SCRIPTURE_API_PORT");
            int port = int.TryParse(setting, out var p) ? p : 5080;
            using var server = new ScriptureApiServer(ScriptureApiServer.DefaultDataFolder, port);
            server.Start();
            Console.WriteLine("Scripture API stand-in listening on " + server.Url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
