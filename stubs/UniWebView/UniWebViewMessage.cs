/*
 * Stand-in for UniWebView's UniWebViewMessage: a message a page sends the game
 * (uniwebview://path?args); path names it.
 */
public struct UniWebViewMessage
{
    public string path;
}
