/*
 * Stand-in for HOTween's TweenParms (Holoville.HOTween): what a tween moves (one field or
 * property and its end value), its ease and its update callback, set by chained calls.
 */
using Holoville.HOTween.Core;

namespace Holoville.HOTween
{
    public class TweenParms
    {
        internal string propName;

        internal object endValue;

        internal TweenDelegate.TweenCallback onUpdate;

        public TweenParms Prop(string p_propName, object p_endVal)
        {
            propName = p_propName;
            endValue = p_endVal;
            return this;
        }

        /// <summary>
        /// The stand-in moves every tween linearly, whatever the ease.
        /// </summary>
        public TweenParms Ease(EaseType p_easeType)
        {
            return this;
        }

        public TweenParms OnUpdate(TweenDelegate.TweenCallback p_function)
        {
            onUpdate = p_function;
            return this;
        }
    }
}
