/*
 * Runs the main dashboard screen. OnEnable publishes the component through the static instance.
 * FunctionForDashboardStartActivity and FunctionForInitiDashboardCall read PlayerPrefs login and
 * settings flags together with the DashboardScript store and lobby enums, and use them to pick
 * which panel or popup appears first. The game buttons play a click sound when the SFX pref is 1,
 * show the loading panel, store a scene name in SceneNameToBeloaded and start CallLoadingScene by
 * name, which loads that scene asynchronously. WheelRandomPosititon fills ten bonus labels with
 * one of ten rotations of a fixed list of amounts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System;
using System.Collections;

public class DashBoardManagerSc : MonoBehaviour
{
    /// <summary>
    /// Reassigned on every OnEnable. FunctionForInitiDashboardCall toggles the dashboard panels
    /// through this reference, so it must be set before that call.
    /// </summary>
    public static DashBoardManagerSc instance;
    /// <summary>
    /// Hidden by Dashboard_CommingSoon_Button_Click.
    /// </summary>
    public GameObject CommingSoonPopUp;
    /// <summary>
    /// Made interactable in FunctionForDashboardStartActivity only when the user is not logged in.
    /// </summary>
    public GameObject GetFreeChipsButton;
    public Sprite LogInButtonSprite;
    public Sprite BeforeLogInSprite;
    /// <summary>
    /// Exactly one of these two panels is left active by Dashboard_Play_Button_Click and by the
    /// lobby branches of FunctionForInitiDashboardCall.
    /// </summary>
    public GameObject DashboardNormalPanel;
    public GameObject DashboardPlayPanel;
    DateTime getCurrentDateTime;
    string Previous_date;
    /// <summary>
    /// Holds the last scene requested by a button and is passed to CallLoadingScene.
    /// FunctionForInitiDashboardCall resets it to empty.
    /// </summary>
    public string SceneNameToBeloaded = string.Empty;

    /// <summary>
    /// Only sets the request kind on APIManager. Nothing here waits for a result or reads one.
    /// </summary>
    public void CheckAPICalling()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetShippingRateForDisplay);
    }
    /// <summary>
    /// PopUpManagerScript.instance must already exist when this component is enabled, or the second
    /// line throws.
    /// </summary>
    void OnEnable()
    {
        instance = this;
        PopUpManagerScript.instance.SettingsLogInOutPanel.SetActive(true);
    }
    /// <summary>
    /// Started by name from FunctionForInitiDashboardCall. After 1.5 seconds it hides both loading
    /// panels, but only for users who are not logged in.
    /// </summary>
    public IEnumerator FunctionToStop()
    {
        yield return new WaitForSeconds(1.5f);
        // For logged-in users the loading panels keep whatever state the branches of
        // FunctionForInitiDashboardCall gave them.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            PopUpManagerScript.instance.Loading_Panel.SetActive(false);
            PopUpManagerScript.instance.Loading_BG_Panel.SetActive(false);
        }
        StopCoroutine("FunctionToStop");
    }

    /// <summary>
    /// Runs as part of FunctionForDashboardStartActivity. It chooses between seeding first-run
    /// purchase defaults and restoring the stored meter limit, and then runs the LRP detail check
    /// in either case.
    /// </summary>
    public void FunctionToCheckLastPriceChange()
    {
        Debug.Log("FunctionToCheckLastPriceChange");

        // The && means seeding happens only when both keys are missing. If either key exists, the
        // else branch runs.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.LastCheckedPriceChangeDate)
            && !PlayerPrefs.HasKey(PlayerPrefsNameClass.LastCheckedBoughtChipAmount))
        {
            // The two defaults are written before the loyalty recalculation and the LRP check are
            // called.
            PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount, 100000);
            PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipPrice, 100);
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToCalculateUpdatedLoyalty();
            LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details();
        }

        else
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, so CreditAppendLimit becomes 0 if
            // LRP_Meter_SpeedController was never stored.
            TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);

            LastPriceLRP_ChangeScript.instance.Check_LastInAppLRP_Details();
        }
    }

    /// <summary>
    /// Decides the first popup or panel shown on the dashboard. It seeds missing defaults and
    /// consumes the one-shot store and lobby flags on DashboardScript. In the if/else-if chain
    /// below, the first matching branch wins.
    /// </summary>
    public void FunctionForInitiDashboardCall()
    {
        SceneNameToBeloaded = string.Empty;

        // Starting by string name matches the StopCoroutine("FunctionToStop") call inside the
        // coroutine.
        StartCoroutine("FunctionToStop");

        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.IsSocialLogIn))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.IsSocialLogIn, 0);
        }

        // Runs only on the very first call, because the flag is stored as 1 here. The welcome-gift
        // panel is chosen when FirstInstallGiftChips is above 0, and the account-open panel
        // otherwise. Both are passed a 1.5 delay.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.FirstAppLaunchSignUpPrefs))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.FirstAppLaunchSignUpPrefs, 1);

            if (FetchingDataClass.instance.FirstInstallGiftChips > 0)
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.FirstInstallWelcomeGiftPanel;
                PopUpManagerScript.instance.FunctionToSwitchEnum(1.5f);
            }
            else
            {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.AppLaunchAccountOpenPanel;
                PopUpManagerScript.instance.FunctionToSwitchEnum(1.5f);
            }
        }

        // The guest branches require FirstAppLaunchSignUpPrefs to differ from 1. On the call that
        // just stored 1 above, they are skipped, so the first-launch popup chosen above is not
        // replaced by another one.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn &&
            PlayerPrefs.GetInt(PlayerPrefsNameClass.FirstAppLaunchSignUpPrefs) != 1 && DashboardScript.instance.mChipSotreEnum == DashboardScript.ChipSotreEnum.storeoff)
        {
            // If mCheckLobbyEnum is neither LobbyOff nor LobbyOn, this branch does nothing.
            if (DashboardScript.instance.mCheckLobbyEnum == DashboardScript.CheckLobbyEnum.LobbyOff)
            {
                Debug.Log("DashboardScript.instance.mChipSotreEnum " + DashboardScript.instance.mChipSotreEnum);
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.GuestWarningPanel;
                PopUpManagerScript.instance.FunctionToSwitchEnum(1.5f);
            }

            else if (DashboardScript.instance.mCheckLobbyEnum == DashboardScript.CheckLobbyEnum.LobbyOn)
            {
                Debug.Log("DashboardScript.instance.mChipSotreEnum " + DashboardScript.instance.mChipSotreEnum);
                // The lobby flag is cleared so the play panel is opened only once per request.
                DashboardScript.instance.mCheckLobbyEnum = DashboardScript.CheckLobbyEnum.LobbyOff;
                instance.DashboardPlayPanel.SetActive(true);
                instance.DashboardNormalPanel.SetActive(false);
            }
        }
        else if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) != (int)PopUpManagerScript.EnumLogInSession.LoggedIn &&
            PlayerPrefs.GetInt(PlayerPrefsNameClass.FirstAppLaunchSignUpPrefs) != 1 && DashboardScript.instance.mChipSotreEnum == DashboardScript.ChipSotreEnum.storeon)
        {
            Debug.Log("DashboardScript.instance.mChipSotreEnum 2nd clause " + DashboardScript.instance.mChipSotreEnum);
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipStorePanel;
            PopUpManagerScript.instance.FunctionToManagePopUps();
            // Setting the store flag to none consumes the request, so a later call does not reopen
            // the store.
            DashboardScript.instance.mChipSotreEnum = DashboardScript.ChipSotreEnum.none;
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        }

        else if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn &&  DashboardScript.instance.mCheckLobbyEnum == DashboardScript.CheckLobbyEnum.LobbyOn
            && DashboardScript.instance.mChipSotreEnum != DashboardScript.ChipSotreEnum.storeon)
        {
            DashboardScript.instance.mChipSotreEnum = DashboardScript.ChipSotreEnum.none;
            DashboardScript.instance.mCheckLobbyEnum = DashboardScript.CheckLobbyEnum.LobbyOff;
            instance.DashboardPlayPanel.SetActive(true);
            instance.DashboardNormalPanel.SetActive(false);
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        }

        else if (DashboardScript.instance.mChipSotreEnum == DashboardScript.ChipSotreEnum.storeon)
        {
            Debug.Log("DashboardScript.instance.mChipSotreEnum logged in " + DashboardScript.instance.mChipSotreEnum);
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.ChipStorePanel;
            PopUpManagerScript.instance.FunctionToManagePopUps();
            DashboardScript.instance.mChipSotreEnum = DashboardScript.ChipSotreEnum.none;
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        }
        
        // Sound and music default to 1 (on) when absent. These defaults are written after the
        // popup choice, at the end of this method.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.SFXPrefs))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.SFXPrefs, 1);
        }

        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.MusicPrefs))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.MusicPrefs, 1);
        }
    }

    void Start()
    {
    }

    /// <summary>
    /// Sets up the dashboard each time it is shown. It enables the header and bottom canvases,
    /// refreshes the chip credit, applies the music setting, checks the device, runs the
    /// price-change check, and then branches on login state.
    /// </summary>
    public void FunctionForDashboardStartActivity()
    {
        HeaderCanvasScript.instance.gameObject.GetComponent<Canvas>().enabled = true;
        Bottom_Canvas_Script.instance.gameObject.GetComponent<Canvas>().enabled = true;

        DashboardScript.instance.FunctionToCheckDashboardChipCredit();

        // A missing MusicPrefs key reads as 0 here, so music stays off until
        // FunctionForInitiDashboardCall has stored the default of 1.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.MusicPrefs) == 1)
        {
            SoundsManager.the.EnableBGmusic();
        }

        else
        {
            SoundsManager.the.DisableBGmusic();
        }

        CurrentDeviceCheck.instance.Check_CurrentDevice();

        FunctionToCheckLastPriceChange();
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            // Invoke looks the method up by its string name, so renaming
            // FunctionToGetRewardPointsDashboard breaks this delayed call. It fires 2.2 seconds
            // later.
            Invoke("FunctionToGetRewardPointsDashboard", 2.2f);

        }
        else
        {
            GetFreeChipsButton.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// At the 2.2 second mark, this leaves APIManager's call enum untouched while it equals
    /// AddChipPurchase. Otherwise it switches the enum to GetRewardPoints.
    /// </summary>
    void FunctionToGetRewardPointsDashboard()
    {
        if (APIManager.instance.mEnumAPICall != APIManager.EnumAPICall.AddChipPurchase)
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetRewardPoints);

        }
    }

    void Update()
    {
    }

    /// <summary>
    /// Every game button handler follows the same pattern: an optional click sound, then the
    /// loading panel, the scene name, and the CallLoadingScene coroutine. This one requests
    /// "SpinGames_Scene".
    /// </summary>
    public void FunctionToCallspinGamesScene()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        SceneNameToBeloaded = "SpinGames_Scene";
        // StartCoroutine by name with one argument requires CallLoadingScene to keep its name and
        // its single string parameter.
        StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }
    /// <summary>
    /// Requests the "Game Play" scene.
    /// </summary>
    public void Play_MultiSlot_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        SceneNameToBeloaded = "Game Play";
        StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }
    /// <summary>
    /// Requests the "02_Slots_Game_Scene" scene.
    /// </summary>
    public void Play_Slot_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        SceneNameToBeloaded = "02_Slots_Game_Scene";
        StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }
    /// <summary>
    /// Requests the "NewblackJackScene" scene.
    /// </summary>
    public void Play_BlackJack_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        SceneNameToBeloaded = "NewblackJackScene";
        StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }
    /// <summary>
    /// Shows the loading background and waits half a second. It then starts LoadSceneAsync for one
    /// of six recognised names and yields once per frame until the load reports done. Any other
    /// name leaves async null, so reading async.isDone throws NullReferenceException and the
    /// coroutine ends without loading anything.
    /// </summary>
    public IEnumerator CallLoadingScene(string SceneName)
    {
        PopUpManagerScript.instance.Loading_BG_Panel.SetActive(true);
        // This half second passes with the loading panels active before the load begins.
        yield return new WaitForSeconds(.5f);
        AsyncOperation async = null;
        if (SceneName == "02_Slots_Game_Scene")
        {
            async = SceneManager.LoadSceneAsync("02_Slots_Game_Scene");
        }
        else if (SceneName == "t1classic")
        {
            async = SceneManager.LoadSceneAsync("t1classic");
        }
        else if (SceneName == "Game Play")
        {
            async = SceneManager.LoadSceneAsync("Game Play");
        }

        else if (SceneName == "MerchStoreDesign")
        {
            async = SceneManager.LoadSceneAsync("MerchStoreDesign");
        }

        else if (SceneName == "NewblackJackScene")
        {
            async = SceneManager.LoadSceneAsync("NewblackJackScene");
        }

        else if (SceneName == "SpinGames_Scene")
        {
            async = SceneManager.LoadSceneAsync("SpinGames_Scene");
        }

        // LoadSceneAsync without a mode loads in Single mode, which unloads the current scene when
        // the new one activates.
        while (!async.isDone)
        {
            yield return null;
        }
    }
    /// <summary>
    /// Requests the "t1classic" scene.
    /// </summary>
    public void Play_Poker_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }


        PopUpManagerScript.instance.Loading_Panel.SetActive(true);
        SceneNameToBeloaded = "t1classic";
        StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }

    /// <summary>
    /// Switches from the normal panel to the play panel inside this scene. No scene is loaded.
    /// </summary>
    public void Dashboard_Play_Button_Clikc()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        DashboardNormalPanel.SetActive(false);
        DashboardPlayPanel.SetActive(true);
    }

    /// <summary>
    /// Stores CartFromDashboard as 0 and closes the loyalty rewards popup if it is showing. It then
    /// loads "MerchStoreDesign" with both loading panels active.
    /// </summary>
    public void Dashboard_Reward_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        PlayerPrefs.SetInt(PlayerPrefsNameClass.CartFromDashboard, 0);

        // Setting the popup enum to None before calling FunctionToManagePopUps is the pattern used
        // here to close the current popup.
        if(PopUpManagerScript.instance.LoyaltyReWardsPanel.activeInHierarchy)
        {
                PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
                PopUpManagerScript.instance.FunctionToManagePopUps();
        }

            Debug.Log("Dashboard_Reward_Button_Click");
            PopUpManagerScript.instance.Loading_Panel.SetActive(true);
            PopUpManagerScript.instance.Loading_BG_Panel.SetActive(true);
            SceneNameToBeloaded = "MerchStoreDesign";
            StartCoroutine("CallLoadingScene", SceneNameToBeloaded);
    }

    /// <summary>
    /// Opens the sweepstakes registration popup through the popup enum, whatever the login state.
    /// </summary>
    public void Dashboard_Register_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        Debug.Log("Dashboard_Register_Button_Click");
        Debug.Log("IsLoggedIn Value: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
        PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SweepStakesRegInputPanel;
        PopUpManagerScript.instance.FunctionToManagePopUps();
    }

    /// <summary>
    /// Stores MusicPrefs as 0 before stopping the music. Because of this, the next
    /// FunctionForDashboardStartActivity also keeps background music off, until something sets the
    /// pref back to 1.
    /// </summary>
    public void Dashboard_Listen_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        PlayerPrefs.SetInt(PlayerPrefsNameClass.MusicPrefs, 0);
        SoundsManager.the.DisableBGmusic();
        Debug.Log("Dashboard_Listen_Button_Click");
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.Spotify);
    }

    /// <summary>
    /// Only hides the coming-soon popup. No other state changes.
    /// </summary>
    public void Dashboard_CommingSoon_Button_Click()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        Debug.Log("Dashboard_CommingSoon_Button_Click");
        CommingSoonPopUp.SetActive(false);
    }

    /// <summary>
    /// Logged-in users get IsHourlyBonusButtonClicked set to true before BonusGameCheckScript runs
    /// its on/off check. Guests instead have open popups closed and see a login warning.
    /// </summary>
    public void FreeBonusGameButton()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        Debug.Log("bonus game panel button Clicked");
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            PopUpManagerScript.instance.IsHourlyBonusButtonClicked = true;
            BonusGameCheckScript.instance.FunctionToCheckGameOnOff();
        }
        else
        {
            PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
            PopUpManagerScript.instance.FunctionToManagePopUps();
            PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Please Login or Register To Avail Bonus. ");
        }
    }

    /// <summary>
    /// Fills ten bonus labels with the amounts 40000, 37000, 34000, 30000, 27000, 24000, 21000,
    /// 18000, 14000 and 10000, kept in that descending cyclic order. The random case k places 40000
    /// on label k and continues down the list, wrapping back to label 1 after label 10. For
    /// example, case 3 gives labels 1 and 2 the values 14000 and 10000, label 3 gets 40000, and
    /// label 10 gets 18000.
    /// </summary>
    public void WheelRandomPosititon()
    {
        // The integer overload of Random.Range excludes its upper bound, so this returns 1 to 10
        // with equal chance. Every result matches a case, so no default is needed.
        switch (UnityEngine.Random.Range(1, 11))
        {
            // No rotation: label 1 holds the top amount and label 10 the lowest.
            case 1:
                PopUpManagerScript.instance.BonusVAl1.text = "40000";
                PopUpManagerScript.instance.BonusVAl2.text = "37000";
                PopUpManagerScript.instance.BonusVAl3.text = "34000";
                PopUpManagerScript.instance.BonusVAl4.text = "30000";
                PopUpManagerScript.instance.BonusVAl5.text = "27000";
                PopUpManagerScript.instance.BonusVAl6.text = "24000";
                PopUpManagerScript.instance.BonusVAl7.text = "21000";
                PopUpManagerScript.instance.BonusVAl8.text = "18000";
                PopUpManagerScript.instance.BonusVAl9.text = "14000";
                PopUpManagerScript.instance.BonusVAl10.text = "10000";
                break;
            case 2:
                PopUpManagerScript.instance.BonusVAl1.text = "10000";
                PopUpManagerScript.instance.BonusVAl2.text = "40000";
                PopUpManagerScript.instance.BonusVAl3.text = "37000";
                PopUpManagerScript.instance.BonusVAl4.text = "34000";
                PopUpManagerScript.instance.BonusVAl5.text = "30000";
                PopUpManagerScript.instance.BonusVAl6.text = "27000";
                PopUpManagerScript.instance.BonusVAl7.text = "24000";
                PopUpManagerScript.instance.BonusVAl8.text = "21000";
                PopUpManagerScript.instance.BonusVAl9.text = "18000";
                PopUpManagerScript.instance.BonusVAl10.text = "14000";
                break;
            case 3:
                PopUpManagerScript.instance.BonusVAl1.text = "14000";
                PopUpManagerScript.instance.BonusVAl2.text = "10000";
                PopUpManagerScript.instance.BonusVAl3.text = "40000";
                PopUpManagerScript.instance.BonusVAl4.text = "37000";
                PopUpManagerScript.instance.BonusVAl5.text = "34000";
                PopUpManagerScript.instance.BonusVAl6.text = "30000";
                PopUpManagerScript.instance.BonusVAl7.text = "27000";
                PopUpManagerScript.instance.BonusVAl8.text = "24000";
                PopUpManagerScript.instance.BonusVAl9.text = "21000";
                PopUpManagerScript.instance.BonusVAl10.text = "18000";
                break;
            case 4:
                PopUpManagerScript.instance.BonusVAl1.text = "18000";
                PopUpManagerScript.instance.BonusVAl2.text = "14000";
                PopUpManagerScript.instance.BonusVAl3.text = "10000";
                PopUpManagerScript.instance.BonusVAl4.text = "40000";
                PopUpManagerScript.instance.BonusVAl5.text = "37000";
                PopUpManagerScript.instance.BonusVAl6.text = "34000";
                PopUpManagerScript.instance.BonusVAl7.text = "30000";
                PopUpManagerScript.instance.BonusVAl8.text = "27000";
                PopUpManagerScript.instance.BonusVAl9.text = "24000";
                PopUpManagerScript.instance.BonusVAl10.text = "21000";
                break;
            case 5:
                PopUpManagerScript.instance.BonusVAl1.text = "21000";
                PopUpManagerScript.instance.BonusVAl2.text = "18000";
                PopUpManagerScript.instance.BonusVAl3.text = "14000";
                PopUpManagerScript.instance.BonusVAl4.text = "10000";
                PopUpManagerScript.instance.BonusVAl5.text = "40000";
                PopUpManagerScript.instance.BonusVAl6.text = "37000";
                PopUpManagerScript.instance.BonusVAl7.text = "34000";
                PopUpManagerScript.instance.BonusVAl8.text = "30000";
                PopUpManagerScript.instance.BonusVAl9.text = "27000";
                PopUpManagerScript.instance.BonusVAl10.text = "24000";
                break;
            case 6:
                PopUpManagerScript.instance.BonusVAl1.text = "24000";
                PopUpManagerScript.instance.BonusVAl2.text = "21000";
                PopUpManagerScript.instance.BonusVAl3.text = "18000";
                PopUpManagerScript.instance.BonusVAl4.text = "14000";
                PopUpManagerScript.instance.BonusVAl5.text = "10000";
                PopUpManagerScript.instance.BonusVAl6.text = "40000";
                PopUpManagerScript.instance.BonusVAl7.text = "37000";
                PopUpManagerScript.instance.BonusVAl8.text = "34000";
                PopUpManagerScript.instance.BonusVAl9.text = "30000";
                PopUpManagerScript.instance.BonusVAl10.text = "27000";
                break;
            case 7:
                PopUpManagerScript.instance.BonusVAl1.text = "27000";
                PopUpManagerScript.instance.BonusVAl2.text = "24000";
                PopUpManagerScript.instance.BonusVAl3.text = "21000";
                PopUpManagerScript.instance.BonusVAl4.text = "18000";
                PopUpManagerScript.instance.BonusVAl5.text = "14000";
                PopUpManagerScript.instance.BonusVAl6.text = "10000";
                PopUpManagerScript.instance.BonusVAl7.text = "40000";
                PopUpManagerScript.instance.BonusVAl8.text = "37000";
                PopUpManagerScript.instance.BonusVAl9.text = "34000";
                PopUpManagerScript.instance.BonusVAl10.text = "30000";
                break;
            case 8:
                PopUpManagerScript.instance.BonusVAl1.text = "30000";
                PopUpManagerScript.instance.BonusVAl2.text = "27000";
                PopUpManagerScript.instance.BonusVAl3.text = "24000";
                PopUpManagerScript.instance.BonusVAl4.text = "21000";
                PopUpManagerScript.instance.BonusVAl5.text = "18000";
                PopUpManagerScript.instance.BonusVAl6.text = "14000";
                PopUpManagerScript.instance.BonusVAl7.text = "10000";
                PopUpManagerScript.instance.BonusVAl8.text = "40000";
                PopUpManagerScript.instance.BonusVAl9.text = "37000";
                PopUpManagerScript.instance.BonusVAl10.text = "34000";
                break;
            case 9:
                PopUpManagerScript.instance.BonusVAl1.text = "34000";
                PopUpManagerScript.instance.BonusVAl2.text = "30000";
                PopUpManagerScript.instance.BonusVAl3.text = "27000";
                PopUpManagerScript.instance.BonusVAl4.text = "24000";
                PopUpManagerScript.instance.BonusVAl5.text = "21000";
                PopUpManagerScript.instance.BonusVAl6.text = "18000";
                PopUpManagerScript.instance.BonusVAl7.text = "14000";
                PopUpManagerScript.instance.BonusVAl8.text = "10000";
                PopUpManagerScript.instance.BonusVAl9.text = "40000";
                PopUpManagerScript.instance.BonusVAl10.text = "37000";
                break;
            // The last rotation: labels 1 to 9 count down from 37000 to 10000, and label 10 holds
            // 40000.
            case 10:
                PopUpManagerScript.instance.BonusVAl1.text = "37000";
                PopUpManagerScript.instance.BonusVAl2.text = "34000";
                PopUpManagerScript.instance.BonusVAl3.text = "30000";
                PopUpManagerScript.instance.BonusVAl4.text = "27000";
                PopUpManagerScript.instance.BonusVAl5.text = "24000";
                PopUpManagerScript.instance.BonusVAl6.text = "21000";
                PopUpManagerScript.instance.BonusVAl7.text = "18000";
                PopUpManagerScript.instance.BonusVAl8.text = "14000";
                PopUpManagerScript.instance.BonusVAl9.text = "10000";
                PopUpManagerScript.instance.BonusVAl10.text = "40000";
                break;
        }
    }
    
}
