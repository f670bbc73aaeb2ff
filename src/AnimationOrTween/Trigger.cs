/*
 * Events that can start an animation; the True and False variants separate a boolean event's two
 * states, such as hover start and hover end.
 */
namespace AnimationOrTween
{
    /// <summary>
    /// Type of an event that will trigger animations.
    /// </summary>

    public enum Trigger
    {
        OnClick,
        OnHover,
        OnPress,
        OnHoverTrue,
        OnHoverFalse,
        OnPressTrue,
        OnPressFalse,
        OnActivate,
        OnActivateTrue,
        OnActivateFalse,
        OnDoubleClick,
        OnSelect,
        OnSelectTrue,
        OnSelectFalse,
    }
}
