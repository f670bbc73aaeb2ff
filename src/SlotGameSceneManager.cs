/*
 * Sends the player from the slot scene back to the lobby scene and, for a logged-in player, asks
 * APIManager for reward points to sync chips and credit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SlotGameSceneManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void DelayBeforeUpdatingGameCreditsFromGameServer()
	{
		FunctionToSyncTheChipsAndCredit ();
	}

	void FunctionToSyncTheChipsAndCredit()
	{
		// The UserLoggedIn pref is 2 only for a logged-in player, so guests never send the
		// request.
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn) {
			Debug.Log ("FunctionToSyncTheChipsAndCredit Called ---> ");
			APIManager.instance.SetEnumForAPICalling (APIManager.EnumAPICall.GetRewardPoints);
		}

	}
	// Update is called once per frame
	void Update () {
	
	}

	public void SlotGame_Back_Button_Clikc(){
		SceneManager.LoadScene ("DashBoard_Scene");
	}
}
