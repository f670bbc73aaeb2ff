/*
 * Keeps one user-session object alive across scenes. It seeds PlayerPrefs with blank defaults for
 * the login, customer, quote, address, order and coin keys, and wipes them on logout. Start only
 * writes keys that are missing, so saved values survive restarts. Logout resets the session and
 * balance keys, refreshes the dashboard balance and the sale-image animations for the current
 * scene, and finally logs out of Facebook.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Facebook.Unity;

public class UserDataHandlingSc : MonoBehaviour
{
    public static UserDataHandlingSc instance;
    public void Awake()
    {

        // The first instance marks its object persistent and becomes the singleton; any later
        // copy, such as one in a scene loaded again, destroys itself so only one remains.
        if (instance == null)
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
        else if (instance != this)
            Destroy(gameObject);


    }
    void Start()
    {
        // Each key is written only when absent, so on first run string keys get blank values and
        // int keys get 0, while existing values are kept.
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.UserName) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.UserName, string.Empty);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.UserEmail) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.UserEmail, string.Empty);
        }

        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.UserPassword) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.UserPassword, string.Empty);
        }

        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.UserLoggedIn) == false)
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, 0);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.CustomerId) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, string.Empty);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.QuoteId) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.QuoteId, string.Empty);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.CurrentAddresId) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentAddresId, string.Empty);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.CurrentOrderNumber) == false)
        {
            PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentOrderNumber, string.Empty);
        }
        if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) == false)
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased, 0);
        }
    }
    /// <summary>
    /// Unlike Start, this also zeroes the credit, chip and offer-status keys, but it leaves
    /// TemporaryCoinsPurchased unchanged.
    /// </summary>
    public void FunctionToClearUserDataAfterLogout()
    {
        PlayerPrefs.SetString(PlayerPrefsNameClass.UserName, string.Empty);
        PlayerPrefs.SetString(PlayerPrefsNameClass.UserEmail, string.Empty);
        PlayerPrefs.SetString(PlayerPrefsNameClass.UserPassword, string.Empty);
        PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, 0);
        PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, string.Empty);
        PlayerPrefs.SetString(PlayerPrefsNameClass.QuoteId, string.Empty);
        PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentAddresId, string.Empty);
        PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentOrderNumber, string.Empty);
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, 0);
        PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, 0);
        PlayerPrefs.SetInt(PlayerPrefsNameClass.InApp_Offer_Status, 0);

        // This runs after the writes above so the dashboard reads the zeroed balances; the store
        // header's credit display is refreshed only when the active scene is MerchStoreDesign.
        DashboardScript.instance.FunctionToCheckDashboardChipCredit();
        if (SceneManager.GetActiveScene().name== "MerchStoreDesign")
        {
            MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
        }
        


        // The offer status picks the animation: in MerchStoreDesign the store header rechecks its
        // sale image, and for 0 the header canvas also stops; elsewhere the header canvas stops
        // for 0 or starts for 1.
        if (PlayerPrefs.GetInt(PlayerPrefsNameClass.InApp_Offer_Status) == 0)
        {
            if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.FunctionToCheckSaleImageAnimation();
                HeaderCanvasScript.instance.StoptSaleImageAnimation();
            }
            else
            {
                HeaderCanvasScript.instance.StoptSaleImageAnimation();
            }
        }
        else if (PlayerPrefs.GetInt(PlayerPrefsNameClass.InApp_Offer_Status) == 1)
        {
            if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
            {
                MerchStoreHeaderUIHandler.instace.FunctionToCheckSaleImageAnimation();
            }
            else
            {
                HeaderCanvasScript.instance.StartSaleImageAnimation();
            }
        }

        // The Facebook logout comes last, after local data and UI have been reset.
        FB.LogOut();
    }
    // Update is called once per frame
    void Update()
    {

    }

}
