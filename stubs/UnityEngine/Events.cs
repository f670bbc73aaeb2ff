/*
 * Stand-in for the Unity engine's UnityEngine.Events: UnityAction and UnityEvent (listeners, wired
 * as a scene would wire them, called by Invoke).
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    [Serializable]
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
    }
}
