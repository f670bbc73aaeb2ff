/*
 * Controls the settings and reward overlays. Its buttons toggle the settings panel, switch between
 * its options, profile and redeem sub-panels, show the bonus-coin and bonus-win popups, and mute
 * music or sound. After coins change it calls Game.SaveGameSettings and then redraws the balance
 * through MainScreen in the Main Menu scene or GUIManager elsewhere, so the matching singleton
 * must exist there. Most handlers play the tap sound only when SoundFxManager.instance exists. A
 * redeemed promo code adds a fixed coin amount chosen by its product ID.
 */
using UnityEngine;
using UnityEngine.UI;

public class ReskinUI : MonoBehaviour
{

    public GameObject settingsPanel;

    public GameObject optionsPanel;

    public GameObject top10;

    public GameObject profileRank;

    public GameObject bonusCoin;

    public GameObject loginPrompt;

    public GameObject redeemPanel;

    public GameObject bonusWinningsPanel;

    public Text username;

    public Text userRank;

    public Text coinsPer3Hour;

    public InputField promoInputField;

    public Text bonuswinsText;

    public Toggle music;

    public Toggle sound;

    // Use this for initialization
    void Start()
    {


    }

    public void SettingsButton()
    {
        Debug.Log("Pressed Button");
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }
        // Flips the panel's own active state, so one button both opens and closes it.
        settingsPanel.SetActive(!settingsPanel.gameObject.active);

        optionsPanel.SetActive(true);
        top10.SetActive(false);
        profileRank.SetActive(false);
        redeemPanel.SetActive(false);

        // These last four calls decide the final state: profile shown, and options, top10 and
        // redeem hidden.
        optionsPanel.SetActive(false);
        top10.SetActive(false);
        profileRank.SetActive(true);
        redeemPanel.SetActive(false);
    }

    public void ReedemPanel()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }

        optionsPanel.SetActive(false);
        top10.SetActive(false);
        profileRank.SetActive(false);
        redeemPanel.SetActive(true);
    }

    public void BonusCoinPanel()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.dailyRewardSound.Play();
        }
        // Toggles, so the same call opens the popup and, from RecieveBonusCoin, closes it again.
        bonusCoin.SetActive(!bonusCoin.gameObject.active);
    }

    public void RecieveBonusCoin()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }
        // The save and redraw run only when an object named RankManager is in the scene. The popup
        // closes either way.
        if (GameObject.Find("RankManager"))
        {
            Game.SaveGameSettings();

            // MainScreen.instance must be set in Main Menu, and GUIManager.instance in every other
            // scene.
            if (Application.loadedLevelName == "Main Menu")
            {
                MainScreen.instance.UpdateGUI();
            }
            else
            {
                GUIManager.instance.UpdateGUI();
            }
        }

        BonusCoinPanel();
    }

    public void BonusRounWin(string reward)
    {
        // Shows the win popup and puts the caller's text in it unchanged.
        bonusWinningsPanel.SetActive(true);
        bonuswinsText.text = reward;
    }

    public void BuyMoreCoins()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }

    }

    public void RedeemButton()
    {
        Debug.Log("Redeeming");
           }

    public void LoginFB()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }
    }

    public void BackButton()
    {
        if (SoundFxManager.instance)
        {
            SoundFxManager.instance.buttonTapSound.Play();
        }
        // Returns to the options sub-panel, hiding profile, top10 and redeem.
        optionsPanel.SetActive(true);
        top10.SetActive(false);
        profileRank.SetActive(false);
        redeemPanel.SetActive(false);
    }

    public void MusicToggle(bool isOn)
    {
        // The parameter is replaced by the toggle's current isOn, so the passed value does not
        // matter.
        isOn= music.isOn;
        if (isOn)
        {
            // Looks the music object up by the name BackgroundMusic on every toggle, so that
            // object must exist with an AudioSource.
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = true;
        }
    }

    public void SoundToggle(bool isOn)
    {
        // Ignores isOn; what happens to the clips is left to MuteAllClips.
        SoundFxManager.instance.MuteAllClips();
    }


    /// <summary>
    /// Adds a fixed number of coins for each known product ID, for example "10000_coins" takes 500
    /// to 10500, then saves and redraws the balance in whichever scene is open. Any other ID is
    /// only logged.
    /// </summary>
    void OnCodeRedeemSuccess(string productID)
    {
        switch (productID)
        {

            case "1000_coins":  //success
                Debug.Log("Redeeming : " + productID);
                Game.noOfCoinsLeft = Game.noOfCoinsLeft + 1000;
                Game.SaveGameSettings();

                // Uses the same scene test as RecieveBonusCoin: the Main Menu uses MainScreen, and
                // any other scene uses GUIManager.
                if (Application.loadedLevelName == "Main Menu")
                {
                    MainScreen.instance.UpdateGUI();
                }
                else
                {
                    GUIManager.instance.UpdateGUI();
                }

                break;

            case "10000_coins":  //success
                Debug.Log("Redeeming : " + productID);
                Game.noOfCoinsLeft = Game.noOfCoinsLeft + 10000;
                Game.SaveGameSettings();

                if (Application.loadedLevelName == "Main Menu")
                {
                    MainScreen.instance.UpdateGUI();
                }
                else
                {
                    GUIManager.instance.UpdateGUI();
                }

                break;

            case "100000_coins":  //success
                Debug.Log("Redeeming : " + productID);
                Game.noOfCoinsLeft = Game.noOfCoinsLeft + 100000;
                Game.SaveGameSettings();

                if (Application.loadedLevelName == "Main Menu")
                {
                    MainScreen.instance.UpdateGUI();
                }
                else
                {
                    GUIManager.instance.UpdateGUI();
                }

                break;

            case "1000000_coins":  //success
                Debug.Log("Redeeming : " + productID);
                Game.noOfCoinsLeft = Game.noOfCoinsLeft + 1000000;
                Game.SaveGameSettings();

                if (Application.loadedLevelName == "Main Menu")
                {
                    MainScreen.instance.UpdateGUI();
                }
                else
                {
                    GUIManager.instance.UpdateGUI();
                }

                break;

            case "10000000_coins":  //success
                Debug.Log("Redeeming : " + productID);
                Game.noOfCoinsLeft = Game.noOfCoinsLeft + 10000000;
                Game.SaveGameSettings();

                if (Application.loadedLevelName == "Main Menu")
                {
                    MainScreen.instance.UpdateGUI();
                }
                else
                {
                    GUIManager.instance.UpdateGUI();
                }

                break;

            default:
                Debug.Log("Redeemed product ID: " + productID);
                break;
        }
    }
}
