/*
 * Stand-in for the UniWebView 2 component: Load fetches url over HTTP (through GAME_SERVER when
 * it is set) and, for it and each page a redirect leads on to, sets currentUrl (on url's own
 * origin) and raises OnLoadComplete on the main thread. Nothing is shown: Show only calls back,
 * Hide does nothing, and no page sends messages or runs scripts.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    private static readonly HttpClient http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

    public event Action<UniWebView, bool, string> OnLoadComplete;

    public event Action<UniWebView, UniWebViewMessage> OnReceivedMessage;

    public event Action<UniWebView, string> OnEvalJavaScriptFinished;

    public UniWebViewEdgeInsets insets { get; set; }

    public string url;

    public string currentUrl { get; private set; }

    public void Load()
    {
        string pageUrl = url;
        Uri server = new Uri(Engine.PointAtGameServer(pageUrl));
        Uri target = server;
        Task task = Task.Run(async () =>
        {
            // Each page on the way is reported loaded in turn: a redirect stands for the player
            // leaving that page for the next (e.g. submitting the card form).
            for (int hop = 0; target != null && hop < 10; hop++)
            {
                Uri page = target;
                bool success = false;
                string error = string.Empty;
                target = null;
                try
                {
                    using (HttpResponseMessage response = await http.GetAsync(page))
                    {
                        success = response.IsSuccessStatusCode || response.Headers.Location != null;
                        error = success ? string.Empty : (int)response.StatusCode + " " + response.ReasonPhrase;
                        target = response.Headers.Location == null ? null : new Uri(page, response.Headers.Location);
                    }
                }
                catch (Exception e)
                {
                    error = e.Message;
                }
                // A page on the server GAME_SERVER names is shown under url's own origin.
                string shownUrl = page.Authority == server.Authority ? new Uri(pageUrl).GetLeftPart(UriPartial.Authority) + page.PathAndQuery : page.ToString();
                Engine.Post(() =>
                {
                    currentUrl = shownUrl;
                    if (OnLoadComplete != null)
                    {
                        OnLoadComplete(this, success, error);
                    }
                });
            }
        });
        Engine.Track(task);
    }

    /// <summary>
    /// A spinner would show while a page loads; nothing is shown here.
    /// </summary>
    public void SetShowSpinnerWhenLoading(bool show)
    {
    }

    public void Show(bool fade, UniWebViewTransitionEdge direction, float duration, Action finishAction)
    {
        finishAction();
    }

    public void Hide(bool fade, UniWebViewTransitionEdge direction, float duration)
    {
    }
}
