/*
 * On each enable it registers itself as the instance, sets the in-game version to 2.4 with a
 * one-decimal string form, and stores 0 as the updated version when none is saved. It also hides
 * the persistent header and bottom canvases. Shortly afterwards it shows the splash loading panel
 * and requests the version-check API call.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Globalization;

public class LoadingScreen : MonoBehaviour
{
    public static LoadingScreen instance;
    public float CurrentInGameVersionNo;
    public string ModifiedCurrentInGameVersion;

    private void OnEnable()
    {
        instance = this;
        CurrentInGameVersionNo = 2.4f;
        // InvariantCulture keeps a dot separator, so the string is "2.4" even on locales that use
        // a comma.
        ModifiedCurrentInGameVersion = string.Format(CultureInfo.InvariantCulture, "{0:0.0}", instance.CurrentInGameVersionNo);

        if (!PlayerPrefs.HasKey(PlayerPrefsNameClass.UpdatedGameVersion))
        {
            PlayerPrefs.SetFloat(PlayerPrefsNameClass.UpdatedGameVersion, 0);
            Debug.Log("Updated game version :  " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion));
        }

        if (HeaderCanvasScript.instance != null)
        {
            // GameObject.Find matches the exact object name. The canvas is only disabled, so the
            // persistent object stays alive.
            GameObject.Find("HeaderCanvas").GetComponent<Canvas>().enabled = false;
        }

        if (Bottom_Canvas_Script.instance != null)
        {
            GameObject.Find("Bottom_Canvas").GetComponent<Canvas>().enabled = false;
        }

        Debug.Log("SystemInfo.deviceUniqueIdentifier " + SystemInfo.deviceUniqueIdentifier);
        // Deferred by 0.05 s instead of being called directly, so it runs after this OnEnable has
        // returned.
        Invoke("FunctionToCallVersionCheckApi", 0.05f);

    }
    void Update()
    {
    }

    void FunctionToCallVersionCheckApi()
    {
        SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(true);
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.CurrentGameVersion);
    }
}
