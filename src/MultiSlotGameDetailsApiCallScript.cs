/*
 * When destroyed while the stored login state equals LoggedIn and APIManager.instance exists, this
 * marks the current game as MultiLineSlot on DashboardScript, sends the RTP details, then queues a
 * SaveGameDetails API call.
 */
using UnityEngine;

public class MultiSlotGameDetailsApiCallScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnDestroy()
	{
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn) {
			if (APIManager.instance != null) {
				DashboardScript.instance.CurrentPlayGameName = "MultiLineSlot";
				APIManager.instance.FunctionToSendRTPDetailsToServer ();
				APIManager.instance.SetEnumForAPICalling (APIManager.EnumAPICall.SaveGameDetails);
				if (PopUpManagerScript.instance != null) {
				}
			}

		}
	}
}
