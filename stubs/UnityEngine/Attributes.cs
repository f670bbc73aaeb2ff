/*
 * Stand-in for the Unity engine's script attributes: SerializeField (a private field the
 * Inspector fills) and HideInInspector.
 */
using System;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
