/*
 * Whether a disabled target is enabled before playing, or its state is ignored.
 */
namespace AnimationOrTween
{
    /// <summary>
    /// Animation enable conditions.
    /// </summary>

    public enum EnableCondition
    {
        DoNothing = 0,
        EnableThenPlay = 1,
        IgnoreDisabledState = 2,
    }
}
