using UnityEngine;

public class StraitSlotGameDetailsApiCallScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnDestroy()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn && APIManager.instance != null)
        {
            DashboardScript.instance.CurrentPlayGameName = "SingleLineSlot";
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
        }
    }

}
