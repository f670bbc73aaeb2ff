/*
 * Stand-in for the Unity engine's UnityEngine.Events: UnityEvent.
 */
using System;

namespace UnityEngine.Events
{
    [Serializable]
    public class UnityEvent
    {
        // Its listeners are wired in a scene; the rosters wire none.
        public void Invoke() { }
    }
}
