/*
 * Keeps one persistent lobby controller alive across scene loads. It copies the chip and credit
 * balances from ChipsManagerScript and TotalGameCreditManagerScript into UI text, and counts chip
 * increases up instead of jumping to them. Button handlers play the click sound when SFX is on,
 * then set PopUpManagerScript.instance.mPopUpEnum before calling FunctionToManagePopUps, so the
 * enum must always be assigned first. Scene changes run in coroutines that wait briefly and then
 * load the target scene asynchronously. Pausing a game scene queues a save through APIManager, and
 * a completed Facebook invite queues the invite bonus call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Facebook.Unity;

public class DashboardScript : MonoBehaviour
{
    /// <summary>
    /// Set to LobbyOn when the lobby button is pressed; Awake resets it to LobbyOff.
    /// </summary>
    public enum CheckLobbyEnum
    {
        LobbyOff,
        LobbyOn
    }
    public enum ChipSotreEnum
    {
        none,
        storeon,
        storeoff = none
    }
    /// <summary>
    /// Set to clicked when the buy-chips button asks APIManager for offer details; Awake resets it
    /// to none.
    /// </summary>
    public enum ChipStoreButtonEventEnum
    {
        none,
        clicked
    }
    /// <summary>
    /// Set to Clicked just before the Facebook invite dialog opens, so the resume that follows that
    /// dialog skips the device check in OnApplicationPause.
    /// </summary>
    public enum EnumInviteFriendsClicked
    {
        None,
        Clicked
    }
    /// <summary>
    /// The surviving singleton, which OnApplicationPause and other scripts use to reach this
    /// object's fields.
    /// </summary>
    public static DashboardScript instance;
    public Button SpinGamesBtn;
    public GameObject ExitPopUp;
    public GameObject TransparentBG;
    /// <summary>
    /// Cached copies of the stored balances, reloaded through each manager's Load before every
    /// display.
    /// </summary>
    public int TotalChipCount, TotalCreditCount;
    public int CurrentBetVal, CurrentChipWonVal, CurrentCreditWonVal;
    public Text ShowTotalChips_Text, ShowTotalCredits_Text;
    public int LastPlayedHours, LastPlayedMinutes, LastPlayedSeconds;
    public string LastPlayedDate;

    public string BonusReward;
    public int CurrentBonusHours, CurrentBonusMinutes, CurrentBonusSeconds;
    public string CurrentBonusDate;

    public int LastFBShareBonusHours, LastFBShareBonusMinutes, LastFBShareBonusSeconds;
    public string LastFBShareBonusDate;
    public int CurrentFBShareBonusHours, CurrentFBShareBonusMinutes, CurrentFBShareBonusSeconds;
    public string CurrentFBShareBonusDate;

    public string CurrentPlayGameName;
    public int CurrentGameCount;
    public byte STATE_SHOW_RESULTS = 4;

    /// <summary>
    /// Refreshed every frame by Update; other methods declare their own local of the same name
    /// instead.
    /// </summary>
    Scene open_scene;
    public EnumInviteFriendsClicked mEnumInviteFriendsClicked;
    public ChipSotreEnum mChipSotreEnum;
    public CheckLobbyEnum mCheckLobbyEnum;
    public ChipStoreButtonEventEnum mChipStoreButtonEventEnum;
    /// <summary>
    /// The first instance is kept through scene loads; any later copy, such as one created when the
    /// lobby scene loads again, destroys its own object.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            //if not, set it to this.
            DontDestroyOnLoad(this.gameObject);
            instance = this;

        }
        //If instance already exists:
        else if (instance != this)
        {
            //Destroy this, this enforces our singleton pattern so there can only be one instance.
            Destroy(gameObject);
        }

        mChipStoreButtonEventEnum = ChipStoreButtonEventEnum.none;

        mCheckLobbyEnum = CheckLobbyEnum.LobbyOff;
    }

    /// <summary>
    /// On pause, a save is queued only in the three game scenes and only when UserLoggedIn is 2. On
    /// resume, a logged-in player gets a device check unless the pause came from the invite dialog.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            Scene scene = SceneManager.GetActiveScene();

            if (scene.name == "Game Play")
            {
                if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
                {
                    if (APIManager.instance != null)
                    {
                        // Scene names and saved game names differ: Game Play is saved as
                        // MultiLineSlot, and only this game also sends RTP details before the save
                        // is queued.
                        instance.CurrentPlayGameName = "MultiLineSlot";

                        APIManager.instance.FunctionToSendRTPDetailsToServer();

                        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
                    }
                }
            }
            else if (scene.name == "t1classic")
            {
                if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
                {
                    if (APIManager.instance != null)
                    {
                        instance.CurrentPlayGameName = "Aces";

                        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
                    }
                }
            }
            else if (scene.name == "02_Slots_Game_Scene")
            {
                if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
                {
                    if (APIManager.instance != null)
                    {
                        instance.CurrentPlayGameName = "SingleLineSlot";

                        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
                    }
                }
            }
        }
        else
        {
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
            {
                if (mEnumInviteFriendsClicked == EnumInviteFriendsClicked.None)
                {
                    CurrentDeviceCheck.instance.Check_CurrentDevice();
                }
                else
                {
                    // The flag is cleared 3 seconds after this resume, so any later resume runs
                    // the device check again.
                    Invoke("DelayToEnableEnumInviteFriendsClicked", 3f);
                }
            }
        }
    }

    void DelayToEnableEnumInviteFriendsClicked()
    {
        mEnumInviteFriendsClicked = EnumInviteFriendsClicked.None;
    }

    /// <summary>
    /// Reloads both balances into the lobby text. While the settings panel is the current popup, it
    /// also writes the chip balance into the running game's own balance field, which differs for
    /// each of the three game scenes.
    /// </summary>
    public void FunctionToCheckDashboardChipCredit()
    {
        TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();
        ShowTotalChips_Text.text = TotalChipCount.ToString("n0");

        TotalCreditCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();
        ShowTotalCredits_Text.text = TotalCreditCount.ToString("n0");

        Scene open_scene = SceneManager.GetActiveScene();
        if (PopUpManagerScript.instance.mPopUpEnum == PopUpManagerScript.PopUpEnum.SettingsPanel)
        {
            if (open_scene.name == "t1classic")
            {
                MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
                Debug.Log("MainGame.the.PlayerChips " + MainGame.the.PlayerChips);
                CreditLabel.instance.OnStartCreditShow(MainGame.the.PlayerChips);
            }
            if (open_scene.name == "02_Slots_Game_Scene")
            {
                Debug.Log("Slot collider enabled");
                Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
            }
            if (open_scene.name == "Game Play")
            {
                Debug.Log("multiSlot collider enabled");
                SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
            }
        }



    }
    /// <summary>
    /// A missing chip key is created as 0 before the balance is loaded, so Load always reads an
    /// existing key.
    /// </summary>
    void Start()
    {
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.TotalGameChips))
        {
            Debug.Log("TotalGameChips Not Present ");
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, 0);

            TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();
            ShowTotalChips_Text.text = TotalChipCount.ToString("n0");
        }
        else
        {
            TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();
            ShowTotalChips_Text.text = TotalChipCount.ToString("n0");
        }

        // The daily-reward cycle starts at the first launch: when no date is stored yet, the current
        // local time is stored in the invariant culture's format.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.DailyRewardLastDate))
        {
            string nowText = Convert.ToString(DateTime.Now, System.Globalization.CultureInfo.InvariantCulture);
            PlayerPrefs.SetString(PlayerPrefsNameClass.DailyRewardLastDate, nowText);
        }
        else
        {
            Debug.Log("else part" + PlayerPrefs.GetString(PlayerPrefsNameClass.DailyRewardLastDate));

        }

        FunctionForInitCreditCheck();
    }

    /// <summary>
    /// Shows the credit progress bar first, then handles a missing credit key the same way Start
    /// handles chips, creating it as 0.
    /// </summary>
    void FunctionForInitCreditCheck()
    {
        TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar();
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.TotalGameCredit))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, 0);

            TotalCreditCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();
            ShowTotalCredits_Text.text = TotalCreditCount.ToString("n0");
        }
        else
        {
            TotalCreditCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();
            ShowTotalCredits_Text.text = TotalCreditCount.ToString("n0");

        }
    }
    // Update is called once per frame
    void Update()
    {
        open_scene = SceneManager.GetActiveScene();
        // Escape in the lobby opens the exit confirmation. Escape in the merch store leaves it:
        // guests go through a guest warning popup, and logged-in players go through the loading
        // panel.
        if (Input.GetKeyDown(KeyCode.Escape) && open_scene.name == "DashBoard_Scene")
        {
            ExitPopUp.SetActive(true);
            TransparentBG.SetActive(true);
        }
        else if (Input.GetKeyDown(KeyCode.Escape) && open_scene.name == "MerchStoreDesign")
        {
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.GuestWarningPanel;
                PopUpManagerScript.instance.FunctionToManagePopUps();
                StartCoroutine(MerchStoreHeaderUIHandler.instace.CallDashboardSceneAfterPopUp());

            }
            else
            {
                StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
                PopUpManagerScript.instance.Loading_Panel.SetActive(true);
                StartCoroutine(MerchStoreHeaderUIHandler.instace.CallDashboardLoadingScene());
            }
        }
    }

    /// <summary>
    /// Clears any open popup and hides the exit dialog before quitting; Application.Quit has no
    /// effect in the editor.
    /// </summary>
    public void FunctionToCloseGame()
    {
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
        PopUpManagerScript.instance.FunctionToManagePopUps();
        ExitPopUp.SetActive(false);
        TransparentBG.SetActive(false);
        Application.Quit();
    }

    public void FunctionToCloseGameQuitPopUp()
    {
        ExitPopUp.SetActive(false);
        TransparentBG.SetActive(false);
    }

    /// <summary>
    /// Chooses between a count-up and a direct write by comparing the new balance with the number
    /// currently shown. The shown text is parsed after commas are removed, so "1,250" becomes 1250.
    /// If parsing fails, _prevValue stays 0 and the count starts from zero.
    /// </summary>
    public void FunctionForShowChips()
    {
        Scene open_scene = SceneManager.GetActiveScene();
        TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();

        string previousValue = string.Empty + ShowTotalChips_Text.text.ToString();
        previousValue = previousValue.Replace(",", string.Empty);
        int _prevValue;

        int.TryParse(previousValue, out _prevValue);

        if (_prevValue < TotalChipCount)
        {
            FunctionforGradualGameChipsIncreament(_prevValue);
        }
        else
        {
            // An equal or lower balance is written at once, either to the merch store header or to
            // the lobby text.
            if (open_scene.name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.ChipsCountText.text = TotalChipCount.ToString("n0");
            }
            else
            {
                ShowTotalChips_Text.text = TotalChipCount.ToString("n0");

            }
        }
    }

    /// <summary>
    /// Writes the reloaded balance at once without animating, whichever way it changed.
    /// </summary>
    public void FunctionToShowChipsAfterAddBEt()
    {
        TotalChipCount = ChipsManagerScript.mChipManagerScript.Load();
        ShowTotalChips_Text.text = TotalChipCount.ToString("n0");
    }


    /// <summary>
    /// Starts the count-up from the given shown value; the target is read again from
    /// ChipsManagerScript when the counting coroutine begins.
    /// </summary>
    public void FunctionforGradualGameChipsIncreament(int _previousValue)
    {
        StartCoroutine(DelayBeforeIncresingChipAmount(_previousValue));
    }

    IEnumerator DelayBeforeIncresingChipAmount(int _prevValue)
    {
        yield return new WaitForSeconds(0.0f);
        StartCoroutine(IncrementalGameChips(_prevValue));

        StopCoroutine("DelayBeforeIncresingChipAmount");
    }

    /// <summary>
    /// Runs 20 steps, 0.05 seconds apart, about one second in all, because CounterDuration goes
    /// from 0 to 95 in fives. Each step is a twentieth of the gain, so the last one reaches the
    /// balance. Going from 0 to 4000, the steps show 200, 400, ... 4000.
    /// </summary>
    IEnumerator IncrementalGameChips(int __previousValue)
    {
        float initialValue = __previousValue;
        int finalValue = ChipsManagerScript.mChipManagerScript.Load();

        float _incr = 0;
        // The scene is read once here, so every write in this count goes to the same text even if
        // the scene changes partway through.
        Scene scene = SceneManager.GetActiveScene();

        int CounterDuration = 0;

        while (CounterDuration < 100)
        {
            _incr = ((finalValue - __previousValue) / 20.0f);
            initialValue += _incr;

            if (scene.name == "MerchStoreDesign")
            {
                int counterAmountInt = (int)initialValue;
                MerchStoreHeaderUIHandler.instace.ChipsCountText.text = string.Empty + counterAmountInt.ToString("n0");
            }
            else
            {
                int counterAmountInt = (int)initialValue;
                ShowTotalChips_Text.text = string.Empty + counterAmountInt.ToString("n0");
            }
            CounterDuration = CounterDuration + 5;
            yield return new WaitForSeconds(0.05f);
        }

        // The final write puts the exact balance on screen, whatever values the stepped loop
        // reached.
        if (scene.name == "MerchStoreDesign")
        {
            MerchStoreHeaderUIHandler.instace.ChipsCountText.text = string.Empty + finalValue.ToString("n0");
        }
        else
        {
            ShowTotalChips_Text.text = string.Empty + finalValue.ToString("n0");
        }

        // In the single-line slot scene, its buttons are reactivated only after the count has
        // finished.
        if (scene.name == "02_Slots_Game_Scene")
        {
            Slot_Machine_System.Instace.StartCoroutine("ActivateButtons");
        }
        StopCoroutine("IncrementalGameChips");
    }

    public void FunctionForShowCredits()
    {
        TotalCreditCount = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();
        ShowTotalCredits_Text.text = TotalCreditCount.ToString("n0");
    }

    /// <summary>
    /// LobbyOn is set even when the lobby is already open; the scene load happens only from another
    /// scene.
    /// </summary>
    public void FunctionToCallDashboardLobbyPage()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        mCheckLobbyEnum = CheckLobbyEnum.LobbyOn;

        Scene scene = SceneManager.GetActiveScene();
        if (scene.name != "DashBoard_Scene")
        {
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
            StartCoroutine("CallDashboardScene");
        }
    }

    /// <summary>
    /// From another scene, this loads the lobby. In the lobby, it closes the play panel back to the
    /// normal panel. Otherwise, players whose UserLoggedIn is not 2 get the guest warning, through
    /// FunctionToSwitchEnum with 1.5 rather than FunctionToManagePopUps.
    /// </summary>
    public void Dashboard_Back_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        Scene scene = SceneManager.GetActiveScene();
        if (scene.name != "DashBoard_Scene")
        {
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
            PopUpManagerScript.instance.Loading_BG_Panel.SetActive(true);
            StartCoroutine("CallDashboardScene");
        }
        else if (scene.name == "DashBoard_Scene" && DashBoardManagerSc.instance.DashboardPlayPanel.activeInHierarchy)
        {
            DashBoardManagerSc.instance.DashboardPlayPanel.SetActive(false);
            DashBoardManagerSc.instance.DashboardNormalPanel.SetActive(true);
        }
        else
        {
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.GuestWarningPanel;
                PopUpManagerScript.instance.FunctionToSwitchEnum(1.5f);
            }
        }
    }

    /// <summary>
    /// Waits 0.2 seconds before showing the loading panel and loading the lobby.
    /// </summary>
    public IEnumerator CallDashboardSceneAfterPopUp()
    {
        yield return new WaitForSeconds(0.2f);
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);

        StartCoroutine("CallDashboardScene");

        StopCoroutine("CallDashboardSceneAfterPopUp");
    }

    /// <summary>
    /// Started by name, so callers can stop it by name. After the 0.5 second wait, time scale is
    /// set back to 1 before loading, since OnHideUnity in DemoFB can leave it at 0.
    /// </summary>
    public IEnumerator CallDashboardScene()
    {
        yield return new WaitForSeconds(0.5f);
        Time.timeScale = 1;
        AsyncOperation asyncLoad = null;
        asyncLoad = SceneManager.LoadSceneAsync("DashBoard_Scene");

        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Hides both loading panels and resets the popup to None before the loading scene is
    /// requested.
    /// </summary>
    public IEnumerator CallSplashScene()
    {
        yield return new WaitForSeconds(0.5f);

        PopUpManagerScript.instance.Loading_Panel.SetActive(false);
        PopUpManagerScript.instance.Loading_BG_Panel.SetActive(false);
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
        PopUpManagerScript.instance.FunctionToManagePopUps();

        AsyncOperation asyncLoad = null;
        asyncLoad = SceneManager.LoadSceneAsync("01_Loading_Scene");

        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Unlike the lobby load, this hides the loading panel before the spin games scene starts
    /// loading.
    /// </summary>
    public IEnumerator CallSpinGamesScene()
    {
        yield return new WaitForSeconds(0.5f);

        PopUpManagerScript.instance.Loading_Panel.SetActive(false);

        AsyncOperation asyncLoad = null;
        asyncLoad = SceneManager.LoadSceneAsync("SpinGames_Scene");

        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }

    /// <summary>
    /// Any pending CallSpinGamesScene is stopped first, so repeated taps start only one load.
    /// </summary>
    public void Dashboard_SpinGamesBtnClick()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        StopCoroutine("CallSpinGamesScene");
        StartCoroutine("CallSpinGamesScene");
    }

    //Button Click for New Store
    public void Dashboard_BuyChips_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        // In SpinGames_Scene, the games container and the bottom canvas are turned back on before
        // the store request.
        if (SceneManager.GetActiveScene().name == "SpinGames_Scene")
        {
            SpinGameManagerScript.instance.SpinGamesContainer.SetActive(true);
            Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas>().enabled = true;
        }
        PopUpManagerScript.instance.Loading_Panel.SetActive(true);

        // The flag is set and the loading panel is shown before APIManager is asked for in-app
        // offer details.
        mChipStoreButtonEventEnum = ChipStoreButtonEventEnum.clicked;
        APIManager.instance.FunctinForCallingInAppOfferDetailsAPI();
    }

    public void Dashboard_CollectNow_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.LoyaltyReWardsPanel;
        PopUpManagerScript.instance.FunctionToManagePopUps();
    }

    /// <summary>
    /// In t1classic, this turns the game's popup collider back on, undoing the disable done when
    /// the connect popup opened, and then shows the guest register panel.
    /// </summary>
    public void FunctionTocloseFBConnectPopUp()
    {
        if (SceneManager.GetActiveScene().name == "t1classic")
        {
            MainGame.the.PopUpCollider.SetActive(true);
        }
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.GuestRegisterPanel;
        PopUpManagerScript.instance.FunctionToManagePopUps();
    }


    public void Dashboard_Settings_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SettingsPanel;

        PopUpManagerScript.instance.FunctionToManagePopUps();
    }

    public void Dashboard_CommingSoon_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
    }

    public void FreeBonusGameButton()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        // Only UserLoggedIn 2 opens the daily rewards game; other players just have any open popup
        // closed.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardsGamePanel;
            PopUpManagerScript.instance.FunctionToManagePopUps();
        }
        else
        {
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
            PopUpManagerScript.instance.FunctionToManagePopUps();
        }
    }

    public void Dashboard_InviteFriends_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }
        Debug.Log("FB.IsLoggedIn " + FB.IsLoggedIn);
        Debug.Log("is_social_loggedin " + PlayerPrefs.GetInt(PlayerPrefsNameClass.IsSocialLogIn));
        Debug.Log("user loggedin " + PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));

        // The friend request opens only with a Facebook session and IsSocialLogIn equal to 1; a
        // session without that flag does nothing. Without a session, the connect popup opens, and
        // in t1classic the popup collider is disabled first.
        if (FB.IsLoggedIn)
        {
            if (PlayerPrefs.GetInt(PlayerPrefsNameClass.IsSocialLogIn) == 1)
            {
                mEnumInviteFriendsClicked = EnumInviteFriendsClicked.Clicked;

                FB.AppRequest("Play Strait To Vegas Casino!", null, null, null, null, null,

                null, result =>
                {
                    Debug.Log(result.RawResult);

                    InviteFriendsCallBack(result);
                });
            }
        }
        else
        {
            if (SceneManager.GetActiveScene().name == "t1classic")
            {
                MainGame.the.PopUpCollider.SetActive(false);
            }
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ConnectViaFB_PopUp;
            PopUpManagerScript.instance.FunctionToManagePopUps();
        }
    }

    /// <summary>
    /// The bonus is queued only when the raw result parses to a JSON object whose "to" and
    /// "request" values are non-null and not empty; any other result returns without contacting the
    /// server.
    /// </summary>
    void InviteFriendsCallBack(IAppRequestResult result)
    {
        string output = result.RawResult;
        Debug.Log(output);
        var dict = Json.Deserialize(output) as IDictionary;
        if (dict == null || dict["to"] == null || dict["request"] == null)
        {
            return;
        }
        string targetId = dict["to"].ToString();
        string token = dict["request"].ToString();
        Debug.Log(targetId);

        if (targetId != string.Empty && token != string.Empty)
        {
            Debug.Log("Invite success!");
            // The API loading panel is shown before AddFbInviteBonus is queued.
            PopUpManagerScript.instance.ApiLoadingPanel.SetActive(true);
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddFbInviteBonus);
        }
    }
}
