/*
 * Requests the player's chip purchase details 1.6 seconds after being asked. From the response it
 * stores the bought-chip amount, the price and the loyalty-meter speed in PlayerPrefs, copies the
 * speed into TotalGameCreditManagerScript, and then has it recalculate loyalty. It also stores the
 * multiline slot win chance and the probability controller, and in the Game Play scene applies the
 * controller to SlotManager's winning probability level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Boomlagoon.JSON;

public class LastPriceLRP_ChangeScript : MonoBehaviour
{

    public static LastPriceLRP_ChangeScript instance;

    /// <summary>
    /// The first instance persists across scenes, and any duplicate destroys its own GameObject.
    /// </summary>
    void Awake()
    {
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
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    public void Check_LastInAppLRP_Details()
    {
        // Invoke finds the target by its name string, so that string must match
        // FunctionToCheckInAppDetails exactly.
        Invoke("FunctionToCheckInAppDetails", 1.6f);
    }


    void FunctionToCheckInAppDetails()
    {
        APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetChipPurchase);
    }

    public void FunctionToGetLastInAppLRP_DetailResponse(string CheckResponse)
    {
        string KeyString = "return = ";
        int Index = CheckResponse.LastIndexOf(KeyString);
        // Takes the JSON after the last "return = " and drops the response's final character.
        string CheckJsonResponse = CheckResponse.Substring(Index + KeyString.Length, CheckResponse.Length - (Index + KeyString.Length + 1));

        JSONObject _jsonObject = JSONObject.Parse(CheckJsonResponse);

        // The loyalty update runs only when all three keys are present.
        if (_jsonObject.ContainsKey("total_chip_amount") && _jsonObject.ContainsKey("total_sale_amount") && _jsonObject.ContainsKey("loyalty_points_accumulation_value"))
        {

            // A total above 100000 chips is stored as returned. Otherwise the fixed values 100000
            // and 100 are stored, so a total_chip_amount of 50000 records 100000 chips at price
            // 100.
            if ((int)_jsonObject["total_chip_amount"].Number > 100000)
            {
                PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount, (int)_jsonObject["total_chip_amount"].Number);

                PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipPrice, (int)_jsonObject["total_sale_amount"].Number);

				// The accumulation value arrives as a string and is converted, so non-numeric text
				// throws here.
				PlayerPrefs.SetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController,System.Convert.ToInt32(_jsonObject["loyalty_points_accumulation_value"].Str));

                Debug.Log("LRPSpeedController: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController));

                // CreditAppendLimit is read back from the stored value, so both always hold the
                // same number.
                TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);

                Debug.Log("CreditAppendLimit " + TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit);
            }
            else
            {
                PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount, 100000);

                PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipPrice, 100);

				PlayerPrefs.SetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController,System.Convert.ToInt32(_jsonObject["loyalty_points_accumulation_value"].Str));

                TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);
            }

            // Recalculation runs in both branches, after CreditAppendLimit has been set.
            TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToCalculateUpdatedLoyalty();


        }

        // The && checks the key first, so Convert never sees a missing key. Only a positive chance
        // is stored; 0 or less keeps the previous value.
        if (_jsonObject.ContainsKey("multiline_slot_winning_probability") && System.Convert.ToInt32(_jsonObject["multiline_slot_winning_probability"].Str) > 0)
        {
            PlayerPrefs.SetInt(PlayerPrefsNameClass.MultiLineSlotWinChance, System.Convert.ToInt32(_jsonObject["multiline_slot_winning_probability"].Str));

            Debug.Log("(PlayerPrefsNameClass.MultiLineSlotWinChance " + PlayerPrefs.GetInt(PlayerPrefsNameClass.MultiLineSlotWinChance));

           
        }

        // An empty controller string is ignored. A non-empty one is stored, and it is applied to
        // SlotManager.instance only in the Game Play scene.
        if (_jsonObject.ContainsKey("multiline_slot_winning_probability_controller") && _jsonObject["multiline_slot_winning_probability_controller"].Str != string.Empty)
        {
             PlayerPrefs.SetString(PlayerPrefsNameClass.multiline_slot_winning_probability_controller, _jsonObject["multiline_slot_winning_probability_controller"].Str);

            Debug.Log("(PlayerPrefsNameClass.multiline_slot_winning_probability_controller " + PlayerPrefs.GetString(PlayerPrefsNameClass.multiline_slot_winning_probability_controller));

            if(SceneManager.GetActiveScene().name == "Game Play")
            {
                // The values "1" to "4" select Low, Medium, High and VeryHigh. Any other string
                // leaves the level unchanged.
                switch (PlayerPrefs.GetString(PlayerPrefsNameClass.multiline_slot_winning_probability_controller))
			        {
			        	case "1":
			        		SlotManager.instance.mEnumNormalWinningProbability = SlotManager.EnumNormalWinningProbability.Low;
                         break;
                        case "2":
			        		SlotManager.instance.mEnumNormalWinningProbability = SlotManager.EnumNormalWinningProbability.Medium;
                         break;
                        case "3":
			        		SlotManager.instance.mEnumNormalWinningProbability = SlotManager.EnumNormalWinningProbability.High;
                         break;
                        case "4":
			        		SlotManager.instance.mEnumNormalWinningProbability = SlotManager.EnumNormalWinningProbability.VeryHigh;
			        	break;
			        }
            }
        }


    }
}
