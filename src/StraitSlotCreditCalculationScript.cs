/*
 * Adds slot bets into a temporary global credit total kept in PlayerPrefs and then asks the credit
 * manager to refresh its progress bar. Bets of a known size are first scaled by a per-size
 * multiplier read from PlayerPrefs. OnEnable registers the instance and seeds the key, and Start
 * applies the stored music preference.
 */
using UnityEngine;

public class StraitSlotCreditCalculationScript : MonoBehaviour
{
    public static StraitSlotCreditCalculationScript Instance;

    private void OnEnable()
    {
        Instance = this;

        // Seeds the key with 0 only when it is absent, so an existing total survives re-enabling.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryGlobalCredit))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryGlobalCredit, 0);
        }
    }
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.MusicPrefs) == 1)
        {
            SoundsManager.the.EnableBGmusic();
        }

        else
        {
            SoundsManager.the.DisableBGmusic();
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void FunctionForTempCreditStore(float SlotBetAmount)
    {

        float TempCredit = PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit);

        int TotalCredit = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();


        // Example: a 2000 bet with a stored multiplier of 0.5 adds 1000. A missing multiplier key
        // reads as 0 and adds nothing, and an unlisted size such as 2500 is added unscaled.
        if (SlotBetAmount == 1000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl);
        }

        else if (SlotBetAmount == 2000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl);
        }

        else if (SlotBetAmount == 3000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl);
        }


        else if (SlotBetAmount == 4000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl);
        }

        else if (SlotBetAmount == 5000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl);
        }


        else if (SlotBetAmount == 10000)
        {
            SlotBetAmount = SlotBetAmount * PlayerPrefs.GetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl);
        }

        TempCredit = TempCredit + SlotBetAmount;

        // The cast truncates, so 999.9 counts as 999. Reaching CreditAppendLimit only adds a log
        // line, since both branches store the total and show the progress bar.
        if ((int)TempCredit >= TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit)
        {
            Debug.Log("Temp Global Credit Reached it's limit!!!!!!!!!!!!! ");

            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, TempCredit);
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar();
        }

        else
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, TempCredit);
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar();
        }
    }
    
}
