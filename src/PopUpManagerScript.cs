/*
 * The game's popup manager. One instance, made in the loading scene, survives scene loads together
 * with its panels. Callers set mPopUpEnum and then call FunctionToManagePopUps, or
 * FunctionToSwitchEnum to do that after a delay: the panel field named like the enum value is shown
 * and every other one is hidden, so None hides them all. It also shows the warning popup, hides the
 * two loading indicators (the API one and the normal one with its background) half a second after
 * being asked, and holds what other scripts read or set on it: the account and sweepstakes input
 * fields APIManager sends (its sign-up, log-in and forgot-password buttons hand them on), the
 * Facebook profile strings, the gift popups' collect buttons, the chip store and daily offer buy
 * buttons, the bonus wheel's values and buttons, the settings log-out button and a few texts. A
 * paid chip bundle's chips go on to addChipPurchase from here (FunctionToKeepPurchasedChips).
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PopUpManagerScript : MonoBehaviour
{
    /// <summary>
    /// Each value but None names the panel field of the same name that FunctionToManagePopUps shows.
    /// </summary>
    public enum PopUpEnum
    {
        None,
        AccountLockPanel,
        AppLaunchAccountOpenPanel,
        ChipPurchaseSuccessPanel,
        ChipStorePanel,
        ConnectViaFB_PopUp,
        DailyChipsOffferPanel,
        DailyRewardCollectPopUp,
        DailyRewardsGamePanel,
        FirstInstallWelcomeGiftPanel,
        FreshRegistrationCongratsPanel,
        GuestRegisterPanel,
        GuestWarningPanel,
        LowChipPanel,
        LoyaltyReWardsPanel,
        SettingsPanel,
        SweepStakeAlreadyRegPanel,
        SweepStakeRegCompletePanel,
        SweepStakesRegInputPanel
    }

    /// <summary>
    /// Cast to int and compared with the UserLoggedIn pref, which is 2 for a logged-in player.
    /// </summary>
    public enum EnumUserLoginState
    {
        LOGGEDIN = 2
    }

    public enum EnumLogInSession
    {
        LoggedIn = 2
    }

    /// <summary>
    /// In Game Play the loading panel waits for both the reward points reply and the asset
    /// download: whichever comes first sets Loaded, the second one stops the loading.
    /// </summary>
    public enum EnumAssetLoaded
    {
        None,
        Loaded
    }

    public static PopUpManagerScript instance;

    public PopUpEnum mPopUpEnum;
    public EnumAssetLoaded mEnumAssetLoaded;

    // Popup panels, one for each PopUpEnum value
    public GameObject AccountLockPanel;
    public GameObject AppLaunchAccountOpenPanel;
    public GameObject ChipPurchaseSuccessPanel;
    public GameObject ChipStorePanel;
    public GameObject ConnectViaFB_PopUp;
    public GameObject DailyChipsOffferPanel;
    public GameObject DailyRewardCollectPopUp;
    public GameObject DailyRewardsGamePanel;
    public GameObject FirstInstallWelcomeGiftPanel;
    public GameObject FreshRegistrationCongratsPanel;
    public GameObject GuestRegisterPanel;
    public GameObject GuestWarningPanel;
    public GameObject LowChipPanel;
    public GameObject LoyaltyReWardsPanel;
    public GameObject SettingsPanel;
    public GameObject SweepStakeAlreadyRegPanel;
    public GameObject SweepStakeRegCompletePanel;
    public GameObject SweepStakesRegInputPanel;

    // Warning popup
    public GameObject WarningPopUp;
    public Text WarningText;

    // Loading indicators
    public GameObject Loading_Panel;
    public GameObject Loading_BG_Panel;
    public GameObject ApiLoadingPanel;

    // Register, log-in and sweepstakes inputs
    public InputField _FirstNameInput;
    public InputField _LastNameInput;
    public InputField _EmailInput;
    public InputField _Passwordnput;
    public InputField _EmailLoginInput;
    public InputField _PasswordLoginInput;
    public InputField _NameSweepStakesInput;
    public InputField _LastNameSweepStakesInput;
    public InputField _EmailSweepStakesInput;
    public string _ForgotPassword_Email;

    // Facebook profile sent with the Facebook log-in
    public string fbFirstname;
    public string fbLastname;
    public string fbEmail;
    public string fbUserId;

    // Settings and lobby
    public GameObject SettingsLogInOutPanel;
    public Button SettingsLogOutButton;
    public Sprite LogOutOffSprite;
    public GameObject DashboardHomeBtn;

    // Daily bonus wheel
    public bool IsHourlyBonusButtonClicked;
    public Button SpinBtn;
    public Button SpinChipCollectBtn;
    public Text BonusVAl1, BonusVAl2, BonusVAl3, BonusVAl4, BonusVAl5, BonusVAl6, BonusVAl7, BonusVAl8, BonusVAl9, BonusVAl10;
    public GameObject WinPopUp;
    public Text WinPopUpText;
    public Button BonusCollectShareFB_Button;
    public Sprite DailyBonusFBShareButtonSprite;
    public Sprite DailyWithoutBonusFBShareButtonSprite;

    // Chip store: 1 while a package's offer runs, and its offer and regular buy buttons
    public int IsPackageOneOffer, IsPackageTwoOffer, IsPackageThreeOffer, IsPackageFourOffer, IsPackageFiveOffer;
    public GameObject OfferPackageTwoBuyButton, OfferPackageThreeBuyButton, OfferPackageFourthBuyButton, OfferPackageFifthBuyButton, OfferPackageSixthBuyButton;
    public GameObject PackageTwoBuyButton, PackageThreeBuyButton, PackageFourthBuyButton, PackageFifthBuyButton, PackageSixthBuyButton;
    public GameObject DailyChipPackageTwoBuyButton, DailyChipPackageThreeBuyButton, DailyChipPackageFourthBuyButton, DailyChipPackageFifthBuyButton, DailyChipPackageSixthBuyButton;
    public int PurchasedChipAmount;
    public float ChipBundlePrice;
    // The chips and price of the bundles chipspack1 to chipspack6 (an offer bundle as its regular one)
    public int[] ChipBundleAmounts;
    public float[] ChipBundlePrices;
    public AudioSource PurchaseSFX;

    // Merch store US dollar purchase
    public GameObject PurchasePromoPanel;
    public Text PurchaseAmountText;
    public Text PurchaseShipChargeText;

    public Text SweepStakesWinText;
    public Text ReceivedMsgText;

    void Awake()
    {
        if (instance == null)
        {
            DontDestroyOnLoad(this.gameObject);
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(this.gameObject);
        }
    }

    public void FunctionToManagePopUps()
    {
        AccountLockPanel.SetActive(mPopUpEnum == PopUpEnum.AccountLockPanel);
        AppLaunchAccountOpenPanel.SetActive(mPopUpEnum == PopUpEnum.AppLaunchAccountOpenPanel);
        ChipPurchaseSuccessPanel.SetActive(mPopUpEnum == PopUpEnum.ChipPurchaseSuccessPanel);
        ChipStorePanel.SetActive(mPopUpEnum == PopUpEnum.ChipStorePanel);
        ConnectViaFB_PopUp.SetActive(mPopUpEnum == PopUpEnum.ConnectViaFB_PopUp);
        DailyChipsOffferPanel.SetActive(mPopUpEnum == PopUpEnum.DailyChipsOffferPanel);
        DailyRewardCollectPopUp.SetActive(mPopUpEnum == PopUpEnum.DailyRewardCollectPopUp);
        DailyRewardsGamePanel.SetActive(mPopUpEnum == PopUpEnum.DailyRewardsGamePanel);
        FirstInstallWelcomeGiftPanel.SetActive(mPopUpEnum == PopUpEnum.FirstInstallWelcomeGiftPanel);
        FreshRegistrationCongratsPanel.SetActive(mPopUpEnum == PopUpEnum.FreshRegistrationCongratsPanel);
        GuestRegisterPanel.SetActive(mPopUpEnum == PopUpEnum.GuestRegisterPanel);
        GuestWarningPanel.SetActive(mPopUpEnum == PopUpEnum.GuestWarningPanel);
        LowChipPanel.SetActive(mPopUpEnum == PopUpEnum.LowChipPanel);
        LoyaltyReWardsPanel.SetActive(mPopUpEnum == PopUpEnum.LoyaltyReWardsPanel);
        SettingsPanel.SetActive(mPopUpEnum == PopUpEnum.SettingsPanel);
        SweepStakeAlreadyRegPanel.SetActive(mPopUpEnum == PopUpEnum.SweepStakeAlreadyRegPanel);
        SweepStakeRegCompletePanel.SetActive(mPopUpEnum == PopUpEnum.SweepStakeRegCompletePanel);
        SweepStakesRegInputPanel.SetActive(mPopUpEnum == PopUpEnum.SweepStakesRegInputPanel);
    }

    /// <summary>
    /// Shows the panel of mPopUpEnum after the delay; the value is read when the delay is over.
    /// </summary>
    public void FunctionToSwitchEnum(float _delay)
    {
        Invoke("FunctionToManagePopUps", _delay);
    }

    public void FunctionToShowWarningPopUp(string _message)
    {
        WarningText.text = _message;
        WarningPopUp.SetActive(true);
    }

    public IEnumerator FunctionToStopApiLoading()
    {
        yield return new WaitForSeconds(0.5f);
        ApiLoadingPanel.SetActive(false);
    }

    public IEnumerator FunctionToStopNormalLoading()
    {
        yield return new WaitForSeconds(0.5f);
        Loading_Panel.SetActive(false);
        Loading_BG_Panel.SetActive(false);
    }

    /// <summary>
    /// Runs each time a popup with input fields opens, so it starts empty.
    /// </summary>
    public void FunctionToResetInputs()
    {
        _FirstNameInput.text = string.Empty;
        _LastNameInput.text = string.Empty;
        _EmailInput.text = string.Empty;
        _Passwordnput.text = string.Empty;
        _EmailLoginInput.text = string.Empty;
        _PasswordLoginInput.text = string.Empty;
        _NameSweepStakesInput.text = string.Empty;
        _LastNameSweepStakesInput.text = string.Empty;
        _EmailSweepStakesInput.text = string.Empty;
    }

    /// <summary>
    /// The register popup's sign-up button: APIManager sends the register inputs (customerCreate).
    /// </summary>
    public void SignUp()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SignUp);
    }

    /// <summary>
    /// The log-in popup's button: APIManager sends the log-in inputs (login).
    /// </summary>
    public void LogIn()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.LogIn);
    }

    /// <summary>
    /// The sweepstakes popup's register button: APIManager sends its inputs (getSweepstakes).
    /// </summary>
    public void SweepStakesRegister()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SweepStakesReg);
    }

    /// <summary>
    /// The log-in popup's forgot-password button: the e-mail typed in the log-in e-mail input is the
    /// one APIManager sends (forgotPassword).
    /// </summary>
    public void ForgotPassword()
    {
        _ForgotPassword_Email = _EmailLoginInput.text;
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.ForgotPassword);
    }

    /// <summary>
    /// The first-install welcome gift popup's collect button.
    /// </summary>
    public void CollectFirstInstallGift()
    {
        FunctionToCollectGiftChips(FetchingDataClass.instance.FirstInstallGiftChips);
    }

    /// <summary>
    /// The fresh registration congrats popup's collect button.
    /// </summary>
    public void CollectRegistrationGift()
    {
        FunctionToCollectGiftChips(FetchingDataClass.instance.RegistrationGiftChips);
    }

    /// <summary>
    /// A gift's chips are added and saved (sent on for a logged-in player), the header shows them and
    /// the popup closes.
    /// </summary>
    void FunctionToCollectGiftChips(int _giftChips)
    {
        ChipsManagerScript.mChipManagerScript.Save(ChipsManagerScript.mChipManagerScript.Load() + _giftChips);
        DashboardScript.instance.FunctionForShowChips();
        mPopUpEnum = PopUpEnum.None;
        FunctionToManagePopUps();
    }

    /// <summary>
    /// The bonus wheel stopped on _winValue: it becomes the reward AddBonusReward sends, the win
    /// popup shows it, and only the collect button stays usable.
    /// </summary>
    public void FunctionToCallWinPopUp(string _winValue)
    {
        DashboardScript.instance.BonusReward = _winValue;
        WinPopUpText.text = _winValue;
        WinPopUp.SetActive(true);
        SpinBtn.interactable = false;
        SpinChipCollectBtn.interactable = true;
    }

    /// <summary>
    /// A paid chip bundle (SolteTroInAppScript.ProcessPurchase, "chipspackN" or "chipspackNoffer"):
    /// for a logged-in player addChipPurchase reports its chips and price at once, and its answer
    /// adds them; a guest's wait in TemporaryCoinsPurchased and TempAmountSpentInBuyingChips until
    /// the log-in reports them.
    /// </summary>
    public void FunctionToKeepPurchasedChips(string _productId)
    {
        int bundle = _productId[9] - '1';
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)EnumLogInSession.LoggedIn)
        {
            PurchasedChipAmount = ChipBundleAmounts[bundle];
            ChipBundlePrice = ChipBundlePrices[bundle];
            APIManager.instance.FunctionForCallingAddChipPurchaseAPI();
        }
        else
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased, PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) + ChipBundleAmounts[bundle]);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TempAmountSpentInBuyingChips, PlayerPrefs.GetFloat(PlayerPrefsNameClass.TempAmountSpentInBuyingChips) + ChipBundlePrices[bundle]);
        }
    }

    /// <summary>
    /// Plays the purchase sound after the bonus sound its caller has just started.
    /// </summary>
    public IEnumerator FunctionToPlayPurchaseSFX()
    {
        yield return new WaitForSeconds(0.5f);
        PurchaseSFX.Play();
    }
}
