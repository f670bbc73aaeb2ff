using UnityEngine;
using UnityEngine.SceneManagement;

public class LobbyPageManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void LobbyPage_Back_Button_Clikc()
    {
        SceneManager.LoadScene("DashBoard_Scene");
    }
}
