/*
 * Runs the multi-slot bottom bar: two side menus that slide between a collapsed and an expanded
 * position, plus settings, home and Facebook invite buttons. Awake records each panel's designed
 * local position and then pushes the panel aside by three quarters of its width. Update then eases
 * each panel every frame toward the target chosen by its sliding flag. The expand buttons flip
 * those flags and swap their sprites. The home button shows loading panels and loads the dashboard
 * scene asynchronously after a short wait. A successful invite queues an invite-bonus API call.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Facebook.MiniJSON;

public class Multislot_Bottom_Canvas_Script : MonoBehaviour {

	/// <summary>
	/// Set in Awake to the latest instance; the expand-button handlers read and write panel state
	/// through it.
	/// </summary>
	public static Multislot_Bottom_Canvas_Script instance;
	public GameObject LeftSideMenuPanel, RightSideMenuPanel;
	/// <summary>
	/// True means the panel is heading to, or resting at, its collapsed spot; Awake starts both
	/// panels at true.
	/// </summary>
	public bool isLeftMenuSlidingLeft, isRightMenuSlidingRight;
	/// <summary>
	/// Designed (expanded) local positions, captured before the panels are shifted; every slide
	/// target is measured from these.
	/// </summary>
	public Vector3 leftPanelLocalPos,RightPanelLocalPos;
	public Sprite LeftExpandedImage,LeftCollapsedImage,RightExpandedImage,RightCollapsedImage;
	public Button LeftExpandBtn,RightExpandBtn;

	void Awake()
	{
		instance = this;
		isLeftMenuSlidingLeft = true;
		leftPanelLocalPos = LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition;
		// Shifts the panel left by 3/4 of its width, so a 400-wide panel designed at x=0 starts at
		// x=-300, matching the collapsed target used in LeftPanelSliding.
		LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition = new Vector2(leftPanelLocalPos.x - ((LeftSideMenuPanel.GetComponent<RectTransform> ().sizeDelta.x*3)/4)  , leftPanelLocalPos.y);
		LeftExpandBtn.GetComponent<Image> ().sprite = LeftCollapsedImage;


		isRightMenuSlidingRight = true;
		RightPanelLocalPos = RightSideMenuPanel.GetComponent<RectTransform> ().localPosition;
		// Mirror of the left panel: shifted right by 3/4 of its width, matching the collapsed
		// target in RightPanelSliding.
		RightSideMenuPanel.GetComponent<RectTransform> ().localPosition = new Vector2(RightPanelLocalPos.x + ((RightSideMenuPanel.GetComponent<RectTransform> ().sizeDelta.x*3)/4)  , RightPanelLocalPos.y);
		RightExpandBtn.GetComponent<Image> ().sprite = RightCollapsedImage;
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Both panels are eased on every frame, including when they are already at rest.
		LeftPanelSliding ();
		RightPanelSliding ();
	}

	public void LeftPanelSliding()
	{
		if (isLeftMenuSlidingLeft) {
			// Lerp with t = 5*deltaTime closes a fixed share of the remaining gap each frame
			// (about 8% at 60 fps), so the panel slows as it nears the target and only approaches
			// it. The collapsed target is recomputed from sizeDelta each frame.
			LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition = Vector3.Lerp (LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition, new Vector2 (leftPanelLocalPos.x - ((LeftSideMenuPanel.GetComponent<RectTransform> ().sizeDelta.x * 3) / 4), leftPanelLocalPos.y), 5 * Time.deltaTime);
		} else {
			LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition = Vector3.Lerp (LeftSideMenuPanel.GetComponent<RectTransform> ().localPosition, new Vector2 (leftPanelLocalPos.x, leftPanelLocalPos.y), 5 * Time.deltaTime);
		}
	}

	public void RightPanelSliding()
	{
		if (isRightMenuSlidingRight) {
			// Collapsed target for the right panel lies 3/4 of its width to the right of its
			// designed position; expanded is the designed position itself.
			RightSideMenuPanel.GetComponent<RectTransform> ().localPosition = Vector3.Lerp (RightSideMenuPanel.GetComponent<RectTransform> ().localPosition, new Vector2 (RightPanelLocalPos.x + ((RightSideMenuPanel.GetComponent<RectTransform> ().sizeDelta.x * 3) / 4), RightPanelLocalPos.y), 5 * Time.deltaTime);
		} else {
			RightSideMenuPanel.GetComponent<RectTransform> ().localPosition = Vector3.Lerp (RightSideMenuPanel.GetComponent<RectTransform> ().localPosition, new Vector2 (RightPanelLocalPos.x, RightPanelLocalPos.y), 5 * Time.deltaTime);
		}
	}

	public void MultiSlot_Settings_Button_Click()
	{
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}
		PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SettingsPanel;
		PopUpManagerScript.instance.FunctionToManagePopUps ();
	}

	public void FunctionForHomeBtnEvent()
	{
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}


		// Loading panels are shown right away, while the scene load itself starts only after the
		// 0.5 s wait inside FunctionToCallCallDashboardLoadingScene.
		StartCoroutine (PopUpManagerScript.instance.FunctionToStopApiLoading ());
		PopUpManagerScript.instance.Loading_Panel.SetActive (true);
		PopUpManagerScript.instance.Loading_BG_Panel.SetActive (true);
		StartCoroutine ("FunctionToCallCallDashboardLoadingScene");
	}

	IEnumerator FunctionToCallDashboardSceneAfterPopUp()
	{
		yield return new WaitForSeconds (0.2f);
		StartCoroutine ("FunctionToCallCallDashboardLoadingScene");
		StartCoroutine (PopUpManagerScript.instance.FunctionToStopApiLoading ());
		PopUpManagerScript.instance.Loading_Panel.SetActive (true);
		StopCoroutine ("FunctionToCallDashboardSceneAfterPopUp");

	}

	/// <summary>
	/// Waits half a second, then loads DashBoard_Scene asynchronously and yields one frame at a
	/// time until the operation reports done.
	/// </summary>
	IEnumerator FunctionToCallCallDashboardLoadingScene()
	{
		yield return new WaitForSeconds (0.5f);

		AsyncOperation async = null;
		async = SceneManager.LoadSceneAsync ("DashBoard_Scene");

		Debug.Log (async.progress);
		while (!async.isDone) {
			yield return null;
		}
	}

	public void MultiSlot_InviteFriends_Button_Click()
	{
		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}

		Debug.Log ("FB.IsLoggedIn "+FB.IsLoggedIn);
		Debug.Log ("is_social_loggedin "+PlayerPrefs.GetInt(PlayerPrefsNameClass.IsSocialLogIn));
		Debug.Log ("user loggedin "+PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
		// The app request is sent only with a Facebook session and the social-login flag at 1.
		// Without a Facebook session, the connect-via-Facebook pop-up is shown. A Facebook session
		// without that flag does nothing.
		if (FB.IsLoggedIn) {
			if (PlayerPrefs.GetInt (PlayerPrefsNameClass.IsSocialLogIn) == 1) {
				FB.AppRequest (
					"Play Strait To Vegas Casino!",
					null,
					null,
					null,
					null,
					null,
					null,
					result => {
						Debug.Log (result.RawResult);
						// Each request result is handed to MultiSlotInviteCallBack, which decides
						// whether a bonus is claimed.
						MultiSlotInviteCallBack (result);
					}
				);
			}
		} else {
			Scene currentScene = SceneManager.GetActiveScene ();
			PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ConnectViaFB_PopUp;
			PopUpManagerScript.instance.FunctionToManagePopUps ();
		}
	}


	private void MultiSlotInviteCallBack(IAppRequestResult result)
	{

		string rawResult = result.RawResult;
		Debug.Log (rawResult);
		// MiniJSON parses the raw response; an unparsable body or a missing 'to' or 'request'
		// value ends the method without any bonus call.
		IDictionary dict = Json.Deserialize(rawResult) as IDictionary;
		if (dict == null || dict ["to"] == null || dict ["request"] == null) {
			return;
		}
		string to_id = dict ["to"].ToString();
		string request_ID = dict ["request"].ToString();
		Debug.Log (to_id);
		// The bonus is claimed only when both values are non-empty strings; the API loading panel
		// is shown while the AddFbInviteBonus call is queued.
		if (to_id != string.Empty && request_ID != string.Empty) {
			Debug.Log ("Invite success!");
			PopUpManagerScript.instance.ApiLoadingPanel.SetActive (true);
			APIManager.instance.SetEnumForAPICalling (APIManager.EnumAPICall.AddFbInviteBonus);
		}

	}

	public void MultiSlot_Expanding_LeftSide_Button_Click()
	{

		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}

		Scene currentScene = SceneManager.GetActiveScene ();

		// The button's current sprite is the state: the expanded sprite means the panel is open,
		// so this click collapses it, and any other sprite opens it. Update then animates the
		// panel toward the new target.
		if (instance.LeftExpandBtn.GetComponent<Image> ().sprite == instance.LeftExpandedImage) {
			Debug.Log ("collapsed left");
			instance.isLeftMenuSlidingLeft = true;


			instance.LeftExpandBtn.GetComponent<Image> ().sprite = instance.LeftCollapsedImage;
		} else {
			Debug.Log ("expanded left");
			instance.isLeftMenuSlidingLeft = false;
			instance.LeftExpandBtn.GetComponent<Image> ().sprite = instance.LeftExpandedImage;
		}

	}

	public void MultiSlot_Expanding_RightSide_Button_Click()
	{

		if (PlayerPrefs.GetInt (PlayerPrefsNameClass.SFXPrefs) == 1) {
			SoundsManager.the.buttonsSound.Play ();
		}

		Scene currentScene = SceneManager.GetActiveScene ();
		// Same sprite-as-state toggle as the left button, applied to the right panel and its
		// rightward collapse.
		if (instance.RightExpandBtn.GetComponent<Image> ().sprite == instance.RightExpandedImage) {
			Debug.Log ("collapsed right");
			instance.isRightMenuSlidingRight = true;
			instance.RightExpandBtn.GetComponent<Image> ().sprite = instance.RightCollapsedImage;
		} else {
			Debug.Log ("expanded right");
			instance.isRightMenuSlidingRight = false;
			instance.RightExpandBtn.GetComponent<Image> ().sprite = instance.RightExpandedImage;
		}
	}
}
