using UnityEngine;

public class InitialCanvasSc : MonoBehaviour
{
    public static InitialCanvasSc instance;

    void Awake()
    {
        
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }

        else if (instance != this)
        {
           
            Destroy(this.gameObject);
        }

    }
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
