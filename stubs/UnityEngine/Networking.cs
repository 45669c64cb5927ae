// Stand-in for UnityEngine.Networking (not Unity itself): a real HTTP GET. The setting DBT_API_URL
// (for example http://127.0.0.1:5080) takes the place of https://4.dbt.io in request URLs.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text { get; internal set; } = "";
    }

    public class DownloadHandlerBuffer : DownloadHandler { }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }

    public class UnityWebRequest
    {
        const string ApiHost = "https://4.dbt.io";
        static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();

        public UnityWebRequest(string url) => this.url = url;

        public string url { get; set; }
        public DownloadHandler downloadHandler { get; set; }
        public bool isDone { get; private set; }
        public Result result { get; private set; }

        public enum Result { InProgress, Success, ConnectionError, ProtocolError }

        public void SetRequestHeader(string name, string value) => m_Headers[name] = value;

        /// <summary>Sends the GET now; the body, an error page's too, is in downloadHandler.text.</summary>
        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            var target = Environment.GetEnvironmentVariable("DBT_API_URL");
            var address = string.IsNullOrEmpty(target) ? url : url.Replace(ApiHost, target.TrimEnd('/'));
            var message = new HttpRequestMessage(HttpMethod.Get, address);
            foreach (var h in m_Headers) message.Headers.TryAddWithoutValidation(h.Key, h.Value);
            try
            {
                // The request blocks here until the reply is read; in Unity SendWebRequest returns
                // at once and the download finishes over later frames.
                using var response = s_Client.Send(message);
                var body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (downloadHandler != null) downloadHandler.text = body;
                result = response.IsSuccessStatusCode ? Result.Success : Result.ProtocolError;
            }
            catch (Exception e) when (e is HttpRequestException || e is System.Threading.Tasks.TaskCanceledException)
            {
                Debug.LogError(url + ": " + e.Message);
                result = Result.ConnectionError;
            }
            isDone = true;
            return new UnityWebRequestAsyncOperation { isDone = true };
        }
    }
}
