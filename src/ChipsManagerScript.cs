/*
 * Stores the player's chip total in PlayerPrefs and, for logged-in players, requests the
 * SetRewardPoints API call after each save; one instance survives scene loads.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ChipsManagerScript : MonoBehaviour
{
    public static ChipsManagerScript mChipManagerScript;

    void Awake()
    {
        if (mChipManagerScript == null)
        {
            DontDestroyOnLoad(this.gameObject);
            mChipManagerScript = this;
        }
        else if (mChipManagerScript != this)
        {
            Destroy(gameObject);
        }
    }


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Save(int RecievedChip)
    {
        // Overwrites the stored total rather than adding to it, so callers pass the full new
        // balance.
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, RecievedChip);

        //hit api if user is online
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == ((int)PopUpManagerScript.EnumLogInSession.LoggedIn))
        {
            APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SetRewardPoints);
        }

    }

    public int Load()
    {
        int totalChips = 0;
        // GetInt returns 0 when the key has never been saved, so a new player loads 0 chips.
        totalChips = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips);
        return totalChips;
    }

    [Serializable]
    class ChipData
    {
        public int TotalChip;
    }

}
