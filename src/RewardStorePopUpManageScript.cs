/*
 * Tracks which reward-store pop-up is open in one enum field and routes every change through one
 * dispatch method. Awake resets the field to None; the info button selects the info pop-up, and
 * its OK button returns to None.
 */
using UnityEngine;

public class RewardStorePopUpManageScript : MonoBehaviour
{
    /// <summary>
    /// Holds the most recently awakened instance, so other scripts can reach it statically.
    /// </summary>
    public static RewardStorePopUpManageScript instance;

    public enum RewardPopUpEnum
    {
        None,
        RewardStoreInfoPopUp
    }

    public RewardPopUpEnum mRewardPopUpEnum;
    void Awake()
    {
        instance = this;
        mRewardPopUpEnum = RewardPopUpEnum.None;
        FunctionToManageRewardPopUps();
    }

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void FunctionToInfoBtnClick()
    {
         mRewardPopUpEnum = RewardPopUpEnum.RewardStoreInfoPopUp;
        FunctionToManageRewardPopUps();
    }
    public void FunctionToInfoBtnOkClick()
    {
        // The click sound plays only when the stored SFX preference equals 1; a missing key reads
        // as 0.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
        {
            SoundsManager.the.buttonsSound.Play();
        }

        mRewardPopUpEnum = RewardPopUpEnum.None;
        FunctionToManageRewardPopUps();
    }
    /// <summary>
    /// Callers set mRewardPopUpEnum first, then call this.
    /// </summary>
    public void FunctionToManageRewardPopUps()
    {
        if(mRewardPopUpEnum == RewardPopUpEnum.RewardStoreInfoPopUp)
        {

        }
        else if(mRewardPopUpEnum == RewardPopUpEnum.None)
        {

        }
    }

}
