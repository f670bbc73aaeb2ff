using UnityEngine;
using UnityEngine.SceneManagement;

public class ROtateCIrcleScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Invoke("FunctionForSceneLoading", 2.0f);
    }

    // Update is called once per frame
    void Update()
    {
        this.transform.Rotate(0, 0, -10);
    }

    private void FunctionForSceneLoading()
    {
        SceneManager.LoadScene("NewblackJackScene", LoadSceneMode.Additive);
    }
}
