/*
 * Keeps one instance alive across scenes. When asked, it waits a second and, if the stored login
 * state is 2, requests a device check. When the response comes back, it logs the player out only
 * if the server reports that the account is current on another device.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boomlagoon.JSON;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CurrentDeviceCheck : MonoBehaviour
{
    public static CurrentDeviceCheck instance;


    // Use this for initialization
    void Start()
    {

    }
    void Awake()
    {
        // The first instance survives scene loads and becomes the shared instance. Any later copy
        // destroys its own GameObject, so only one instance handles responses.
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
    // Update is called once per frame
    void Update()
    {

    }

    public void Check_CurrentDevice()
    {
        StartCoroutine("FunctionToCheckDevice");
    }

    IEnumerator FunctionToCheckDevice()
    {
        yield return new WaitForSeconds(1);

        // Only a stored UserLoggedIn value of 2 sends the request. Any other value ends the
        // coroutine without a call.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
        {
            APIManager.instance.FunctionToCheckCurrentDeviceId();
        }

        StopCoroutine("FunctionToCheckDevice");
    }

    public void FunctionToGetCurrentDeviceApiCheckResponse(string CheckResponse)
    {
        // The JSON is the text after the last "return = ", minus the response's final character.
        string KeyString = "return = ";
        int Index = CheckResponse.LastIndexOf(KeyString);
        string CheckJsonResponse = CheckResponse.Substring(Index + KeyString.Length, CheckResponse.Length - (Index + KeyString.Length + 1));

		JSONObject _jsonObject_07_12_2019 = JSONObject.Parse(CheckJsonResponse);


        // All three keys must be present for the logout check. Otherwise only the loading stop at
        // the end runs.
        if (_jsonObject_07_12_2019.ContainsKey("current") && _jsonObject_07_12_2019.ContainsKey("msg") && _jsonObject_07_12_2019.ContainsKey("current_device_id"))
        {
            int mCurrentValue = (int)_jsonObject_07_12_2019["current"].Number;

            string mMessageValue = string.Empty + _jsonObject_07_12_2019["msg"].Str;

            string mCurrentDeviceIdValue = string.Empty + _jsonObject_07_12_2019["current_device_id"].Str;

            // Logout needs all three conditions: current is 0, the reported id differs from this
            // device's deviceUniqueIdentifier, and msg matches this exact text.
            if (mCurrentValue == 0 && mCurrentDeviceIdValue != SystemInfo.deviceUniqueIdentifier && mMessageValue == "This is not current login device")
            {
                Debug.Log("logged out ");

                // User data is cleared, the logout button sprite is swapped and the login flag is
                // stored as 0, all before the warning appears.
                UserDataHandlingSc.instance.FunctionToClearUserDataAfterLogout();

                PopUpManagerScript.instance.SettingsLogOutButton.GetComponent < Button >().GetComponent<Image>().sprite = PopUpManagerScript.instance.LogOutOffSprite;

                PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, 0);

                 PopUpManagerScript.instance.FunctionToShowWarningPopUp(" YOU ARE LOGGED OUT!  Another device is accessing your account. ");
            }
        }

        // This runs for every reply, whether or not a logout happened.
        StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
    }
}
