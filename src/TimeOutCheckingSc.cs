/*
 * Counts how many seconds the component has been enabled: Update adds each frame's Time.deltaTime
 * to _timeOut, enabling or disabling resets it to zero, and Awake exposes the latest instance.
 */
using UnityEngine;

public class TimeOutCheckingSc : MonoBehaviour
{

    public static TimeOutCheckingSc instance;
    public float _timeOut;
    void Awake()
    {
        instance = this;
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        FunctionForCheckingTimeOut();
    }

    void FunctionForCheckingTimeOut()
    {
        _timeOut = _timeOut + Time.deltaTime;
    }
    private void OnEnable()
    {
        _timeOut = 0;
    }
    private void OnDisable()
    {
        _timeOut = 0;
    }
}
