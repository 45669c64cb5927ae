// Stand-in for Easy Save 3 (a store asset, not its code): keeps values as JSON, one key each, in
// SaveFile.json under Application.persistentDataPath.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

public static class ES3
{
    static string FilePath => Path.Combine(Application.persistentDataPath, "SaveFile.json");

    static Dictionary<string, JToken> Read() => File.Exists(FilePath)
        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(FilePath))
        : new Dictionary<string, JToken>();

    public static void Save<T>(string key, T value)
    {
        var saved = Read();
        saved[key] = JToken.FromObject(value);
        File.WriteAllText(FilePath, JsonConvert.SerializeObject(saved));
    }

    /// <summary>Throws KeyNotFoundException for a key never saved, so callers ask KeyExists first.</summary>
    public static T Load<T>(string key) => Read()[key].ToObject<T>();

    public static bool KeyExists(string key) => Read().ContainsKey(key);
}
