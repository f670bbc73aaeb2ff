/*
 * Fills a loyalty-credit progress bar from PlayerPrefs and moves its markers toward the stored
 * progress. One instance lives across scene loads, and Awake reads the bar's limit and seeds
 * preference defaults. Callers start the bar's animation with FunctionToShowCreditProgressBar.
 * Update then slides the markers each frame and, once the credit marker reaches the upper end,
 * plays the star animation and stops. Save banks the fixed append amount into the total credit and
 * empties the temporary credit, and FunctionForResetProgressBar, run two seconds after
 * DelayBeforeProgressReset, snaps the markers back to the stored progress; in the spin games scene
 * a second bar, owned by SpinGameManagerScript, moves alongside the first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TotalGameCreditManagerScript : MonoBehaviour
{
    /// <summary>
    /// Bar capacity: the temporary credit value that fills the bar, read from preferences in Awake.
    /// It is the divisor of every progress fraction.
    /// </summary>
    public int CreditAppendLimit;
    /// <summary>
    /// Credit added to the stored total by each Save; Awake sets it to 100 whatever the Inspector
    /// holds.
    /// </summary>
    public int CreditAppendAmount;
    /// <summary>
    /// The surviving instance: Awake keeps the first one, and later copies destroy their own game
    /// object.
    /// </summary>
    public static TotalGameCreditManagerScript mGameCreditManagerScript;

    public Image Credit_Index;
    public Image Duplicate_Credit_Index;
    /// <summary>
    /// Left end of the bar; a progress of zero puts the markers at its x.
    /// </summary>
    public Image LoweIndex;
    /// <summary>
    /// Right end of the bar; a full bar puts the markers at its x.
    /// </summary>
    public Image UpperIndex;
    public GameObject StarAnimImage;

    //LERPING ENUM
    public enum EnumProgressBarLerp
    {
        None,
        LerpEnabled,
        LerpDisabled
    }
    public EnumProgressBarLerp mEnumProgressBarLerp;

    /// <summary>
    /// Update moves the markers only while this is PlaycardLerpEnabled; reaching the upper end sets
    /// it back to None, so the star animation starts once per showing.
    /// </summary>
    public enum EnumPlaycardLerp
    {
        None,
        PlaycardLerpEnabled,
        PlaycardLerpDisabled
    }
    public EnumPlaycardLerp mEnumPlaycardLerp;


    /// <summary>
    /// Each enable stops any movement, so the markers stay put until
    /// FunctionToShowCreditProgressBar is called.
    /// </summary>
    private void OnEnable()
    {
        mEnumProgressBarLerp = EnumProgressBarLerp.None;
        mEnumPlaycardLerp = EnumPlaycardLerp.None;
    }

    void Awake()
    {
        // On iOS players, Mono is told through this environment variable to serialize by
        // reflection.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            System.Environment.SetEnvironmentVariable("MONO_REFLECTION_SERIALIZER", "yes");
        }
        // The first instance survives scene loads; a later copy destroys its own game object.
        if (mGameCreditManagerScript == null)
        {
            DontDestroyOnLoad(gameObject);
            mGameCreditManagerScript = this;
        }
        else if (mGameCreditManagerScript != this)
        {
            Destroy(gameObject);
        }

        CreditAppendAmount = 100;

        // On first run the limit defaults to 200 and is stored, so later launches read the same
        // value. The limit is written onto the kept instance, not necessarily this one.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.LRP_Meter_SpeedController))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController, 200);
            mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);
            Debug.Log("CreditAppendLimit " + mGameCreditManagerScript.CreditAppendLimit);
        }
        else
        {
            mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);
            Debug.Log("CreditAppendLimit " + mGameCreditManagerScript.CreditAppendLimit);
        }

        // Seeds the in-app offer status to 0 on first run only; an existing value is kept.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.InApp_Offer_Status))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.InApp_Offer_Status, 0);
        }
    }

    void Start()
    {
        // Both must be nonzero, since the limit is the divisor of the progress fraction.
        if (CreditAppendLimit != 0 && CreditAppendAmount != 0)
        {
            SetProgressFirstTime();
        }
    }

    

    void Update()
    {
        if (CreditAppendLimit != 0 && CreditAppendAmount != 0)
        {
            if(mEnumProgressBarLerp == EnumProgressBarLerp.LerpEnabled)
            {
            }

            if (mEnumPlaycardLerp == EnumPlaycardLerp.PlaycardLerpEnabled)
            {
                if (SceneManager.GetActiveScene().name != "SpinGames_Scene")
                {
                    // Fraction of the bar filled times its width in world x. Example: temporary
                    // credit 50, limit 200 and ends 400 apart give 50 / 200 * 400 = 100, so the
                    // target is 100 to the right of the lower end.
                    var finalprogresslerp = ((PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) / CreditAppendLimit) * (UpperIndex.rectTransform.position.x - LoweIndex.rectTransform.position.x));
                    // Lerping by Time.deltaTime covers that fraction of the remaining gap each
                    // frame, about 1/60 at 60 frames per second, so the marker eases in and slows
                    // near the target. The duplicate marker follows the same target.
                    Credit_Index.rectTransform.position = Vector3.Lerp(Credit_Index.rectTransform.position, new Vector3(LoweIndex.rectTransform.position.x + finalprogresslerp, Credit_Index.rectTransform.position.y, Credit_Index.rectTransform.position.z), Time.deltaTime);
                    Duplicate_Credit_Index.rectTransform.position = Vector3.Lerp(Duplicate_Credit_Index.rectTransform.position, new Vector3(LoweIndex.rectTransform.position.x + finalprogresslerp, Duplicate_Credit_Index.rectTransform.position.y, Duplicate_Credit_Index.rectTransform.position.z), Time.deltaTime);
                    // Being within one unit of the upper end counts as full, and only the credit
                    // marker is tested. A partial fill never gets there, so the state stays
                    // enabled and the markers keep easing toward the target.
                    if (UpperIndex.rectTransform.position.x - Credit_Index.rectTransform.position.x <= 1)
                    {
                        mGameCreditManagerScript.FunctionToStartCreditStarAnimation();
                        // The sound plays only when the effects preference is exactly 1.
                        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
                        {
                            HeaderCanvasScript.instance.GameAudioSource.PlayOneShot(HeaderCanvasScript.instance.CreditSoundClip);
                        }
                        mEnumPlaycardLerp = EnumPlaycardLerp.None;
                        Debug.Log("yes changed:");
                    }
                }
                else
                {
                    // In the spin games scene the main bar still moves, and the spin game bar gets
                    // its own target from the span between its own ends.
                    var finalprogresslerp = ((PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) / CreditAppendLimit) * (UpperIndex.rectTransform.position.x - LoweIndex.rectTransform.position.x));
                    Credit_Index.rectTransform.position = Vector3.Lerp(Credit_Index.rectTransform.position, new Vector3(LoweIndex.rectTransform.position.x + finalprogresslerp, Credit_Index.rectTransform.position.y, Credit_Index.rectTransform.position.z), Time.deltaTime);
                    Duplicate_Credit_Index.rectTransform.position = Vector3.Lerp(Duplicate_Credit_Index.rectTransform.position, new Vector3(LoweIndex.rectTransform.position.x + finalprogresslerp, Duplicate_Credit_Index.rectTransform.position.y, Duplicate_Credit_Index.rectTransform.position.z), Time.deltaTime);



                    var finalprogresslerp2 = ((PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) / CreditAppendLimit) * (SpinGameManagerScript.instance.SpinGameUpperIndex.rectTransform.position.x - SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x));
                    SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position = Vector3.Lerp(SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position, new Vector3(SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x + finalprogresslerp2, SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position.y, SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position.z), Time.deltaTime);
                    SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position = Vector3.Lerp(SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position, new Vector3(SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x + finalprogresslerp2, SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position.y, SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position.z), Time.deltaTime);
                    // Here the full test uses the spin game bar's marker, not the main bar's.
                    if (SpinGameManagerScript.instance.SpinGameUpperIndex.rectTransform.position.x - SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position.x <= 1)
                    {

                        mGameCreditManagerScript.FunctionToStartCreditStarAnimation();
                        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
                        {
                            HeaderCanvasScript.instance.GameAudioSource.PlayOneShot(HeaderCanvasScript.instance.CreditSoundClip);
                        }
                        mEnumPlaycardLerp = EnumPlaycardLerp.None;
                        Debug.Log("yes changed:");
                    }


                    
                }
            }
        }
    }


    /// <summary>
    /// Banks one append amount into the stored total and empties the temporary credit that fills
    /// the bar. Example: a total of 300 and an amount of 100 store 400, and the next reset leaves
    /// the bar empty.
    /// </summary>
    public void Save()
    {
        int mCurrentCredit = 0;
        mCurrentCredit = mGameCreditManagerScript.Load();
        Debug.Log("Checking..... TotalCreditAmount Prev...... " + mCurrentCredit);
        mCurrentCredit = mCurrentCredit + mGameCreditManagerScript.CreditAppendAmount;
        Debug.Log("TotalCreditAmount current............ " + mCurrentCredit);
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, mCurrentCredit);
        Debug.Log("current credit........ " + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit));
        PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, 0);

        // storing the credit won value
        APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.CreditEarned;
        // The dashboard records 100 as the credit won, the same amount Awake sets as the append
        // amount; reward points go to the server only for a logged-in user.
        DashboardScript.instance.CurrentCreditWonVal = 100;

        // sending the credit won value to the server
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SetRewardPoints);

        }
    }

    /// <summary>
    /// Stored total credit; PlayerPrefs.GetInt gives 0 when the key is missing, so a new player
    /// starts from 0.
    /// </summary>
    public int Load()
    {
        int CurrentCredit = 0;
        CurrentCredit = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit);
        return CurrentCredit;
    }

    /// <summary>
    /// Places the markers at the stored progress at once, with no easing, using the same fraction
    /// as Update: progress over limit times the distance between the ends.
    /// </summary>
    public void SetProgressFirstTime()
    {
        var progress = PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit);
        var progresslerp = (progress/CreditAppendLimit) * (UpperIndex.rectTransform.position.x - LoweIndex.rectTransform.position.x);


        // Both branches place the main bar; only the spin games scene also places the spin game
        // bar.
        if (SceneManager.GetActiveScene().name != "SpinGames_Scene")
        {
            Credit_Index.rectTransform.position = new Vector3(LoweIndex.rectTransform.position.x + progresslerp, Credit_Index.rectTransform.position.y, Credit_Index.rectTransform.position.z);
            Duplicate_Credit_Index.rectTransform.position = new Vector3(LoweIndex.rectTransform.position.x + progresslerp, Duplicate_Credit_Index.rectTransform.position.y, Duplicate_Credit_Index.rectTransform.position.z);
        }
        else
        {
            Credit_Index.rectTransform.position = new Vector3(LoweIndex.rectTransform.position.x + progresslerp, Credit_Index.rectTransform.position.y, Credit_Index.rectTransform.position.z);
            Duplicate_Credit_Index.rectTransform.position = new Vector3(LoweIndex.rectTransform.position.x + progresslerp, Duplicate_Credit_Index.rectTransform.position.y, Duplicate_Credit_Index.rectTransform.position.z);

            // The spin game bar may have a different width, so its offset is recomputed from its
            // own ends.
            progresslerp = (progress/CreditAppendLimit) * (SpinGameManagerScript.instance.SpinGameUpperIndex.rectTransform.position.x - SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x);
            SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position = new Vector3(SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x + progresslerp, SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position.y, SpinGameManagerScript.instance.SpinGameCredit_Index.rectTransform.position.z);
            SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position = new Vector3(SpinGameManagerScript.instance.SpinGameLoweIndex.rectTransform.position.x + progresslerp, SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position.y, SpinGameManagerScript.instance.SpinGameDuplicate_Credit_Index.rectTransform.position.z);

        }
    }



    public void FunctionToShowCreditProgressBar()
    {
        mEnumPlaycardLerp = EnumPlaycardLerp.PlaycardLerpEnabled;
        mEnumProgressBarLerp = EnumProgressBarLerp.LerpEnabled;
    }

    /// <summary>
    /// The star shown belongs to the bar on screen: this object's outside the spin games scene, the
    /// spin game manager's inside it.
    /// </summary>
    void FunctionToStartCreditStarAnimation()
    {
        if (SceneManager.GetActiveScene().name != "SpinGames_Scene")
        {
            StarAnimImage.SetActive(true);
        }
        else
        {
            SpinGameManagerScript.instance.SpinGameStarAnimImage.SetActive(true);
        }
    }

    public void DelayBeforeProgressReset()
    {
        // Invoke finds the method by its name string, so renaming FunctionForResetProgressBar
        // silently stops the reset.
        this.Invoke("FunctionForResetProgressBar", 2.0f);
    }

    /// <summary>
    /// Refreshes the dashboard credits, then snaps the markers to the stored progress; after Save
    /// has zeroed it, they return to the lower end.
    /// </summary>
    public void FunctionForResetProgressBar()
    {
        Debug.Log("FunctionForResetProgressBar called");
        Debug.Log("temp credit value " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
        DashboardScript.instance.FunctionForShowCredits();
        SetProgressFirstTime();
    }

    /// <summary>
    /// Picks one of four tiers by the last checked bought-chip amount and stores six per-bet values
    /// for it. Each tier's upper bound is inclusive: 100000 falls in the first tier, 100001 and
    /// 1000000 in the second, and anything over 10000000 in the last. A missing amount reads as 0,
    /// and it and any negative amount land in the first tier. The ranges don't overlap, so exactly
    /// one block writes.
    /// </summary>
    public void FunctionToCalculateUpdatedLoyalty()
    {
        var lastcheckedbuychipscount = PlayerPrefs.GetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount);
        if (lastcheckedbuychipscount <= 100000)
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl, 0.005f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl, 0.0032f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl, 0.0024f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl, 0.0021f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl, 0.00182f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl, 0.002f);
        }
        if (lastcheckedbuychipscount > 100000 && lastcheckedbuychipscount <= 1000000)
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl, 0.00455f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl, 0.00278f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl, 0.00209f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl, 0.00179f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl, 0.00154f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl, 0.00143f);
        }
        if (lastcheckedbuychipscount > 1000000 && lastcheckedbuychipscount <= 10000000)
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl, 0.00417f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl, 0.0025f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl, 0.00186f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl, 0.00167f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl, 0.00134f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl, 0.00112f);
        }
        if (lastcheckedbuychipscount > 10000000)
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl, 0.00385f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl, 0.00228f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl, 0.00167f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl, 0.00139f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl, 0.00118f);
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl, 0.00091f);
        }
    }

    /// <summary>
    /// Serializable holder for one total credit figure.
    /// </summary>
    [System.Serializable]
    class CreditData
    {
        public int TotalCredit;
    }
}
