/*
 * Downloads the spin game tile pictures. AddRequest queues a SpinGameRequest; the queue is worked
 * one request at a time: its URL is fetched with WWW and, when that succeeded, its OnComplete is
 * called with the finished WWW and the request's CurrentGameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpinGameRequestManage : MonoBehaviour
{
    public static SpinGameRequestManage Instance;

    private Queue<SpinGameRequest> requests = new Queue<SpinGameRequest>();
    private bool isLoading;

    void Awake()
    {
        Instance = this;
    }

    public void AddRequest(SpinGameRequest _request)
    {
        requests.Enqueue(_request);
        if (!isLoading)
        {
            StartCoroutine(LoadRequests());
        }
    }

    IEnumerator LoadRequests()
    {
        isLoading = true;
        while (requests.Count > 0)
        {
            SpinGameRequest _request = requests.Dequeue();
            WWW www = new WWW(_request.URL);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                _request.OnComplete(www, _request.CurrentGameObject);
            }
        }
        isLoading = false;
    }
}
