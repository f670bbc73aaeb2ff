/*
 * Adds a poker win into a temporary credit total kept in PlayerPrefs and refreshes the credit
 * progress bar. OnEnable registers the static Instance and seeds the stored total at 0 the first
 * time. Start applies the music preference. FunctionForTempCreditStoreForPoker scales certain
 * fixed amounts by stored multipliers before adding them to the total.
 */
using UnityEngine;

public class PokerCreditCalculationScript : MonoBehaviour {

	public static PokerCreditCalculationScript Instance;

	void OnEnable(){
		Instance = this;
		if(!PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryGlobalCredit)){
			PlayerPrefs.SetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit, 0);
		}
	}

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.MusicPrefs) == 1) {
			SoundsManager.the.EnableBGmusic ();
		} else {
			SoundsManager.the.DisableBGmusic ();
		}
	}


	void DelayBeforeUpdatingGameCreditsFromGameServer()
	{
		FunctionToSyncTheChipsAndCredit ();
	}

	void FunctionToSyncTheChipsAndCredit()
	{
		// The GetRewardPoints call is queued only in a logged-in session; otherwise nothing
		// happens.
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn) {
			Debug.Log ("FunctionToSyncTheChipsAndCredit Called ---> ");
			APIManager.instance.SetEnumForAPICalling (APIManager.EnumAPICall.GetRewardPoints);
		}

	}

	// Update is called once per frame
	void Update () {
	
	}

	public void FunctionForTempCreditStoreForPoker(float WinAmount){
		Debug.Log ("bet value: "+WinAmount );
		float TemporaryCredit = PlayerPrefs.GetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit);
		Debug.Log ("TempCredit amount"+PlayerPrefs.GetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit));
		int GlobalGameCredit = TotalGameCreditManagerScript.mGameCreditManagerScript.Load ();
		// Amounts of exactly 1000, 2000, 3000, 4000, 5000 or 10000 are multiplied by their stored
		// multiplier; for example, 2000 with 0.5 stored adds 1000. Any other amount is added
		// unscaled. A multiplier key that was never set reads as 0, so that amount adds nothing.
		if (WinAmount == 1000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl);
		}else if (WinAmount == 2000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl);
		}else if (WinAmount == 3000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl);
		}else if (WinAmount == 4000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl);
		}else if (WinAmount == 5000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl);
		}else if (WinAmount == 10000f) {
			WinAmount = WinAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl);
		}
		TemporaryCredit += WinAmount;
		Debug.Log ("TempCreditAmt"+TemporaryCredit);
		Debug.Log ("creDitappendlimit: "+TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit);
		// The running total is truncated to int before it is compared with CreditAppendLimit. Both
		// branches save the new total and refresh the bar, and they differ only in their logging.
		if ((int)TemporaryCredit >= TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit) {
			Debug.Log ("Temp Global Credit Reached it's limit!!!!!!!!!!!!! ");
			PlayerPrefs.SetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit, TemporaryCredit);
			TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar ();

		} else {
			Debug.Log ("TempCreditAmt"+TemporaryCredit);
			PlayerPrefs.SetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit, TemporaryCredit);
			Debug.Log ("TempCredit amount"+PlayerPrefs.GetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit));
			TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar ();
		}
	}
}
