/*
 * Bridges the spin games web view on Android with the chip and credit managers.
 * FunctionToOpenSpingameView opens the page through a Java class and resets the dashboard's game
 * count and name, and FunctionToGetTopBtnEvent closes it and, for a logged-in user, asks the API
 * to save the played game. While the page is open, FunctionForSpinResponse receives its JSON
 * messages. A wager feeds the bet into the spin game credit and the dashboard, and a result stores
 * the new balance as the chip total and refreshes the spin game display.
 */
using UnityEngine;
using UnityEngine.UI;
using Boomlagoon.JSON;

public class WebViewCallerScript : MonoBehaviour
{
    public static WebViewCallerScript instance;
    public int _currentBalance;
    public int _updatedBalance;
    public int _currentWin;
    public int _currentBet;
    public int OldChipCountSpinGame;
    private void OnEnable()
    {
        // Set in OnEnable, so the most recently enabled copy is the one used.
        instance = this;
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void FunctionToOpenSpingameView(string SpinGameURL)
    {
        DashboardScript.instance.CurrentGameCount = 0;
        DashboardScript.instance.CurrentPlayGameName = string.Empty;
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        Debug.Log("called");
        AndroidJavaClass webInterface = new AndroidJavaClass("com.calvevik.soltetro.WebInterface");
        Debug.Log("obj created");
        // Unity's Android bridge calls the Java static showWeb with the current activity and the
        // page URL; AndroidJavaClass works only on Android players.
        webInterface.CallStatic("showWeb", unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"), SpinGameURL);
        Debug.Log("open player called");
    }

    public void FunctionToGetTopBtnEvent()
    {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        Debug.Log("called");
        AndroidJavaClass webInterface = new AndroidJavaClass("com.calvevik.soltetro.WebInterface");
        Debug.Log("obj created");
        webInterface.CallStatic("closeWeb", unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"));
        Debug.Log("open player called");

        // AFter Closing Spingame, calling the function to save the played game details
        if ((PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn) && (APIManager.instance != null))
        {
            DashboardScript.instance.CurrentPlayGameName = "AmericanGoldrush";
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SaveGameDetails);
            Debug.Log("spin game scene ");
        }
        OldChipCountSpinGame = 0;
    }

    public void FunctionForSpinResponse(string _message)
    {
        Debug.Log("Call from new webview plugin: " + _message);
        JSONObject jsonObj = JSONObject.Parse(_message);

        // Only round_wager and round_result events are handled; any other message is logged and
        // ignored.
        if (jsonObj.ContainsKey("event") && jsonObj["event"].Str == "round_wager")
        {
            // The key contains a space. The cast truncates the number, so 12.9 becomes 12.
            _currentBet = (int)jsonObj["bet amount"].Number;
            SpinGameCreditManagerScript.Instance.FunctionForTempCreditStoreForSpinGames(_currentBet);
            DashboardScript.instance.CurrentGameCount++;
            APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.BetValue;
            DashboardScript.instance.CurrentBetVal = _currentBet;
            // The chip total is read and written back unchanged, and it is kept as the count at
            // wager time.
            OldChipCountSpinGame = ChipsManagerScript.mChipManagerScript.Load();
            ChipsManagerScript.mChipManagerScript.Save(OldChipCountSpinGame);
        }
        else if (jsonObj.ContainsKey("event") && jsonObj["event"].Str == "round_result")
        {
            PopUpManagerScript.instance.ReceivedMsgText.text = _message;

            // The balance the page reports replaces the stored chip total.
            _updatedBalance = (int)jsonObj["balance"].Number;

            if (jsonObj.ContainsKey("win_amount"))
            {
                PopUpManagerScript.instance.ReceivedMsgText.text = "WinAmount " + jsonObj["win_amount"].Number;
            }

            int winamt = (int)jsonObj["win_amount"].Number;

            // Only a positive win marks chips as earned; a zero win leaves the reward type as it
            // was set before.
            if (winamt > 0)
            {
                APIManager.instance.mEnumSetRewardsType = APIManager.EnumSetRewardsType.ChipEarned;
                DashboardScript.instance.CurrentChipWonVal = winamt;
            }

            // Save the chips and update them in the ingame net chip count
            ChipsManagerScript.mChipManagerScript.Save(_updatedBalance);
            SpinGameManagerScript.instance.TotalGameChipsCount = ChipsManagerScript.mChipManagerScript.Load();
            SpinGameManagerScript.instance.FunctionToShowSpinGameCredits();            
        }
    }
}
