/*
 * Stand-in for the Unity engine's Java bridge (AndroidJavaObject, AndroidJavaClass). There is no
 * device: each call is recorded by method name in Calls and answers a default; a Java object asked
 * for is a new stand-in so that chained calls are recorded too.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        // Driver: the name of every Java method called, in order.
        public static readonly List<string> Calls = new List<string>();

        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args) { Calls.Add(methodName); }

        public T Call<T>(string methodName, params object[] args) { Calls.Add(methodName); return Answer<T>(methodName); }

        public void CallStatic(string methodName, params object[] args) { Calls.Add(methodName); }

        public T GetStatic<T>(string fieldName) { return Answer<T>(fieldName); }

        static T Answer<T>(string name) { return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(name) : default(T); }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
