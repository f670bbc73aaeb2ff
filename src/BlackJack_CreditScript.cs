/*
 * Adds a scaled share of each blackjack bet to a temporary global credit kept in PlayerPrefs, then
 * refreshes the credit progress bar. OnEnable registers the shared instance and seeds the key, and
 * Start applies the saved music setting.
 */
using UnityEngine;

public class BlackJack_CreditScript : MonoBehaviour
{

    public static BlackJack_CreditScript Instance;

    private void OnEnable()
    {
        Instance = this;

        // The key is seeded only the first time, so earlier progress is kept.
        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryGlobalCredit))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryGlobalCredit, 0);
        }
    }

    // Use this for initialization
    void Start()
    {
        // A music pref of 1 turns background music on; any other value, including a missing key
        // read as 0, turns it off.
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

    public void FunctionForTempCreditBlackJack(float BlackJackBetAmount)
    {
        float TempCredit = PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit);
        int TotalCoins = TotalGameCreditManagerScript.mGameCreditManagerScript.Load();

        Debug.Log("Multy Line Slot Bet Amount" + BlackJackBetAmount);

        // Bets between 500 and 10000 are scaled by a saved factor for their bracket, and other
        // bets are added unscaled. Example: a 1500 bet with a stored factor of 0.1 adds 150.
        if (BlackJackBetAmount >= 500 && BlackJackBetAmount <= 1000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.OneThousandBetLRP_VAl);
        }
        else if (BlackJackBetAmount >= 1001 && BlackJackBetAmount <= 2000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.TwoThousandBetLRP_VAl);
        }
        else if (BlackJackBetAmount >= 2001 && BlackJackBetAmount <= 3000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.ThreeThousandBetLRP_VAl);
        }
        else if (BlackJackBetAmount >= 3001 && BlackJackBetAmount <= 4000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.FourThousandBetLRP_VAl);
        }
        else if (BlackJackBetAmount >= 4001 && BlackJackBetAmount <= 5000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.FiveThousandBetLRP_VAl);
        }
        else if (BlackJackBetAmount >= 5001 && BlackJackBetAmount <= 10000)
        {
            BlackJackBetAmount *= PlayerPrefs.GetFloat(PlayerPrefsNameClass.TenThousandBetLRP_VAl);
        }

        TempCredit += BlackJackBetAmount;

        Debug.Log("TempCreditAmt....................................................................." + TempCredit);
        // The cast drops the fraction, so 999.9 against a limit of 1000 stays below it. Both
        // branches store the new total and refresh the bar; reaching the limit only adds a log
        // line.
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
