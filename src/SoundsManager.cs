/*
 * Keeps one component alive across scenes that holds every sound effect and background track as
 * AudioSource references assigned in the inspector, and exposes it through the static field the.
 * Awake makes the first instance permanent and destroys any later copy. As a result, scenes that
 * also contain this object never create a second set of sources. EnableBGmusic reads the active
 * scene's name and turns on the matching dashboard, game or store track while turning the other
 * two off; in Game Play it passes the job to SoundFxManager's own track. DisableBGmusic turns all
 * of them off, and a later EnableBGmusic restores the right one for whatever scene is then active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SoundsManager : MonoBehaviour
{

    /// <summary>
    /// Shared instance set in Awake; it stays null until the first SoundsManager in any loaded
    /// scene has woken.
    /// </summary>
    public static SoundsManager the;


    public AudioSource dealCardSound;
    public AudioSource buttonsSound;
    public AudioSource dealButtonSound;
    public AudioSource youWinSound;
    public AudioSource holdSound;
    public AudioSource autoHoldSound;
    /// <summary>
    /// The three background tracks below are the only sources here that EnableBGmusic and
    /// DisableBGmusic switch; the others are just held for callers.
    /// </summary>
    public AudioSource DashboardbackgroundSound;
    public AudioSource GAMEbackgroundSound;
    public AudioSource MarchentStorebackgroundSound;
    public AudioSource BetButtonsSoundAces;
    public AudioSource RedemptionSound;
    public AudioSource SlotLockSound;
    public AudioSource BlackjackBGSound;
    public AudioSource OnekBetButtonSound;
    public AudioSource TwoKBetButtonSound;
    public AudioSource ThreekBetButtonSound;
    public AudioSource FourkBetButtonSound;
    public AudioSource FivekBetButtonSound;
    public AudioSource TenkBetButtonSound;

    public AudioSource CardsSound;
    public AudioSource SplitButtonSound;
    public AudioSource StandButtonSound;
    public AudioSource HitButtonSound;
    public AudioSource DealButtonSound;
    public AudioSource SurenderButtonSound;
    public AudioSource InsuranceButtonSound;
    public AudioSource DoubleDownSound;
    public AudioSource DealerWinsSound;
    public AudioSource PlayerWinsSound;
    public AudioSource BlackjackWinPopupSound;
    public AudioSource BlackjackShuffle;
    public AudioSource PushPopUpSound;

    public AudioSource WelcomepopUpSound;
    public AudioSource NewReg_CongoSound;

    // Use this for initialization
    void Start()
    {
    }

    private void Awake()
    {
        // The first instance to wake claims the field and is kept across scene loads.
        if (the == null)
        {
            DontDestroyOnLoad(gameObject);    // Make the AK Don't Destory On Load
            the = this;
        }
        else if (the != this)
        {
             // A copy brought in by a later scene is destroyed, so the instance already in the
             // field, with its playing tracks, stays the only one.
             GameObject.Destroy(gameObject);
        }
    }

    /// <summary>
    /// Music is switched through the component's enabled flag, so whether a re-enabled track starts
    /// again depends on that source's own play-on-awake setting; a scene name not listed here
    /// changes nothing.
    /// </summary>
    public void EnableBGmusic()
    {
        // Each branch sets all three tracks in one call, so this method never leaves two of them
        // enabled together.
        if (SceneManager.GetActiveScene().name == "DashBoard_Scene")
        {
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = true;
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = false;
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
        }

        else if (SceneManager.GetActiveScene().name == "t1classic")
        {
            // t1classic, 02_Slots_Game_Scene and NewblackJackScene all share the game track;
            // BlackjackBGSound is not switched by this method.
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = true;
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
        }
        else if (SceneManager.GetActiveScene().name == "02_Slots_Game_Scene")
        {
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = true;
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
        }
        else if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
        {
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = true;
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = false;
        }
        else if (SceneManager.GetActiveScene().name == "Game Play")
        {
            // Game Play uses SoundFxManager's MultiSlotBGSound instead, so all three tracks held
            // here are turned off.
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = false;
            SoundFxManager.instance.MultiSlotBGSound.enabled = true;
        }
        else if (SceneManager.GetActiveScene().name == "NewblackJackScene")
        {
            MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
            DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
            GAMEbackgroundSound.GetComponent<AudioSource>().enabled = true;
        }
    }
    /// <summary>
    /// Turns off all three tracks whatever the active scene is.
    /// </summary>
    public void DisableBGmusic()
    {
        MarchentStorebackgroundSound.GetComponent<AudioSource>().enabled = false;
        DashboardbackgroundSound.GetComponent<AudioSource>().enabled = false;
        GAMEbackgroundSound.GetComponent<AudioSource>().enabled = false;
        // MultiSlotBGSound is touched only in Game Play, the one scene where EnableBGmusic turns
        // it on.
        if (SceneManager.GetActiveScene().name == "Game Play")
        {
            SoundFxManager.instance.MultiSlotBGSound.enabled = false;
        }

    }

}
