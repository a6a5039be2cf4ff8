// Stand-in for the HTTP library: a web request sent without blocking the window, and the reading
// of its answer. Both raise their one event on the window's thread. Requests go through the
// platform's own proxy setting (http_proxy). Written from its callers in src/b4p.cs,
// src/b4p.Menus.cs and src/b4p.Feedback.cs; only the members they use.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace HTTP
{
    static class WindowThread
    {
        // Runs work on a worker thread, then done on the thread that called this. A window that
        // has gone by then drops it.
        public static void Run(Action work, Action done)
        {
            SynchronizationContext window = SynchronizationContext.Current ?? new SynchronizationContext();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                work();
                try { window.Post(__ => done(), null); }
                catch (Exception) { }
            });
        }
    }

    public class WebRequest
    {
        readonly string url;
        readonly MemoryStream body = new MemoryStream();

        public event EventHandler Response;

        public WebRequest(string url) { this.url = url; }

        public string Method { get; set; }
        public string ContentType { get; set; }
        // The HTTP status of the answer; 0 when no answer came at all.
        public int ResponseCode { get; private set; }
        public object AsyncResponse { get; private set; }

        // The body to send, written before GetAsyncResponse.
        public Stream GetStream()
        {
            return body;
        }

        public void GetAsyncResponse()
        {
            HttpWebResponse answer = null;
            WindowThread.Run(() =>
            {
                try
                {
                    HttpWebRequest request = (HttpWebRequest)System.Net.WebRequest.Create(url);
                    request.Method = Method;
                    request.ContentType = ContentType;
                    byte[] bytes = body.ToArray();
                    request.ContentLength = bytes.Length;
                    using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
                    answer = (HttpWebResponse)request.GetResponse();
                }
                catch (WebException ex)
                {
                    answer = ex.Response as HttpWebResponse;
                }
                catch (Exception) { }
            }, () =>
            {
                ResponseCode = answer == null ? 0 : (int)answer.StatusCode;
                AsyncResponse = answer;
                if (Response != null) Response(this, EventArgs.Empty);
            });
        }
    }

    public class WebResponse
    {
        public event EventHandler Stream;

        public object Value { get; set; }
        public string AsyncString { get; private set; }

        public void GetAsyncString()
        {
            HttpWebResponse response = (HttpWebResponse)Value;
            string text = "";
            WindowThread.Run(() =>
            {
                try
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream())) text = reader.ReadToEnd();
                }
                catch (Exception) { }
            }, () =>
            {
                AsyncString = text;
                if (Stream != null) Stream(this, EventArgs.Empty);
            });
        }
    }
}
