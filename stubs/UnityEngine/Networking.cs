// Unity 引擎网络与安卓部分的替身：UnityWebRequest 发真实的 HTTP 请求；设置 PROGRAM_WEB_REDIRECT（如 http://127.0.0.1:5000）
// 时，所有请求改发到本机这台服务器，路径不变，不出本机。安卓权限总是已授予，Java 对象调用不做事。
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequestAsyncOperation : AsyncOperation
    {
        internal Task task;
        public override bool isDone { get { return task.IsCompleted; } }
    }

    public class UnityWebRequest : IDisposable
    {
        public const string RedirectVariable = "PROGRAM_WEB_REDIRECT";

        public string url;
        public int timeout;
        public long responseCode { get; private set; }
        public string error { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError { get { return responseCode >= 400; } }
        Dictionary<string, string> headers;

        public UnityWebRequest(string url) { this.url = url; }

        public static string Redirect(string url)
        {
            string target = Environment.GetEnvironmentVariable(RedirectVariable);
            if (string.IsNullOrEmpty(target)) return url;
            Uri uri = new Uri(url);
            return target.TrimEnd('/') + uri.PathAndQuery;
        }

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            return new UnityWebRequestAsyncOperation { task = Send() };
        }

        async Task Send()
        {
            try
            {
                using HttpClient client = new HttpClient();
                // A timeout of zero or less leaves the HttpClient default of 100 seconds in place,
                // while in Unity a timeout of zero means no timeout.
                if (timeout > 0) client.Timeout = TimeSpan.FromSeconds(timeout);
                using HttpResponseMessage res = await client.GetAsync(Redirect(url));
                // An HTTP error status leaves error null in this stub, whereas Unity also fills
                // error for such responses.
                responseCode = (long)res.StatusCode;
                headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                foreach (var h in res.Headers.Concat(res.Content.Headers)) headers[h.Key] = string.Join(", ", h.Value);
            }
            catch (Exception e)
            {
                isNetworkError = true;
                error = e.Message;
            }
        }

        public Dictionary<string, string> GetResponseHeaders() { return headers; }

        public void Dispose() { }
    }
}

namespace UnityEngine.Android
{
    public static class Permission
    {
        public static bool HasUserAuthorizedPermission(string permission) { return true; }
        public static void RequestUserPermission(string permission) { }
    }
}

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public T Call<T>(string methodName, params object[] args) { return default(T); }
    }
}
