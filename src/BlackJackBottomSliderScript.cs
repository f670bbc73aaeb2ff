/*
 * Drives the two sliding side menus on the blackjack table and their buttons for settings,
 * returning home and inviting Facebook friends. Awake registers the instance, turns the header
 * canvas on and the bottom canvas off, and parks both panels at their collapsed markers. Each
 * menu's button sprite doubles as its open or closed state: a click reads it and starts a 1.5
 * second slide toward the matching marker, and the coroutine swaps the sprite when it is done. A
 * completed invite goes to the API manager for a bonus, and the home button shows the loading
 * panels before loading the dashboard scene asynchronously.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using Facebook.MiniJSON;
using UnityEngine.SceneManagement;

public class BlackJackBottomSliderScript : MonoBehaviour
{

    public static BlackJackBottomSliderScript instance;

    public GameObject LeftSideMenuPanel;
    public GameObject RightSideMenuPanel;

    public Vector3 leftPanelLocalPos;
    public Vector3 RightPanelLocalPos;

    public Sprite LeftExpandedImage;
    public Sprite LeftCollapsedImage;

    public Sprite RightExpandedImage;
    public Sprite RightCollapsedImage;

    public Button LeftExpandBtn;
    public Button RightExpandBtn;

    /// <summary>
    /// Empty markers whose RectTransform positions are the slide targets for each panel.
    /// </summary>
    public GameObject LeftExpandedRef;
    public GameObject LeftCollapsedRef;

    public GameObject RightExpandedRef;
    public GameObject RightCollapsedRef;

    private void Awake()
    {
        instance = this;

        // The header and bottom canvas singletons must already be set when this Awake runs.
        HeaderCanvasScript.instance.gameObject.GetComponent<Canvas>().enabled = true;
        Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas>().enabled = false;

        // Position and sprite are set together because the toggle reads the sprite as the state.
        LeftSideMenuPanel.GetComponent<RectTransform>().position = LeftCollapsedRef.GetComponent<RectTransform>().position;
        LeftExpandBtn.GetComponent<Image>().sprite = LeftCollapsedImage;

        RightSideMenuPanel.GetComponent<RectTransform>().position = RightCollapsedRef.GetComponent<RectTransform>().position;
        RightExpandBtn.GetComponent<Image>().sprite = RightCollapsedImage;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    //To open Settings Panel..........
    public void BlackJack_Settings_Button_Click()
    {
        // The click sound plays only when the SFX pref is exactly 1.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        // Chooses which popup to show, then asks the popup manager to act on that choice.
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SettingsPanel;
        PopUpManagerScript.instance.FunctionToManagePopUps();
    }

    //To go to Home Scene......
    public void FunctionForHomeBtnEvent()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        PopUpManagerScript.instance.Loading_BG_Panel.SetActive(true);
        // Starting by string name ties the call to the coroutine's exact method name, so renaming
        // that method breaks the scene load.
        StartCoroutine("FunctionToCallCallDashboardLoadingScene");
    }

    /// <summary>
    /// Waits 0.2 seconds, then starts the dashboard load and shows the loading panel.
    /// </summary>
    IEnumerator FunctionToCallDashboardSceneAfterPopUp()
    {
        yield return new WaitForSeconds(0.2f);

        StartCoroutine("FunctionToCallCallDashboardLoadingScene");
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);

        StopCoroutine("FunctionToCallDashboardSceneAfterPopUp");
    }

    IEnumerator FunctionToCallCallDashboardLoadingScene()
    {
        // The half-second wait lets the loading panels appear before loading begins; the loop then
        // yields each frame until the dashboard scene is ready.
        yield return new WaitForSeconds(0.5f);

        AsyncOperation async = null;

        async = SceneManager.LoadSceneAsync("DashBoard_Scene");

        Debug.Log(async.progress);
        while (!async.isDone)
        {
            yield return null;
        }
    }

    //To invite friends via Facebook............
    public void BlackJack_InviteFriends_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        Debug.Log("FB.IsLoggedIn " + FB.IsLoggedIn);
        Debug.Log("is_social_loggedin " + PlayerPrefs.GetInt(PlayerPrefsNameClass.IsSocialLogIn));
        Debug.Log("user loggedin " + PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));

        //check if session
        if (FB.IsLoggedIn)
        {


            // An invite is sent only when the SDK session exists and the saved social-login flag
            // is 1; a session without that flag does nothing.
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.IsSocialLogIn) == 1)
            {
                // Only the message is given and every other argument is null; the result goes to
                // BlackJackInviteCallBack.
                FB.AppRequest(
                   "Play Melnovel Pelsavia Mobile Casino!",
                   null,
                    null,
                   null,
                   null,
                   null,
                   null,
                   delegate (IAppRequestResult result)
                   {
                       Debug.Log(result.RawResult);
                       BlackJackInviteCallBack(result);
                   }
                );
            }
        }
        else
        {
            // Without a session, the player gets the connect-via-Facebook popup instead.
            var activeScene = SceneManager.GetActiveScene();
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ConnectViaFB_PopUp;
            PopUpManagerScript.instance.FunctionToManagePopUps();
        }
    }

    void BlackJackInviteCallBack(IAppRequestResult result)
    {
        string info = result.RawResult;

        Debug.Log(info);

        //converting our returned string into a dictionary
        var responseObject = Json.Deserialize(info) as IDictionary;

        // MiniJSON yields a dictionary, and through the non-generic IDictionary indexer a missing
        // key reads as null, so a response lacking to or request returns here.
        if (responseObject == null || responseObject["to"] == null || responseObject["request"] == null)
        {
            return;
        }

        //printing our string
        string to = responseObject["to"].ToString();
        string request = responseObject["request"].ToString();
        Debug.Log(to);

        // When both values are non-empty the invite counts as sent: the API loading panel shows
        // and APIManager is asked for the invite bonus call.
        if (to != string.Empty && request != string.Empty)
        {
            Debug.Log("Invite success!");

            PopUpManagerScript.instance.ApiLoadingPanel.SetActive(true);

            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddFbInviteBonus);
        }
    }

    //For Expanding LeftSideSlidingMenu.............
    public void BlackJack_Expanding_LeftSide_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        var activeScene = SceneManager.GetActiveScene();

        //If Expanded then Collapse it...............
        if (instance.LeftExpandBtn.GetComponent<Image>().sprite == instance.LeftExpandedImage)
        {
            Debug.Log("collapsed left");

            StartCoroutine("FunctionToCollapseLeftSlidingMenu");
        }
        else
        {
            Debug.Log("expanded left");

            StartCoroutine("FunctionToExpandLeftSlidingMenu");
        }
    }

    //For Expanding RightSideSlidingMenu.............
    public void BlackJack_Expanding_RightSide_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        var activeScene = SceneManager.GetActiveScene();

        //If Expanded then Collapse it...............
        if (instance.RightExpandBtn.GetComponent<Image>().sprite == instance.RightExpandedImage)
        {
            Debug.Log("collapsed right");

            StartCoroutine("FunctionToCollapseRightSlidingMenu");
        }
        else
        {
            Debug.Log("expanded right");

            StartCoroutine("FunctionToExpandRightSlidingMenu");
        }
    }

    IEnumerator FunctionToCollapseLeftSlidingMenu()
    {
        // The button stays disabled during the slide, so a second click cannot start the opposite
        // coroutine midway.
        instance.LeftExpandBtn.interactable = false;

        float elapsedTime = 0;
        float _time = 1.5f;
        while (elapsedTime < _time)
        {
            // Each frame lerps from the current position, not the start, with t = elapsed / 1.5,
            // so the motion eases out. At 0.75 seconds the panel covers half the remaining
            // distance in that frame. Vector2.Lerp drops z, which comes back as 0.
            LeftSideMenuPanel.GetComponent<RectTransform>().position = Vector2.Lerp(LeftSideMenuPanel.GetComponent<RectTransform>().position, LeftCollapsedRef.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;

            yield return null;
        }

        instance.LeftExpandBtn.interactable = true;
        // Swapping the sprite only after the slide records the new state for the next click.
        instance.LeftExpandBtn.GetComponent<Image>().sprite = instance.LeftCollapsedImage;

        StopCoroutine("FunctionToCollapseLeftSlidingMenu");
    }

    IEnumerator FunctionToExpandLeftSlidingMenu()
    {
        instance.LeftExpandBtn.interactable = false;

        float elapsedTime = 0;
        float _time = 1.5f;
        while (elapsedTime < _time)
        {
            // Same eased slide as the collapse, toward the expanded marker.
            LeftSideMenuPanel.GetComponent<RectTransform>().position = Vector2.Lerp(LeftSideMenuPanel.GetComponent<RectTransform>().position, LeftExpandedRef.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;

            yield return null;
        }

        instance.LeftExpandBtn.interactable = true;
        instance.LeftExpandBtn.GetComponent<Image>().sprite = instance.LeftExpandedImage;

        StopCoroutine("FunctionToExpandLeftSlidingMenu");
    }

    IEnumerator FunctionToCollapseRightSlidingMenu()
    {
        instance.RightExpandBtn.interactable = false;

        float elapsedTime = 0;
        float _time = 1.5f;
        while (elapsedTime < _time)
        {
            // Same eased slide for the right panel, toward its collapsed marker.
            RightSideMenuPanel.GetComponent<RectTransform>().position = Vector2.Lerp(RightSideMenuPanel.GetComponent<RectTransform>().position, RightCollapsedRef.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;

            yield return null;
        }

        instance.RightExpandBtn.interactable = true;
        instance.RightExpandBtn.GetComponent<Image>().sprite = instance.RightCollapsedImage;

        StopCoroutine("FunctionToCollapseRightSlidingMenu");
    }

    IEnumerator FunctionToExpandRightSlidingMenu()
    {
        instance.RightExpandBtn.interactable = false;

        float elapsedTime = 0;
        float _time = 1.5f;
        while (elapsedTime < _time)
        {
            // Same eased slide for the right panel, toward its expanded marker.
            RightSideMenuPanel.GetComponent<RectTransform>().position = Vector2.Lerp(RightSideMenuPanel.GetComponent<RectTransform>().position, RightExpandedRef.GetComponent<RectTransform>().position, (elapsedTime / _time));
            elapsedTime += Time.deltaTime;

            yield return null;
        }

        instance.RightExpandBtn.interactable = true;
        instance.RightExpandBtn.GetComponent<Image>().sprite = instance.RightExpandedImage;

        StopCoroutine("FunctionToExpandRightSlidingMenu");
    }
}
