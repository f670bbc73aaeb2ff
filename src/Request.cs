/*
 * Describes one web request: URL, optional payload, a time value, the target GameObject, and the
 * callback invoked with the finished WWW and that object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Request {

    public Request()
    {
    }

    public float RequestTme
    {
        get;
        set;
    }

    public string Data
    {
        get;
        set;
    }

    public string URL
    {
        get;
        set;
    }

    public GameObject CurrentGameObject
    {
        get;
        set;
    }

    public Action<WWW, GameObject> OnComplete
    {
        get;
        set;
    }
}
