/*
 * Stand-in for HOTween's TweenDelegate (Holoville.HOTween.Core): the callback type of a tween.
 */
namespace Holoville.HOTween.Core
{
    public class TweenDelegate
    {
        public delegate void TweenCallback();
    }
}
