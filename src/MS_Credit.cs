/*
 * Builds up a temporary credit pool in PlayerPrefs from multi-slot spins.
 * FunctionForTempCreditMultiSlot rounds the bet up to a tier and scales it by that tier's stored
 * factor. It adds the scaled amount, minus a per-line share, to the pool, saves the pool and
 * refreshes the credit progress bar. Start applies the stored music preference through
 * SoundsManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class MS_Credit : MonoBehaviour
{
    public GameObject BonusCounterPanel;
    public Text BonusCounterText;

    public static MS_Credit Instance;

    private void OnEnable()
    {
        Instance = this;

        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryGlobalCredit))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryGlobalCredit,0);
        }
    }

    void Start()
    {

        // A preference of 1 turns background music on. Any other value, including a missing key,
        // which GetInt reads as 0, turns it off.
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

    public void FunctionForTempCreditMultiSlot(float MultiSlotBetAmount, float MultiSlotLineCount)
    {
        float TemporaryCreditValue = PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit);

        int GlobalCreditValue = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();

        // Reciprocal of the original bet times the line count, taken before the bet is replaced by
        // its tier. For example, a bet of 1500 on 20 lines gives 1/30000.
        float OneSpinPerLineAmount = 1 / (MultiSlotBetAmount * MultiSlotLineCount);

        // Bets round up to the next tier of 1000, 2000, 3000, 4000, 5000 or 10000 and are
        // multiplied by that tier's stored factor. Bets above 10000 keep their own value and are
        // not scaled.
        if (MultiSlotBetAmount <= 1000)
        {
            MultiSlotBetAmount = 1000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl);
        }
        else if (MultiSlotBetAmount > 1000 && MultiSlotBetAmount <= 2000)
        {
            MultiSlotBetAmount = 2000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl);
        }
        else if (MultiSlotBetAmount > 2000 && MultiSlotBetAmount <= 3000)
        {
            MultiSlotBetAmount = 3000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl);
        }
        else if (MultiSlotBetAmount > 3000 && MultiSlotBetAmount <= 4000)
        {
            MultiSlotBetAmount = 4000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl);
        }
        else if (MultiSlotBetAmount > 4000 && MultiSlotBetAmount <= 5000)
        {
            MultiSlotBetAmount = 5000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl);
        }
        else if (MultiSlotBetAmount > 5000 && MultiSlotBetAmount <= 10000)
        {
            MultiSlotBetAmount = 10000;
            MultiSlotBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl);
        }

        // Continuing 1500 on 20 lines with a factor of 1: the tier is 2000 and EachLineBet is
        // 2000/30000, about 0.067, so about 1999.93 is added to the pool.
        float EachLineBet = MultiSlotBetAmount * OneSpinPerLineAmount;

        TemporaryCreditValue += (MultiSlotBetAmount - EachLineBet);

        // Both branches save the same value and refresh the bar; reaching the append limit only
        // adds the log line.
        if ((int)TemporaryCreditValue >= TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit)
        {
            Debug.Log("Temp Global Credit Reached it's limit!!!!!!!!!!!!! ");
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, TemporaryCreditValue);
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar();
        }
        else
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, TemporaryCreditValue);
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToShowCreditProgressBar();
        }
    }
}
