/// <summary>
/// Represents the current orientation.
/// </summary>
public enum UniWebViewOrientation
{
    /// <summary>
    /// Portrait is zero, so it is the default for unset fields.
    /// </summary>
    Portrait,
    LandScape,
}
