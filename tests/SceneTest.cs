using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Example;
using ScriptureApi;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A scene as the example loads it, with the scripture API stand-in running in this process and
/// the saved data in a fresh folder. A command that names nothing, or a script's exception, fails
/// the test.
/// </summary>
public abstract class SceneTest : IDisposable
{
    static ScriptureApiServer api;
    readonly string dataFolder = Path.Combine(Path.GetTempPath(), "bible-typing-tests-" + Guid.NewGuid().ToString("N"));
    protected Session S;

    protected SceneTest()
    {
        if (api == null)
        {
            api = new ScriptureApiServer(ScriptureApiServer.DefaultDataFolder, FreePort());
            api.Start();
        }
        Environment.SetEnvironmentVariable("DBT_API_URL", api.Url);
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", dataFolder);
        UnityEngine.Debug.Output = TextWriter.Null;
    }

    protected static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>Loads the scene; a second load is a restart over the same saved data.</summary>
    protected void Load(string scene = "main") => S = new Session(scene, new FailOnMessage());

    protected void Run(params string[] commands)
    {
        foreach (var command in commands) S.Run(command);
    }

    protected GameObject Obj(string name) => Session.ActiveObjects().FirstOrDefault(g => g.name == name);
    protected T Get<T>(string name) where T : Component => S.Find<T>(name);
    protected string Text(string name) => S.Find<Text>(name).text;

    /// <summary>The labels of the active buttons under that object, in order.</summary>
    protected string[] Labels(string parent) => Obj(parent).transform.Cast<Transform>()
        .Where(t => t.gameObject.activeInHierarchy)
        .Select(t => t.GetComponentInChildren<Text>().text).ToArray();

    /// <summary>Shows a chapter of an English Bible in the main scene, as text or, with typing, as verse buttons.</summary>
    protected void ShowChapter(string bible, string book, string chapter, bool typing = false)
    {
        Run($"toggle TypingToggle {(typing ? "on" : "off")}", "click English", "click " + bible, "click " + book, "click " + chapter);
    }

    public virtual void Dispose()
    {
        var errors = Engine.Errors.ToList();
        Engine.Reset();
        if (Directory.Exists(dataFolder)) Directory.Delete(dataFolder, true);
        Assert.Empty(errors);
    }

    sealed class FailOnMessage : StringWriter
    {
        public override void WriteLine(string value) => throw new InvalidOperationException(value);
        public override void WriteLine(object value) => throw new InvalidOperationException(value?.ToString());
    }
}
