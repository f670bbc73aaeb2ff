/*
 * Stand-in for HOTween's EaseType (Holoville.HOTween): the ease curves a tween may name.
 */
namespace Holoville.HOTween
{
    public enum EaseType
    {
        Linear
    }
}
