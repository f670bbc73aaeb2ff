/*
 * Play direction for tweens; the values are signed, so Forward and Reverse are each other's
 * negation.
 */
namespace AnimationOrTween
{
    /// <summary>
    /// Complex enumeration -- can be reversed, played forward, or toggled based on the current state.
    /// </summary>

    public enum Direction
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }
}
