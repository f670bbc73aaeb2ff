/*
 * Button handlers for the splash screen's panels (loading, no internet, update warning, locked
 * account, maintenance), plus two ways to contact support. Each handler hides the relevant panels
 * and then does one of four things: retries the version check through APIManager, opens the store
 * page, reloads the loading scene, or opens mail compose.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;

public class SplashPopUpControllerScript : MonoBehaviour
{
    public static SplashPopUpControllerScript instance;

    /// <summary>
    /// Resolved from a native plugin linked into the player itself, so it is callable only on
    /// builds that link such a plugin.
    /// </summary>
    [DllImport("__Internal", EntryPoint = "ComposeMail")]
    static extern void ComposeMail();

    public void ComposeEmail()
    {
        ComposeMail();
    }


    public GameObject SplashLoadingPanel;
    public GameObject SplashNoInternetPanel;
    public GameObject SplashUpdateWarningPanel;
    public GameObject SplashLockedAccountPanel;
    public GameObject MaintenanceBreakPanel;
    // Start is called before the first frame update
    private void OnEnable()
    {
        instance = this;
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    public void FunctionToCallUpdateApiAgain()
    {
        SplashNoInternetPanel.SetActive(false);
        SplashUpdateWarningPanel.SetActive(false);
        // The loading panel stays up while APIManager repeats the version request.
        SplashLoadingPanel.SetActive(true);
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.CurrentGameVersion);
    }

    public void FunctionToOpenPlayStore()
    {
        SplashNoInternetPanel.SetActive(false);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.vegasslots");
    }


    public void FunctionToCloseMaintenancePopUp()
    {
        SplashNoInternetPanel.SetActive(false);
        MaintenanceBreakPanel.SetActive(false);

        // Reloads the loading scene, which restarts the splash flow from the beginning.
        Application.LoadLevel("01_Loading_Scene");
    }

    public void FunctionToCloseLockPanel()
    {
        SplashLockedAccountPanel.SetActive(false);
    }

    public void FunctionToCallSupport()
    {
        // Android only: builds a plain-text send intent restricted to one mail app package, with a
        // subject and a recipient list (EXTRA_EMAIL takes a string array). It then starts the
        // intent from Unity's current activity.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("setPackage", "com.google.android.gm");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), "Trail to Vegas Casino Support");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_EMAIL"), new string[] { "support@vegascasino.example" });


        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);


    }
}
