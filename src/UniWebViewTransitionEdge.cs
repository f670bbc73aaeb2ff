/// <summary>
/// Represents the edge of <see cref="UniWebView"/> transition animation.
/// This <see cref="UniWebView"/> transition means when a <see cref="UniWebView"/> is added to the view or is removed from the view.
/// </summary>
public enum UniWebViewTransitionEdge
{
    /// <summary>
    /// None is zero, so a field of this type defaults to no edge unless assigned.
    /// </summary>
    None,
    Top,
    Left,
    Bottom,
    Right
}
