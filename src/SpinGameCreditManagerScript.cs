/*
 * Accumulates spin-game bet amounts into the temporary credit total kept in PlayerPrefs, then
 * refreshes the credit progress bar after each addition. OnEnable registers the static Instance
 * and stores 0 when the total's key is absent. This total uses the same key and multipliers as the
 * poker credit store, so both add to one shared sum.
 */
using UnityEngine;

public class SpinGameCreditManagerScript : MonoBehaviour {

	public static SpinGameCreditManagerScript Instance;

	void OnEnable(){
		Instance = this;
		if(!PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryGlobalCredit)){
			PlayerPrefs.SetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit, 0);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void FunctionForTempCreditStoreForSpinGames(float SpinBetAmount){
		Debug.Log ("bet value: "+SpinBetAmount );
		float TemporaryCredit = PlayerPrefs.GetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit);
		Debug.Log ("TempCredit amount"+PlayerPrefs.GetFloat (PlayerPrefsNameClass.TemporaryGlobalCredit));
		int GlobalGameCredit = TotalGameCreditManagerScript.mGameCreditManagerScript.Load ();
		// A bet of exactly 1000, 2000, 3000, 4000, 5000 or 10000 is scaled by its stored
		// multiplier; for example, 10000 with 0.1 stored adds 1000. Other amounts are added as
		// they are, and an unset multiplier reads as 0.
		if (SpinBetAmount == 1000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl);
		}
		else if (SpinBetAmount == 2000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl);
		}else if (SpinBetAmount == 3000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl);
		}else if (SpinBetAmount == 4000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl);
		}else if (SpinBetAmount == 5000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl);
		}else if (SpinBetAmount == 10000f) {
			SpinBetAmount = SpinBetAmount*PlayerPrefs.GetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl);
		}
		TemporaryCredit += SpinBetAmount;
		Debug.Log ("TempCreditAmt"+TemporaryCredit);
		Debug.Log ("creDitappendlimit: "+TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit);
		// The total is truncated to int before the comparison, so 999.9 against a limit of 1000
		// counts as below. Either branch saves the total and refreshes the bar.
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
