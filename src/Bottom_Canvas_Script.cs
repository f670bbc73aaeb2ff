/*
 * Keeps one bottom canvas across scene loads: the first instance is kept and published as
 * instance, later copies destroy themselves, and other code toggles its Canvas through instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Bottom_Canvas_Script : MonoBehaviour
{
    public static Bottom_Canvas_Script instance;

    // Use this for initialization
    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
