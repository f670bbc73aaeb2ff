/*
 * When to disable an object after a tween; the signs mirror Direction's values.
 */
namespace AnimationOrTween
{
    /// <summary>
    /// Animation disable condition.
    /// </summary>

    public enum DisableCondition
    {
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }
}
