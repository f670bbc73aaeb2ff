/*
 * Stand-in for the UniWebView 2 component: Load fetches url over HTTP (through GAME_SERVER when
 * it is set, following redirects), sets currentUrl to the page it ended on (on url's own origin)
 * and raises OnLoadComplete on the main thread. Nothing is shown: Show only calls back, Hide does
 * nothing, and no page sends messages or runs scripts.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;

public class UniWebView : MonoBehaviour
{
    private static readonly HttpClient http = new HttpClient();

    public event Action<UniWebView, bool, string> OnLoadComplete;

    public event Action<UniWebView, UniWebViewMessage> OnReceivedMessage;

    public event Action<UniWebView, string> OnEvalJavaScriptFinished;

    public UniWebViewEdgeInsets insets { get; set; }

    public string url;

    public string currentUrl { get; private set; }

    public void Load()
    {
        string pageUrl = url;
        Uri target = new Uri(Engine.PointAtGameServer(pageUrl));
        Task task = Task.Run(async () =>
        {
            bool success = false;
            string error = string.Empty;
            string finalUrl = pageUrl;
            try
            {
                using (HttpResponseMessage response = await http.GetAsync(target))
                {
                    Uri final = response.RequestMessage.RequestUri;
                    // A page on the server GAME_SERVER names is shown under url's own origin.
                    finalUrl = final.Authority == target.Authority ? new Uri(pageUrl).GetLeftPart(UriPartial.Authority) + final.PathAndQuery : final.ToString();
                    success = response.IsSuccessStatusCode;
                    error = success ? string.Empty : (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            Engine.Post(() =>
            {
                currentUrl = finalUrl;
                if (OnLoadComplete != null)
                {
                    OnLoadComplete(this, success, error);
                }
            });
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
