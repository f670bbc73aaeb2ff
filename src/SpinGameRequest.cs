/*
 * Same shape as Request, used for spin game tile images: URL, optional data, a time value, target
 * GameObject and a callback given the finished WWW and that object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SpinGameRequest {

    public SpinGameRequest()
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
