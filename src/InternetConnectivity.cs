/*
 * Each time this object is enabled it requests a remote page and waits for the reply. On success
 * it only tells APIManager that the internet is available. On failure it hides the store's loading
 * backdrop, shows a no-internet message that depends on the active scene, then disables itself. In
 * the loading scene only the splash panels change; every other scene gets the shared warning
 * popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class InternetConnectivity : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    void OnEnable()
    {
        string checkURL = "https://www.google.co.in/"; //any site which will never be down 
        WWW www = new WWW(checkURL);
        StartCoroutine(WaitForRequest(www));
    }

    IEnumerator WaitForRequest(WWW www)
    {
        // Waits until the request finishes; error stays null only when the request succeeded.
        yield return www;

        if (www.error == null)
        {
            //internet is fine
            APIManager.instance.InternetAvailable();

        }
        else
        {
            //failed to connect to internet.          
            Debug.Log("WWW Error: " + www.error);

            if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.TransparentLoadingBG.SetActive(false);
            }

            FunctionForCheckingConditionToShowNoInternetConnectivityPopUp();

            // Disabling the object lets a later SetActive(true) run OnEnable again and repeat the
            // check.
            gameObject.SetActive(false);
        }
    }


    void FunctionForCheckingConditionToShowNoInternetConnectivityPopUp()
    {
        if (SceneManager.GetActiveScene().name == "01_Loading_Scene")
        {
            // In the loading scene nothing is shown unless the pending call is the game-version
            // check.
            if (APIManager.instance.Temp_mEnumAPICall == APIManager.EnumAPICall.CurrentGameVersion)
            {
                SplashPopUpControllerScript.instance.SplashNoInternetPanel.SetActive(true);
                SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
            }
        }
        else
        {
            PopUpManagerScript.instance.FunctionToShowWarningPopUp("Check Your Internet Connectivity!");
            Debug.Log("FunctionForCheckingConditionToShowNoInternetConnectivityPopUp called");
        }       
    }
    
}
