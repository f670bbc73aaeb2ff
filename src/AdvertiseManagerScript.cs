/*
 * Registers itself as the static instance whenever it is enabled, so the most recently enabled
 * copy is the one other code reaches.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdvertiseManagerScript : MonoBehaviour
{
    public static AdvertiseManagerScript instance;
    // Use this for initialization
    void Start()
    {

    }
    void OnEnable()
    {
        instance = this;
    }


    // Update is called once per frame
    void Update()
    {

    }
    //Button Use
    public void FunctionToCallAdvertisement()
    {
    }
}
