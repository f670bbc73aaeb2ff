/*
 * When this object is destroyed, a logged-in player's session is reported by naming the game
 * "Aces" on the dashboard and then requesting the SaveGameDetails API call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AcesGameDetailsApiCallScript : MonoBehaviour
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
            DashboardScript.instance.CurrentPlayGameName = "Aces";
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
            Debug.Log("strait aces scene ");

        }

    }

}
