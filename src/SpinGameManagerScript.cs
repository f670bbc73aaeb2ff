/*
 * Controls the spin-games screen. On enable it shows the header and bottom canvases, the loading
 * panel and the back button, refreshes the dashboard chip and credit check, and applies the music
 * preference. Start splits on login state: a guest gets LRP checks, slot generation and hidden
 * loading panels. A logged-in user gets a device check and an LRP check, and reward points are
 * requested 2.2 s later. Button clicks are matched by object name. FunctionToShowSpinGameCredits
 * writes the chip and credit totals into the labels.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SpinGameManagerScript : MonoBehaviour {

	public static SpinGameManagerScript instance;
	public GameObject SpinGamesContainer,SpinGamesHeaderPanel,SpinGamesGS_Image,SpinGamesGS_Logo_Image,SpinGamesGS_BGImage,SpinGamesGSInGameBG,SpinHomeBtn,SpinBuyChipsBtn,SpinDemoBetBtn,SpinBonusGameBtn,SpinBackBtn;
	public Image SpinGameCredit_Index,SpinGameDuplicate_Credit_Index,SpinGameLoweIndex,SpinGameUpperIndex;
	public GameObject SpinGameStarAnimImage;
	public Text SpinChipLabel,SpinCreditlabel;
	public int TotalGameChipsCount,TotalGameRewardsCount;

	void OnEnable(){
		// Reassigned on every enable, so other code reaches the most recently enabled manager.
		instance = this;
		HeaderCanvasScript.instance.gameObject.GetComponent<Canvas> ().enabled = true;
		Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas> ().enabled = true;
		SpinGamesHeaderPanel.SetActive (false);
		PopUpManagerScript.instance.Loading_Panel.SetActive (true);
		PopUpManagerScript.instance.DashboardHomeBtn.SetActive (true);
		DashboardScript.instance.FunctionToCheckDashboardChipCredit ();
		SpinBackBtn.SetActive (true);
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.MusicPrefs) == 1) {
			SoundsManager.the.EnableBGmusic ();
		} else {
			SoundsManager.the.DisableBGmusic ();
		}
	}

	public void FunctionToShowSpinGameCredits(){
		TotalGameChipsCount = ChipsManagerScript.mChipManagerScript.Load ();
		Debug.Log ("ChipCount" + TotalGameChipsCount);
		// The n0 format adds group separators and drops decimals; for example, 1234567 shows as
		// 1,234,567 under an English culture.
		SpinChipLabel.text = TotalGameChipsCount.ToString("n0");


		TotalGameRewardsCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load ();
		SpinCreditlabel.text = TotalGameRewardsCount.ToString("n0");

	}

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn) {
			LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details ();
			DynamicScrollableGripSpin.instance.FunctionForSlotGeneration ();
			PopUpManagerScript.instance.ApiLoadingPanel.SetActive (false);
			PopUpManagerScript.instance.Loading_BG_Panel.SetActive (false);
			PopUpManagerScript.instance.Loading_Panel.SetActive (false);
		} else {
			CurrentDeviceCheck.instance.Check_CurrentDevice ();
			LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details ();
			// Invoke runs FunctionToGetRewardPointsSlot once, 2.2 s after Start.
			Invoke ("FunctionToGetRewardPointsSlot", 2.2f);
		}
		
	}

	void FunctionToGetRewardPointsSlot()
	{
		APIManager.instance.SetEnumForAPICalling (APIManager.EnumAPICall.GetRewardPoints);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Each button is matched by name through separate if checks rather than else-if, so any
	/// buttons sharing a name would all run their branches.
	/// </summary>
	public void FunctionForSpinGameButtonEvents(GameObject Button_Obj){
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}

		if (Button_Obj.name == SpinHomeBtn.name) {
			Debug.Log ("Clicked Button: " + Button_Obj.name);
			// Home restores the spin screen's lobby view and both canvases, reapplies the music
			// preference, shows loading and starts the dashboard scene load.
			SpinGamesContainer.SetActive (true);
			SpinGamesHeaderPanel.SetActive (false);
			Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas> ().enabled = true;
			HeaderCanvasScript.instance.gameObject.GetComponent<Canvas> ().enabled = true;
			SpinGamesGS_Image.SetActive (true);
			SpinGamesGS_BGImage.SetActive (true);
			SpinGamesGS_Logo_Image.SetActive (true);
			SpinGamesGSInGameBG.SetActive (false);
			instance.SpinBonusGameBtn.SetActive (true);
			if (PlayerPrefs.GetInt (PlayerPrefsNameClass.MusicPrefs) == 1) {
				SoundsManager.the.EnableBGmusic ();
			} else {
				SoundsManager.the.DisableBGmusic ();
			}
			Scene currentScene = SceneManager.GetActiveScene ();
			PopUpManagerScript.instance.Loading_Panel.SetActive (true);
			StartCoroutine ("CallDashboardSceneFromSpin");
			WebViewCallerScript.instance.FunctionToGetTopBtnEvent ();

		}
		if (Button_Obj.name == SpinBuyChipsBtn.name) {
			Debug.Log ("Clicked Button: " + Button_Obj.name);

			SpinGamesContainer.SetActive (true);
			SpinGamesHeaderPanel.SetActive (false);
			Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas> ().enabled = true;
			HeaderCanvasScript.instance.gameObject.GetComponent<Canvas> ().enabled = true;
			SpinGamesGS_Image.SetActive (true);
			SpinGamesGS_BGImage.SetActive (true);
			SpinGamesGS_Logo_Image.SetActive (true);
			SpinGamesGSInGameBG.SetActive (false);
			instance.SpinBonusGameBtn.SetActive (true);
			PopUpManagerScript.instance.Loading_Panel.SetActive (true);
			// Marks the chip store as opened by a click before requesting in-app offer details.
			DashboardScript.instance.mChipStoreButtonEventEnum = DashboardScript.ChipStoreButtonEventEnum.clicked;
			APIManager.instance.FunctinForCallingInAppOfferDetailsAPI ();
			WebViewCallerScript.instance.FunctionToGetTopBtnEvent ();
		}
		if (Button_Obj.name == SpinDemoBetBtn.name) {
			Debug.Log ("Clicked Button: " + Button_Obj.name);
			// The demo bet sends a fixed 10000 through the credit store, which scales it by the
			// stored 10000 multiplier.
			SpinGameCreditManagerScript.Instance.FunctionForTempCreditStoreForSpinGames(10000);
		}
		if (Button_Obj.name == SpinBonusGameBtn.name) {
			// The bonus needs a logged-in session; guests have the pop-ups reset to None and see a
			// warning to log in or register.
			if (PlayerPrefs.GetInt (PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn) {
				PopUpManagerScript.instance.IsHourlyBonusButtonClicked = true;
				BonusGameCheckScript.instance.FunctionToCheckGameOnOff ();
			} else {
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps ();
				PopUpManagerScript.instance.FunctionToShowWarningPopUp (" Please Login or Register To Avail Bonus. ");
			}

		}

	}


	IEnumerator CallDashboardSceneFromSpin()
	{
		// Time scale is global across scenes, so it is reset to 1 before loading to keep a slowed
		// or paused clock out of the dashboard.
		Time.timeScale = 1f;
		AsyncOperation async = null;
		async = SceneManager.LoadSceneAsync ("DashBoard_Scene");

		while (!async.isDone) {
			yield return null;
		}
	}

	public void SpinGameCallCredit(){
		// Same fixed 10000 demo bet as the demo button, callable without passing a button object.
		SpinGameCreditManagerScript.Instance.FunctionForTempCreditStoreForSpinGames(10000);
	}

	public void FunctionToCallLobby(){
		DashboardScript.instance.FunctionToCallDashboardLobbyPage ();
	}


}
