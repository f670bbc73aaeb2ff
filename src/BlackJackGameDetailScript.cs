/*
 * On destroy, a logged-in player's BlackJack session is reported: the game name is set on the
 * dashboard first, then SaveGameDetails is requested, and only while APIManager still exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BlackJackGameDetailScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnDestroy()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == ((int)PopUpManagerScript.EnumLogInSession.LoggedIn) && APIManager.instance != null)
        {
            DashboardScript.instance.CurrentPlayGameName = "BlackJack";
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
        }
    }
}
