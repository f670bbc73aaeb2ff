/*
 * Downloads the multi-line slot's asset bundle from url. On start it asks the server for the
 * current bundle version; FetchingDataClass then sets UpdatedAssetBundleVersion and calls
 * FunctionToLoadAssetsDynamically. Once the download succeeded the version, url and
 * IsAssetDownloaded are stored in PlayerPrefs. Either way it then takes its part in the Game Play
 * loading hand-shake with the reward points reply a logged-in player waits for: the first of the
 * two sets PopUpManagerScript.mEnumAssetLoaded to Loaded, the second hides the loading panel. A
 * guest gets no reward points reply, so the download alone hides it.
 */
using System.Collections;
using UnityEngine;

public class AssetDownloader : MonoBehaviour
{
    public static AssetDownloader instance;

    public string url;
    public int UpdatedAssetBundleVersion;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        APIManager.instance.FunctionToCheckAssetBundleVersion();
    }

    public void FunctionToLoadAssetsDynamically()
    {
        StartCoroutine(DownloadAssets());
    }

    IEnumerator DownloadAssets()
    {
        WWW www = new WWW(url);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion, UpdatedAssetBundleVersion);
            PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentAssetBundleURL, url);
            PlayerPrefs.SetInt(PlayerPrefsNameClass.IsAssetDownloaded, 1);
        }

        if (PopUpManagerScript.instance.mEnumAssetLoaded == PopUpManagerScript.EnumAssetLoaded.None && PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            PopUpManagerScript.instance.mEnumAssetLoaded = PopUpManagerScript.EnumAssetLoaded.Loaded;
        }
        else
        {
            StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
        }
    }
}
