/*
 * Stand-in for iTween: MoveTo/MoveFrom move an object's position, ScaleTo/ScaleFrom its local
 * scale, to (or from) the given value over the given time, in a straight line whatever the ease.
 * Each tween is an iTween component on the moved object, as in the plug-in; it removes itself
 * when done.
 */
using System;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad,
        easeOutExpo
    }

    public static class Defaults
    {
        public static EaseType easeType = EaseType.easeOutExpo;
    }

    private bool scale;

    private Vector3 from;

    private Vector3 to;

    private float time;

    private float elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        Launch(target, false, target.transform.position, position, time);
    }

    public static void MoveFrom(GameObject target, Vector3 position, float time)
    {
        Launch(target, false, position, target.transform.position, time);
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        Launch(target, true, target.transform.localScale, scale, time);
    }

    public static void ScaleFrom(GameObject target, Vector3 scale, float time)
    {
        Launch(target, true, scale, target.transform.localScale, time);
    }

    private static void Launch(GameObject target, bool scale, Vector3 from, Vector3 to, float time)
    {
        iTween tween = target.AddComponent<iTween>();
        tween.scale = scale;
        tween.from = from;
        tween.to = to;
        tween.time = time;
        tween.Apply(0f);
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = time > 0f ? Math.Min(1f, elapsed / time) : 1f;
        Apply(t);
        if (t >= 1f)
        {
            Destroy(this);
        }
    }

    private void Apply(float t)
    {
        Vector3 value = Vector3.Lerp(from, to, t);
        if (scale)
        {
            transform.localScale = value;
        }
        else
        {
            transform.position = value;
        }
    }
}
