/*
 * Stand-in for HOTween 1.x (Holoville.HOTween): To moves the named int or float field or
 * property of a target from its current value to the given one, linearly, over the frames of the
 * given time, calling OnUpdate after each step. The tweens run as
 * coroutines of a hidden object "HOTween" kept across scene loads, as the plug-in's own object is.
 */
using System;
using System.Collections;
using System.Reflection;
using UnityEngine;

namespace Holoville.HOTween
{
    public class HOTween : MonoBehaviour
    {
        private static HOTween driver;

        public static void To(object target, float duration, TweenParms parms)
        {
            if (driver == null)
            {
                GameObject go = new GameObject("HOTween");
                DontDestroyOnLoad(go);
                driver = go.AddComponent<HOTween>();
            }
            driver.StartCoroutine(Run(target, duration, parms));
        }

        private static IEnumerator Run(object target, float duration, TweenParms parms)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo field = target.GetType().GetField(parms.propName, flags);
            PropertyInfo property = field == null ? target.GetType().GetProperty(parms.propName, flags) : null;
            Type type = field != null ? field.FieldType : property.PropertyType;
            double from = Convert.ToDouble(field != null ? field.GetValue(target) : property.GetValue(target, null));
            double to = Convert.ToDouble(parms.endValue);
            float elapsed = 0f;
            while (true)
            {
                yield return null;
                elapsed += Time.deltaTime;
                double t = Math.Min(1.0, elapsed / duration);
                object value = Convert.ChangeType(from + (to - from) * t, type);
                if (field != null)
                {
                    field.SetValue(target, value);
                }
                else
                {
                    property.SetValue(target, value, null);
                }
                if (parms.onUpdate != null)
                {
                    parms.onUpdate();
                }
                if (t >= 1.0)
                {
                    yield break;
                }
            }
        }
    }
}
