using System;
using ScriptureApi;
using UnityEngine;

namespace Example
{
    /// <summary>
    /// `dotnet run --project example -- [main|superscroll|widgets]`: loads the scene and reads one
    /// command a line from standard input. Unless DBT_API_URL is set, the scripture API stand-in
    /// starts in this process (port SCRIPTURE_API_PORT, 5080 by default) and DBT_API_URL points at it.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string scene = args.Length > 0 ? args[0] : "main";
            Debug.Output = Console.Error;
            ScriptureApiServer api = null;
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DBT_API_URL")))
            {
                int port = int.TryParse(Environment.GetEnvironmentVariable("SCRIPTURE_API_PORT"), out var p) ? p : 5080;
                api = new ScriptureApiServer(ScriptureApiServer.DefaultDataFolder, port);
                api.Start();
                Environment.SetEnvironmentVariable("DBT_API_URL", api.Url);
            }

            try
            {
                var session = new Session(scene);
                Console.WriteLine($"Scene {scene} loaded; type `show` to see it, `quit` to end.");
                string line;
                while (!Engine.HasQuit && (line = Console.ReadLine()) != null)
                {
                    session.Run(line);
                }

                // The end of the input quits too, so what OnDisable saves is kept.
                if (!Engine.HasQuit)
                {
                    session.Run("quit");
                }
                return 0;
            }
            catch (ArgumentException e)
            {
                Console.WriteLine(e.Message);
                return 2;
            }
            finally
            {
                api?.Dispose();
            }
        }
    }
}
