// Part of the engine stand-in: WWW, a real HTTP GET through HttpClient started at construction on a background task.
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : IDisposable
    {
        static readonly HttpClient s_client = new HttpClient();
        volatile bool m_done;
        byte[] m_bytes = new byte[0];
        string m_error;

        public WWW(string url)
        {
            this.url = url;
            threadPriority = ThreadPriority.Normal;
            Task.Run(() => Fetch(url));
        }

        async Task Fetch(string u)
        {
            try
            {
                using (HttpResponseMessage r = await s_client.GetAsync(u).ConfigureAwait(false))
                {
                    byte[] body = await r.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (r.IsSuccessStatusCode) m_bytes = body;
                    else m_error = (int)r.StatusCode + " " + r.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                m_error = e.InnerException != null ? e.InnerException.Message : e.Message;
            }
            m_done = true;
        }

        public string url { get; private set; }
        public ThreadPriority threadPriority { get; set; }
        public bool isDone { get { return m_done; } }
        /// <summary>null on success; the status ("404 Not Found") or the failure's message otherwise.</summary>
        public string error { get { return m_done ? m_error : null; } }
        /// <summary>The body as UTF-8 ("" until done or on error).</summary>
        public string text
        {
            get
            {
                if (!m_done) return "";
                using (System.IO.StreamReader r = new System.IO.StreamReader(new System.IO.MemoryStream(m_bytes), Encoding.UTF8, true)) return r.ReadToEnd();
            }
        }
        public void Dispose() { }
    }
}
