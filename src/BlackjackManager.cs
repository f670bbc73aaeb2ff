/*
 * Sets up the blackjack scene. Half a second after Awake, it hides the loading panels for a user
 * who is not logged in, loads the chip balance into CardManagement, and clears the dashboard's
 * game count and name. Start checks the device and the in-app price details, and for a logged-in
 * user it requests reward points 2.2 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlackjackManager : MonoBehaviour {

    private void Awake()
    {
        StartCoroutine("FunctionToStop");
    }
    IEnumerator FunctionToStop()
    {
        yield return new WaitForSeconds(0.5f);
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn)!=(int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            PopUpManagerScript.instance.Loading_Panel.SetActive(false);
            PopUpManagerScript.instance.Loading_BG_Panel.SetActive(false);
        }
        
        CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
        DashboardScript.instance.CurrentGameCount = 0;
        DashboardScript.instance.CurrentPlayGameName = string.Empty;
        StopCoroutine("FunctionToStop");
    }

    void Start () {
       
        CurrentDeviceCheck.instance.Check_CurrentDevice();
        LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details();
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn)==(int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            // Invoke finds the method by its name string, so renaming FunctionToGetRewardPoints
            // makes the call fail without a compile error.
            Invoke("FunctionToGetRewardPoints", 2.2f);
        }
        
	}
    void FunctionToGetRewardPoints()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetRewardPoints);
    }
	
	
	void Update () {
		
	}
}
