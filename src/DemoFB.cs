/*
 * Starts the Facebook SDK once and stops scaled time while the SDK covers the game. On a
 * successful read-permission login, it swaps the login button sprite, hides the Facebook popup,
 * disables the button and has the game server log the player in by the Facebook id.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Facebook.Unity;



public class DemoFB : MonoBehaviour

{
    public Button LogInButton;
    public Sprite LogInButtonSprite;
    public GameObject FacebookPopUp;

    /// <summary>
    /// FB.Init runs only on the first load; once the SDK is initialized, later loads just log an
    /// app activation.
    /// </summary>
    void Awake()
    {
        if (!FB.IsInitialized)
        {
            // Initialize the Facebook SDK
            FB.Init(InitCallback, OnHideUnity);
        }
        else
        {
            // Already initialized, signal an app activation App Event
            FB.ActivateApp();
        }

    }

    private void InitCallback()
    {
        if (FB.IsInitialized)
        {
            // Signal an app activation App Event
            FB.ActivateApp();

        }

        else
        {
              Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }



    /// <summary>
    /// A time scale of 0 freezes scaled time while the SDK covers the game, and 1 restores it.
    /// </summary>
    private void OnHideUnity(bool isGameShown)
    {
        if (!isGameShown)
        {
            // Pause the game - we will need to hide
            Time.timeScale = 0;


        }
        else
        {
            // Resume the game - we're getting focus again
            Time.timeScale = 1;
        }
    }

    public void LogInClick()
    {
        // Asks for profile, email and friends read permissions; AuthCallback runs when the login
        // attempt ends.
        var perms = new List<string>() { "public_profile", "email", "user_friends" };
        FB.LogInWithReadPermissions(perms, AuthCallback);

    }

    void AuthCallback(ILoginResult result)
    {
        if (FB.IsLoggedIn)
        {
            // AccessToken class will have session details
            var aToken = AccessToken.CurrentAccessToken;
            
            // Print current access token's User ID
            Debug.Log(aToken.UserId);
            // Print current access token's granted permissions
            foreach (string perm in aToken.Permissions)
            {
                Debug.Log(perm);

                Debug.Log("Successfully Logged In");

                LogInButton.GetComponent<Image>().sprite = LogInButtonSprite;
                FacebookPopUp.SetActive(false);
                LogInButton.GetComponent<Button>().interactable = false;
            }

            // The Facebook id goes to the game server (facebookUser); name and e-mail stay blank,
            // as nothing here asks Facebook for them.
            PopUpManagerScript.instance.fbUserId = aToken.UserId;
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.FacebookLogIn);


        }
        else
        {
            Debug.Log("User cancelled login");
        }
    }



}
