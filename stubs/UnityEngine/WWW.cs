/*
 * Stand-in for the Unity engine's WWW: a real HTTP GET through Engine.PointAtGameServer, tracked
 * by Engine so the frame loop waits for it; the result reaches the script on the main thread.
 * error is null on success, else the failure (no connection, or a non-2xx status).
 */
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction, IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public string url { get; private set; }
        public bool isDone { get; private set; }
        public float progress { get { return isDone ? 1f : 0f; } }
        byte[] bytes = new byte[0];
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
        public string error { get; private set; }
        public override bool keepWaiting { get { return !isDone; } }

        public WWW(string url)
        {
            this.url = url;
            string target = Engine.PointAtGameServer(url);
            Engine.Track(Task.Run(async () =>
            {
                byte[] body = new byte[0];
                string failure = null;
                try
                {
                    using (HttpResponseMessage reply = await client.GetAsync(target))
                    {
                        body = await reply.Content.ReadAsByteArrayAsync();
                        if (!reply.IsSuccessStatusCode) failure = (int)reply.StatusCode + " " + reply.ReasonPhrase;
                    }
                }
                catch (Exception e) { failure = e.Message; }
                Engine.Post(() => { bytes = body; error = failure; isDone = true; });
            }));
        }

        // A texture sized from the PNG header (8x8 when the data is not a PNG); no pixels are decoded.
        public Texture2D texture
        {
            get
            {
                byte[] b = bytes;
                bool png = b.Length >= 24 && b[1] == 'P' && b[2] == 'N' && b[3] == 'G';
                Texture2D t = png ? new Texture2D(b[16] << 24 | b[17] << 16 | b[18] << 8 | b[19], b[20] << 24 | b[21] << 16 | b[22] << 8 | b[23])
                                  : new Texture2D(8, 8);
                t.name = url;
                return t;
            }
        }

        public void Dispose() { }
    }
}
