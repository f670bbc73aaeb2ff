/*
 * Takes each raw server reply as one string, cuts out the JSON after the last "return = " marker,
 * and turns it into PlayerPrefs updates, panel changes and follow-up requests. FunctionToFetchData
 * is the single entry point. Outside the loading scene it first routes by the reply's api_name to
 * a few private handlers, each of which parses the raw text again. After that comes a chain of
 * independent blocks, each keyed on APIManager.instance.mEnumAPICall. Credits, chips, profile, RTP
 * and version values live in PlayerPrefs, while product, cart and spin-game JSON and the state
 * list are kept on this singleton just before the matching refresh calls. Many blocks start the
 * next request through APIManager.SetEnumForAPICalling, so the login, version-check and cart flows
 * span several replies, all handled here one after another.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;
using Boomlagoon.JSON;

/// <summary>
/// Kept alive across scene loads as a single instance (see Awake), so a reply that arrives after a
/// scene change still reaches one handler. The public fields below carry data from one reply to the
/// next and from one scene to the next.
/// </summary>
public class FetchingDataClass : MonoBehaviour
{
	/// <summary>
	/// Chooses what a ProductCartList reply is used for. None shows the cart. FromExclusive checks
	/// whether the product currently selected in the grid is already in the cart and, if not,
	/// requests AddToCart. The reply that reads FromExclusive resets it to None, so it affects one
	/// cart listing only.
	/// </summary>
	public enum EnumCartProductListCall
	{
		None = 0,
		FromExclusive = 1
	}

	/// <summary>
	/// Set to ProductPurchased after a successful PlaceOrder or PlaceOrderUSD reply. While it holds
	/// that value, a SetRewardPoints reply no longer rewrites credits, chips or the LRP meter. It
	/// only redraws the merch-store header, and only when that scene is active.
	/// </summary>
	public enum EnumProductPurchased
	{
		None = 0,
		ProductPurchased = 1
	}

	/// <summary>
	/// Singleton reference set by the first Awake. Handler code below also reads its own fields
	/// through it (instance.mEnumCartProductListCall, instance.CartProductArrayString), and that is
	/// this same object once duplicates have been destroyed.
	/// </summary>
	public static FetchingDataClass instance;

	/// <summary>
	/// Category id from the last GetCategoryProducts reply whose category_id was non-empty. It is
	/// left unchanged when a reply omits the id, reports zero products or has no total.
	/// </summary>
	public string ProductCategory_Id;

	/// <summary>
	/// JSON text of the products array from the last non-empty GetCategoryProducts reply, assigned
	/// just before DynamicScrollableGridFromWeb.RefreshList is called. An empty category sets it to
	/// an empty string and also triggers a refresh.
	/// </summary>
	public string ProductArrayString;

	/// <summary>
	/// JSON text of the cart's products array from AddToCart, RemoveFromCart and ProductCartList
	/// replies. The FromExclusive path reads it back into DynamicCartGridData[] with JsonFx to look
	/// for a product id, so it must remain a JSON array of cart lines.
	/// </summary>
	public string CartProductArrayString;

	/// <summary>
	/// Replaced only when a getSpingames reply carries a non-empty spingames_list. An empty or
	/// missing list keeps the previous text.
	/// </summary>
	public string SpinGamesArrayString;

	/// <summary>
	/// Overwritten by installation_offer from a CurrentGameVersion reply only when that value
	/// parses above zero. A zero or negative offer keeps whatever value the field already held.
	/// </summary>
	public int FirstInstallGiftChips;

	/// <summary>
	/// Overwritten by registration_offer from a CurrentGameVersion reply only when it parses above
	/// zero. Otherwise the existing value stays.
	/// </summary>
	public int RegistrationGiftChips;

	/// <summary>
	/// Filled in the same loop that adds dropdown options, after a leading "Select State" option.
	/// So the state at list index i is dropdown option i + 1; for example, dropdown value 3 maps to
	/// _mUSStateList[2]. It is cleared and refilled on each GetStateList reply, not reallocated.
	/// </summary>
	public List<USStateClass> _mUSStateList;

	public EnumCartProductListCall mEnumCartProductListCall;

	public EnumProductPurchased mEnumProductPurchased;

	/// <summary>
	/// Keeps the first instance alive across scene loads and destroys any later copy, so a scene
	/// that also holds this component does not add a second handler. Destroy takes effect at the
	/// end of the frame, so the mode reset below also runs on a copy that is being removed. It
	/// changes only that copy's field.
	/// </summary>
	public void Awake()
	{
		if (instance == null)
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
		else if (instance != this)
		{
			Destroy(gameObject);
		}
		mEnumCartProductListCall = EnumCartProductListCall.None;
	}

	void Start()
	{
	}

	private void Update()
	{
	}

	private void FunctinToFetchShippingCostDetails()
	{
	}

	/// <summary>
	/// Entry point for every server reply. The payload is parsed once. At most one api_name handler
	/// can run, and it returns early. Otherwise each block below tests mEnumAPICall on its own. The
	/// blocks are plain ifs, not an else-if chain, so their order matters: a block that sets
	/// mEnumAPICall directly (for example to None) stops the later blocks from matching the same
	/// reply.
	/// </summary>
	public void FunctionToFetchData(string _data)
	{
		string startString = "return = ";
		// The payload is everything after the last "return = ", minus the final character. For
		// text ending in return = {"a":1}; the slice starts just past the marker, and its length
		// is the total length minus that start minus one, so the trailing ';' is dropped. If the
		// marker is absent, LastIndexOf returns -1 and the slice starts at index 8 of the raw
		// text.
		int startIndex = _data.LastIndexOf(startString);
		string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
		JSONObject _jsonObject = JSONObject.Parse(_jsonString);
		Debug.Log("_jsonObject: " + _jsonObject);
		// In 01_Loading_Scene the api_name routing is skipped, including the LRP forwarder, so
		// only the mEnumAPICall blocks below see the reply there.
		if (SceneManager.GetActiveScene().name != "01_Loading_Scene")
		{
			// Every reply outside the loading scene goes to the LRP price handler first, before
			// routing by api_name. It therefore also sees the replies that the routed handlers
			// below consume with an early return.
			LastPriceLRP_ChangeScript.instance.FunctionToGetLastInAppLRP_DetailResponse(_data);
			// Each matched api_name passes the raw text, not the parsed object, to its handler,
			// which extracts and parses it again. The return then keeps every mEnumAPICall block
			// below from running for that reply.
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "customerCurrentDeviceIdChecking")
			{
				CurrentDeviceCheck.instance.FunctionToGetCurrentDeviceApiCheckResponse(_data);
				return;
			}
			// The loyalty-points availability reply decides whether checkout moves on to the
			// shipping-address form; see FunctionToCheckResponseOfLoyaltyPointsAvailabilityCheck.
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "storeCreditAvailabilityCheck")
			{
				FunctionToCheckResponseOfLoyaltyPointsAvailabilityCheck(_data);
				return;
			}
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "packagesInAppList")
			{
				CheckInAppOffersScript.instance.FunctionForChipsStoreOfferApiResponse(_data);
				return;
			}
			// The shipping-rate reply is routed here, but its handler acts only while mEnumAPICall
			// is also GetShippingRateForDisplay.
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "getShippingRateForDisplay")
			{
				FunctionToGetShippngRateApiResponse(_data);
				return;
			}
			// Reply to the AddChipPurchase call that a successful login makes while
			// TemporaryCoinsPurchased is above zero.
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "addChipPurchase")
			{
				FunctionForAddChipPurchaseResponse(_data);
				return;
			}
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "getSpingames")
			{
				FunctionForFetchingSpinGamesAPIResponse(_data);
				return;
			}
			// The asset-bundle version reply is routed only outside the loading scene, like every
			// other route in this chain.
			if (_jsonObject.ContainsKey("api_name") && _jsonObject["api_name"].Str == "getCurrentAssetBundle")
			{
				FunctionForFetchingCurrentAssetBundleVersion(_data);
				return;
			}
		}
		// Sign-up outcomes. Result_code "200" stores name and email, blanks the stored password,
		// sets UserLoggedIn to 1, closes popups and asks the player to confirm the emailed link.
		// "201" separates an already-registered email from other errors by the exact error_msg
		// text. Any other code, or a missing result_code, shows the generic connection warning.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.SignUp)
		{
			// The timeout indicator is hidden before the result is checked, so it is cleared for
			// every outcome, including the error ones.
			APIManager.instance.TimeOutObj.SetActive(false);
			if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserName, string.Empty + _jsonObject["firstname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserLastName, string.Empty + _jsonObject["lastname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserEmail, string.Empty + _jsonObject["email"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserPassword, string.Empty);
				PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, 1);
				Debug.Log("UserName: " + PlayerPrefs.GetString(PlayerPrefsNameClass.UserName));
				Debug.Log("UserName: " + PlayerPrefs.GetString(PlayerPrefsNameClass.UserEmail));
				Debug.Log("UserName: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				PopUpManagerScript.instance.FunctionToShowWarningPopUp("Verification link has been emailed to you. Please Confirm To Proceed Further!");
			}
			else if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "201")
			{
				// Matching is on the exact server wording. Any other 201 message, including a
				// small change in that text, falls through to the generic connection warning.
				if (_jsonObject.ContainsKey("error_msg") && _jsonObject["error_msg"].Str == "An account already exists for this email")
				{
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("This email id is already Registered!");
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				else
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
				}
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
			}
		}
		// Email and password login. A blocked account (is_block == 1) outside the loading scene
		// stops both loaders, opens AccountLockPanel, clears mEnumAPICall and returns before any
		// profile or balance is stored. In the loading scene the block flag is not acted on here.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.LogIn)
		{
			APIManager.instance.TimeOutObj.SetActive(false);
			if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				if (_jsonObject.ContainsKey("is_block") && (int)_jsonObject["is_block"].Number == 1 && SceneManager.GetActiveScene().name != "01_Loading_Scene")
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.AccountLockPanel;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
					return;
				}
				// Profile and session fields are stored as strings. Prefixing string.Empty turns a
				// null Str into an empty string, so a null is never passed to SetString.
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserName, string.Empty + _jsonObject["firstname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserLastName, string.Empty + _jsonObject["lastname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserEmail, string.Empty + _jsonObject["email"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, string.Empty + _jsonObject["customerid"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.QuoteId, string.Empty + _jsonObject["quote_id"].Str);
				// TotalGameCredits is read as a JSON number, and the int cast drops any fraction;
				// for example, 1234.9 becomes 1234.
				int returnedUserGameCredits = (int)_jsonObject["TotalGameCredits"].Number;
				Debug.Log("returnedUserGameCredits " + returnedUserGameCredits);
				PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, returnedUserGameCredits);
				Debug.Log("current credit " + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit));
				// game_chip arrives as text. An empty string skips the write and keeps the old
				// chip count. Otherwise int.TryParse leaves result at 0 for text that is not an
				// integer, so "12.5" stores 0 chips.
				string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
				if (tempGameChip != string.Empty)
				{
					int result;
					int.TryParse(tempGameChip, out result);
					Debug.Log("gameChipValue: " + result);
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
				}
				// temporary_global_credit is kept only while it is below the LRP meter saved in
				// LRP_Meter_SpeedController; otherwise it is reset to 0. With a meter of 50,
				// "12.5" stores 12.5 and "60" stores 0. float.Parse uses the current culture, so
				// the decimal separator in the text has to match it.
				if (_jsonObject.ContainsKey("temporary_global_credit") && _jsonObject["temporary_global_credit"].Str != null && _jsonObject["temporary_global_credit"].Str != string.Empty)
				{
					if (float.Parse(_jsonObject["temporary_global_credit"].Str) < PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController) && _jsonObject["temporary_global_credit"].Str != string.Empty)
					{
						PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, float.Parse(_jsonObject["temporary_global_credit"].Str));
						Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
					}
					else
					{
						PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, 0f);
						Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
					}
				}
				// last_bonus_time is expected as a ten-character date followed by an HH:MM:SS
				// time. With backslashes and spaces removed the text is 18 characters. Remove(10,
				// 8) keeps the date, Remove(0, 10) keeps the time, and Substring(0,2), (3,2) and
				// (6,2) take hours, minutes and seconds; "14:05:09" gives 14, 05 and 09. A shorter
				// string makes Remove or Substring throw.
				if (_jsonObject.ContainsKey("last_bonus_reward") && _jsonObject.ContainsKey("last_bonus_time") && _jsonObject["last_bonus_reward"].Str != null)
				{
					string returnedTime = _jsonObject["last_bonus_time"].Str;
					returnedTime = returnedTime.Replace("\\", string.Empty);
					returnedTime = returnedTime.Replace(" ", string.Empty);
					string returnedBonusDate = returnedTime.Remove(10, 8);
					Debug.Log("Login Last Bonus Date: " + returnedBonusDate);
					string returnedBonusTimeReceived = returnedTime.Remove(0, 10);
					Debug.Log("Login LastBonusTime " + returnedBonusTimeReceived);
					string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
					Debug.Log("Login LastHour " + returnedLastHour);
					string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
					Debug.Log("Login LastMinutes " + returnedLastMinutes);
					string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
					Debug.Log("Login LastSeconds " + returnedLastSeconds);
				}
				// Refreshes the credit display of the active screen: the merch-store header in
				// MerchStoreDesign, the dashboard in any other scene.
				Scene _mActiveGameScene = SceneManager.GetActiveScene();
				if (_mActiveGameScene.name == "MerchStoreDesign")
				{
					MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
				}
				else
				{
					DashboardScript.instance.FunctionToCheckDashboardChipCredit();
				}
				// Pushes the newly saved chip total into the running game, because each game holds
				// its own balance field (classic table, slot machine, Game Play slots, blackjack).
				// Other scenes need nothing here.
				if (_mActiveGameScene.name == "t1classic")
				{
					MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "02_Slots_Game_Scene")
				{
					Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "Game Play")
				{
					SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "NewblackJackScene")
				{
					CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
				}
				// UserLoggedIn is written only after the balances above are in place. Then any
				// open popup is closed.
				PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, (int)PopUpManagerScript.EnumLogInSession.LoggedIn);
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				// In SpinGames_Scene the loader stays up and the spin-games list is requested 2.5
				// s later through Invoke. Invoke finds the method by its name string, so renaming
				// DelayBeforeCallingSpinGamesAPI breaks this call without a compile error. Other
				// scenes stop the normal loader now.
				if (_mActiveGameScene.name == "SpinGames_Scene")
				{
					Invoke("DelayBeforeCallingSpinGamesAPI", 2.5f);
				}
				else
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				DashboardScript.instance.mChipStoreButtonEventEnum = DashboardScript.ChipStoreButtonEventEnum.none;
				// Every successful login refreshes the in-app offer details. If coins bought
				// before login are still pending (TemporaryCoinsPurchased above zero), they are
				// reported with AddChipPurchase, and FunctionForAddChipPurchaseResponse adds them
				// to the chip total.
				APIManager.instance.FunctinForCallingInAppOfferDetailsAPI();
				if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) && PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) > 0)
				{
					APIManager.instance.FunctionForCallingAddChipPurchaseAPI();
				}
				// A new customer gets the registration congratulations popup. It opens after the
				// popup state was reset to None above, so it is the popup left showing.
				if (_jsonObject.ContainsKey("is_new_customer") && (int)_jsonObject["is_new_customer"].Number == 1)
				{
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.FreshRegistrationCongratsPanel;
					PopUpManagerScript.instance.FunctionToManagePopUps();
				}
				// In SpinGames_Scene the loading panel is shown again and the spin-games list is
				// also requested right away, besides the delayed request scheduled above.
				if (_mActiveGameScene.name == "SpinGames_Scene")
				{
					PopUpManagerScript.instance.Loading_Panel.SetActive(true);
					APIManager.instance.FunctionToCallSpinGamesApi();
				}
			}
			else if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "201")
			{
				// Known 201 messages are matched by exact text. An unconfirmed account and bad
				// credentials each get their own warning; anything else gets the generic
				// connection warning.
				if (_jsonObject.ContainsKey("error_msg") && _jsonObject["error_msg"].Str == "This account is not confirmed.")
				{
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("This account is not validated!");
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				else if (_jsonObject.ContainsKey("error_msg") && _jsonObject["error_msg"].Str == "Invalid login or password.")
				{
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("Invalid login or password!");
					Debug.Log("value: " + _jsonObject["error_msg"].Str);
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				else
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
				}
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
			}
		}
		// Facebook login. Unlike email login, popups are closed before the result is checked, and
		// the block flag is read from is_block_customer. Missing TotalGameCredits or game_chip
		// keys are tolerated, and IsSocialLogIn is set to 1 on success.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.FacebookLogIn)
		{
			APIManager.instance.TimeOutObj.SetActive(false);
			PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
			PopUpManagerScript.instance.FunctionToManagePopUps();
			if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				if (_jsonObject.ContainsKey("is_block_customer") && (int)_jsonObject["is_block_customer"].Number == 1 && SceneManager.GetActiveScene().name != "01_Loading_Scene")
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.AccountLockPanel;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
					return;
				}
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserName, string.Empty + _jsonObject["firstname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserLastName, string.Empty + _jsonObject["lastname"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.UserEmail, string.Empty + _jsonObject["email"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.CustomerId, string.Empty + _jsonObject["customerid"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.QuoteId, string.Empty + _jsonObject["quote_id"].Str);
				if (_jsonObject.ContainsKey("temporary_global_credit") && _jsonObject["temporary_global_credit"].Str != null && _jsonObject["temporary_global_credit"].Str != string.Empty)
				{
					// Same threshold as the email login. However, a temporary credit at or above
					// the LRP meter leaves the stored value as it was instead of resetting it to
					// 0.
					if (float.Parse(_jsonObject["temporary_global_credit"].Str) < PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController) && _jsonObject["temporary_global_credit"].Str != string.Empty)
					{
						PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, float.Parse(_jsonObject["temporary_global_credit"].Str));
						Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
					}
					else
					{
						Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
					}
				}
				if (_jsonObject.ContainsKey("TotalGameCredits"))
				{
					int returnedUserGameCredits = (int)_jsonObject["TotalGameCredits"].Number;
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, returnedUserGameCredits);
					Debug.Log("credit updated");
				}
				// When game_chip is present but empty, the old chip total is kept. Text that is
				// not an integer stores 0 through TryParse.
				if (_jsonObject.ContainsKey("game_chip"))
				{
					string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
					if (tempGameChip != string.Empty)
					{
						int result;
						int.TryParse(tempGameChip, out result);
						Debug.Log("gameChipValue: " + result);
						PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
					}
					else
					{
						Debug.Log("gameChipValueStr: " + tempGameChip);
					}
				}
				else
				{
					// With no game_chip key at all, the chip total is set to a fixed 100000.
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, 100000);
				}
				// Same 18-character date-and-time layout as the email-login parse. A value too
				// short for that layout makes Remove throw, which ends the handling of this reply.
				if (_jsonObject.ContainsKey("last_bonus_reward") && _jsonObject.ContainsKey("last_bonus_time"))
				{
					string returnedTime = _jsonObject["last_bonus_time"].Str;
					returnedTime = returnedTime.Replace("\\", string.Empty);
					returnedTime = returnedTime.Replace(" ", string.Empty);
					string returnedBonusDate = returnedTime.Remove(10, 8);
					Debug.Log("Last Bonus Date: " + returnedBonusDate);
					string returnedBonusTimeReceived = returnedTime.Remove(0, 10);
					Debug.Log("LastBonusTime " + returnedBonusTimeReceived);
					string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
					Debug.Log("LastHour " + returnedLastHour);
					string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
					Debug.Log("LastMinutes " + returnedLastMinutes);
					string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
					Debug.Log("LastSeconds " + returnedLastSeconds);
				}
				if (_jsonObject.ContainsKey("last_fbshare_bonus_time") && _jsonObject.ContainsKey("last_fbshare_bonus_reward"))
				{
					string returnedTime = _jsonObject["last_fbshare_bonus_time"].Str;
					returnedTime = returnedTime.Replace("\\", string.Empty);
					returnedTime = returnedTime.Replace(" ", string.Empty);
					string returnedBonusDate = returnedTime.Remove(10, 8);
					Debug.Log("Last Bonus Date: " + returnedBonusDate);
					string returnedBonusTimeReceived = returnedTime.Remove(0, 10);
					Debug.Log("LastBonusTime " + returnedBonusTimeReceived);
					string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
					Debug.Log("LastHour " + returnedLastHour);
					string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
					Debug.Log("LastMinutes " + returnedLastMinutes);
					string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
					Debug.Log("LastSeconds " + returnedLastSeconds);
				}
				Scene _mActiveGameScene = SceneManager.GetActiveScene();
				if (_mActiveGameScene.name == "MerchStoreDesign")
				{
					MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
				}
				else
				{
					DashboardScript.instance.FunctionToCheckDashboardChipCredit();
				}
				if (_mActiveGameScene.name == "t1classic")
				{
					MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "02_Slots_Game_Scene")
				{
					Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "Game Play")
				{
					SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "NewblackJackScene")
				{
					CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
				}
				PlayerPrefs.SetInt(PlayerPrefsNameClass.UserLoggedIn, (int)PopUpManagerScript.EnumLogInSession.LoggedIn);
				// IsSocialLogIn marks the session as a Facebook login; the email-login block above
				// does not write it.
				PlayerPrefs.SetInt(PlayerPrefsNameClass.IsSocialLogIn, 1);
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				if (_mActiveGameScene.name == "SpinGames_Scene")
				{
					Invoke("DelayBeforeCallingSpinGamesAPI", 2.5f);
				}
				else
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				DashboardScript.instance.mChipStoreButtonEventEnum = DashboardScript.ChipStoreButtonEventEnum.none;
				APIManager.instance.FunctinForCallingInAppOfferDetailsAPI();
				if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) && PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) > 0)
				{
					Debug.Log("CustomerId: " + PlayerPrefs.GetString(PlayerPrefsNameClass.CustomerId));
					APIManager.instance.FunctionForCallingAddChipPurchaseAPI();
				}
				if (_jsonObject.ContainsKey("is_new_customer") && (int)_jsonObject["is_new_customer"].Number == 1)
				{
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.FreshRegistrationCongratsPanel;
					PopUpManagerScript.instance.FunctionToManagePopUps();
				}
				if (_mActiveGameScene.name == "SpinGames_Scene")
				{
					PopUpManagerScript.instance.Loading_Panel.SetActive(true);
					APIManager.instance.FunctionToCallSpinGamesApi();
				}
			}
			else if (_jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "201")
			{
				if (_jsonObject["error_msg"].Str == "An account already exists for this email")
				{
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("This email id is already registered!");
					Debug.Log("value: " + _jsonObject["error_msg"].Str);
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				else
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
				}
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				PopUpManagerScript.instance.FunctionToShowWarningPopUp("Could Not Connect to the Server. Please try again!");
			}
		}
		// Product listing for the merch store. A total above 0 stores the category id and the
		// product array, refreshes the grid, and switches the store UI back to the product grid
		// with every other panel hidden. A total of 0 clears the product string, refreshes to an
		// empty grid and warns. A missing total only stops the loaders and hides the success
		// screen.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetCategoryProducts)
		{
			APIManager.instance.TimeOutObj.SetActive(false);
			if (_jsonObject.ContainsKey("total") && (int)_jsonObject["total"].Number > 0)
			{
				Debug.Log("Total Product Count " + (int)_jsonObject["total"].Number);
				if (_jsonObject.ContainsKey("category_id") && _jsonObject["category_id"].Str != string.Empty)
				{
					ProductCategory_Id = string.Empty + _jsonObject["category_id"].Str;
					Debug.Log("ProductCategory_Id: " + ProductCategory_Id);
				}
				JSONArray _productArray = _jsonObject["products"].Array;
				Debug.Log("_productArray: " + _productArray.ToString());
				ProductArrayString = string.Empty + _productArray.ToString();
				DynamicScrollableGridFromWeb.instance.RefreshList();
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
				MerchStoreHeaderUIHandler.instace.PurchaseSuccessBG.SetActive(false);
				MerchStoreHeaderUIHandler.instace.TransparentLoadingBG.SetActive(false);
				if (MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.activeInHierarchy)
				{
					MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
				}
				// After a non-empty listing is shown, CurrentDeviceCheck.Check_CurrentDevice is
				// started; the empty and missing-total cases skip it.
				CurrentDeviceCheck.instance.Check_CurrentDevice();
			}
			else if (_jsonObject.ContainsKey("total") && (int)_jsonObject["total"].Number == 0)
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
				MerchStoreHeaderUIHandler.instace.PurchaseSuccessBG.SetActive(false);
				PopUpManagerScript.instance.FunctionToShowWarningPopUp("Sorry!!! There is no Product in this category right now..");
				ProductArrayString = string.Empty;
				DynamicScrollableGridFromWeb.instance.RefreshList();
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(false);
				MerchStoreHeaderUIHandler.instace.PurchaseSuccessBG.SetActive(false);
			}
		}
		// Reply to saving the player's reward points, checked in this order. A blocked account is
		// locked out and the method returns. A reply with neither amount nor game_chip stops the
		// API loader and sends SetRewardPoints again. Otherwise, unless a product purchase was
		// just made, credits, chips, temporary credit and the LRP meter are updated from the
		// reply.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.SetRewardPoints)
		{
			if (_jsonObject.ContainsKey("is_block") && (int)_jsonObject["is_block"].Number == 1 && SceneManager.GetActiveScene().name != "01_Loading_Scene")
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.AccountLockPanel;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
				return;
			}
			else if (!_jsonObject.ContainsKey("amount") && !_jsonObject.ContainsKey("game_chip"))
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SetRewardPoints);
			}
			else if (mEnumProductPurchased == EnumProductPurchased.None)
			{
				Scene _mActiveGameScene = SceneManager.GetActiveScene();
				// In this path credits only go up. amount is stored when it is at least the saved
				// TotalGameCredit: saved 900 with amount 1000 stores 1000, while amount 800 keeps
				// 900. GetRewardPoints below overwrites in either direction.
				if (_jsonObject.ContainsKey("amount") && (int)_jsonObject["amount"].Number >= PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit))
				{
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, (int)_jsonObject["amount"].Number);
				}
				string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
				int result;
				int.TryParse(tempGameChip, out result);
				// The chip total is written only on the merch store and the dashboard, so a game
				// scene's saved chips are not replaced by this reply.
				if (_mActiveGameScene.name == "MerchStoreDesign" || _mActiveGameScene.name == "DashBoard_Scene")
				{
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
				}
				if (_jsonObject.ContainsKey("temporary_global_credit") && _jsonObject["temporary_global_credit"].Str != null && _jsonObject["temporary_global_credit"].Str != string.Empty)
				{
					if (float.Parse(_jsonObject["temporary_global_credit"].Str) < PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController) && _jsonObject["temporary_global_credit"].Str != string.Empty)
					{
						// Temporary credit here can only be raised, and only when a non-zero value
						// is already stored. The new value must be below the LRP meter and above
						// the saved value, and the scene must be the merch store or the dashboard.
						// With meter 50 and saved 5, "8" is stored; with saved 0, it stays 0.
						if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) != 0f && float.Parse(_jsonObject["temporary_global_credit"].Str) > PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) && (_mActiveGameScene.name == "MerchStoreDesign" || _mActiveGameScene.name == "DashBoard_Scene"))
						{
							PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, float.Parse(_jsonObject["temporary_global_credit"].Str));
							Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
						}
					}
					else
					{
						Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
					}
				}
				if (_jsonObject.ContainsKey("loyalty_points_accumulation_value"))
				{
					// loyalty_points_accumulation_value becomes the new LRP meter and is copied
					// into TotalGameCreditManagerScript.CreditAppendLimit. This happens after the
					// temporary-credit check, so that check compared against the meter saved
					// before this reply.
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController, Convert.ToInt32(_jsonObject["loyalty_points_accumulation_value"].Str));
					TotalGameCreditManagerScript.mGameCreditManagerScript.CreditAppendLimit = PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController);
					Debug.Log("lrp meter value: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController));
				}
				// SpinGames_Scene has its own credit display. Every scene other than the merch
				// store and spin games refreshes the dashboard.
				if (_mActiveGameScene.name == "MerchStoreDesign")
				{
					MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
				}
				else if (_mActiveGameScene.name == "SpinGames_Scene")
				{
					SpinGameManagerScript.instance.FunctionToShowSpinGameCredits();
				}
				else
				{
					DashboardScript.instance.FunctionToCheckDashboardChipCredit();
				}
				if (_mActiveGameScene.name == "t1classic")
				{
					MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "02_Slots_Game_Scene")
				{
					Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "Game Play")
				{
					SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
				}
				else if (_mActiveGameScene.name == "NewblackJackScene")
				{
					CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
				}
			}
			else if (mEnumProductPurchased == EnumProductPurchased.ProductPurchased && SceneManager.GetActiveScene().name == "MerchStoreDesign")
			{
				// After a points purchase, PlaceOrder already lowered the credit locally. This
				// reply therefore only redraws the header and leaves TotalGameCredit as it is;
				// outside MerchStoreDesign nothing happens.
				MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
			}
		}
		// Reply carrying the player's current balance and optional slot RTP settings. It runs when
		// either amount or game_chip is present; otherwise both loaders are stopped. Unlike
		// SetRewardPoints, amount always replaces TotalGameCredit, whether lower or higher, and
		// chips are written in every scene.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetRewardPoints)
		{
			if (_jsonObject.ContainsKey("amount") || _jsonObject.ContainsKey("game_chip"))
			{
				Debug.Log("Total Product Count " + (int)_jsonObject["amount"].Number);
				if (_jsonObject.ContainsKey("rtp_details"))
				{
					// rtp_details is either the text "No Data Found" or a nested object. Any value
					// whose Str differs from that text is read as an object through .Obj.
					if (_jsonObject["rtp_details"].Str != "No Data Found")
					{
						Debug.Log("rtp_details " + _jsonObject["rtp_details"]);
						JSONValue _jsonRTP = _jsonObject["rtp_details"];
						JSONObject _jsonObjRTP = _jsonRTP.Obj;
						Debug.Log("_jsonObjRTP.Obj: " + Convert.ToInt32(_jsonObjRTP["min_target_rtp_no"].Str));
						// Each RTP field arrives as text and goes through Convert.ToInt32, which
						// throws on non-numeric text. All six values are saved before the Game
						// Play check, so they are stored even when another scene is active.
						PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalChipSpentInMS, Convert.ToInt32(_jsonObjRTP["total_chip_spent"].Str));
						PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalChipWonInMS, Convert.ToInt32(_jsonObjRTP["total_chip_won"].Str));
						PlayerPrefs.SetInt(PlayerPrefsNameClass.MinTargetRTP, Convert.ToInt32(_jsonObjRTP["min_target_rtp_no"].Str));
						PlayerPrefs.SetInt(PlayerPrefsNameClass.TargetRTP, Convert.ToInt32(_jsonObjRTP["target_rtp_no"].Str));
						PlayerPrefs.SetInt(PlayerPrefsNameClass.MaxTurnLimit, Convert.ToInt32(_jsonObjRTP["max_turn_limit_no"].Str));
						PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentTurnLimit, Convert.ToInt32(_jsonObjRTP["current_turn_limit_no"].Str));
						if (SceneManager.GetActiveScene().name == "Game Play")
						{
							SlotManager.instance.TotalChipSpentInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipSpentInMS);
							Debug.Log("TotalChipSpentInMS   " + SlotManager.instance.TotalChipSpentInMS);
							SlotManager.instance.TotalChipWonInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipWonInMS);
							Debug.Log("TotalChipWonInMS   " + SlotManager.instance.TotalChipWonInMS);
							SlotManager.instance.Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.TargetRTP);
							Debug.Log("Target_RTP   " + SlotManager.instance.Target_RTP);
							SlotManager.instance.Turn_No_CheckRTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit);
							Debug.Log("Turn_No_CheckRTP   " + SlotManager.instance.Turn_No_CheckRTP);
							SlotManager.instance.Rand_Turn_No_Limit = PlayerPrefs.GetInt(PlayerPrefsNameClass.MaxTurnLimit);
							Debug.Log("Rand_Turn_No_Limit   " + SlotManager.instance.Rand_Turn_No_Limit);
							SlotManager.instance.Min_Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.MinTargetRTP);
							Debug.Log("Min_Target_RTP   " + SlotManager.instance.Min_Target_RTP);
							// When the saved turn counter exceeds the maximum, it is pulled back
							// by 2 and saved. Current 12 with maximum 10 becomes 10, and 11
							// becomes 9. It is a single step, so 15 with maximum 10 becomes 13,
							// which is still above the maximum.
							if (SlotManager.instance.Turn_No_CheckRTP > SlotManager.instance.Rand_Turn_No_Limit)
							{
								SlotManager.instance.Turn_No_CheckRTP -= 2;
								PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentTurnLimit, SlotManager.instance.Turn_No_CheckRTP);
								SlotManager.instance.Turn_No_CheckRTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit);
							}
						}
					}
					else if (_jsonObject["rtp_details"].Str == "No Data Found" && SceneManager.GetActiveScene().name == "Game Play")
					{
						// With no server data, the slot manager is loaded from values saved by an
						// earlier reply, or PlayerPrefs' default of 0 if none were saved. The same
						// turn-counter correction follows.
						SlotManager.instance.TotalChipSpentInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipSpentInMS);
						Debug.Log("TotalChipSpentInMS   " + SlotManager.instance.TotalChipSpentInMS);
						SlotManager.instance.TotalChipWonInMS = PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalChipWonInMS);
						Debug.Log("TotalChipWonInMS   " + SlotManager.instance.TotalChipWonInMS);
						SlotManager.instance.Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.TargetRTP);
						Debug.Log("Target_RTP   " + SlotManager.instance.Target_RTP);
						SlotManager.instance.Turn_No_CheckRTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit);
						Debug.Log("Turn_No_CheckRTP   " + SlotManager.instance.Turn_No_CheckRTP);
						SlotManager.instance.Rand_Turn_No_Limit = PlayerPrefs.GetInt(PlayerPrefsNameClass.MaxTurnLimit);
						Debug.Log("Rand_Turn_No_Limit   " + SlotManager.instance.Rand_Turn_No_Limit);
						SlotManager.instance.Min_Target_RTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.MinTargetRTP);
						Debug.Log("Min_Target_RTP   " + SlotManager.instance.Min_Target_RTP);
						if (SlotManager.instance.Turn_No_CheckRTP > SlotManager.instance.Rand_Turn_No_Limit)
						{
							SlotManager.instance.Turn_No_CheckRTP -= 2;
							PlayerPrefs.SetInt(PlayerPrefsNameClass.CurrentTurnLimit, SlotManager.instance.Turn_No_CheckRTP);
							SlotManager.instance.Turn_No_CheckRTP = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentTurnLimit);
						}
					}
				}
				// Two branches, by how the server amount compares with the saved credit. If it is
				// lower, it replaces the credit and refreshes the running game's balance. If it is
				// equal or higher, it also replaces the credit, and in the merch store the
				// Accessories product list is requested again.
				if ((int)_jsonObject["amount"].Number < PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit))
				{
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, (int)_jsonObject["amount"].Number);
					if (_jsonObject.ContainsKey("temporary_global_credit") && _jsonObject["temporary_global_credit"].Str != null && _jsonObject["temporary_global_credit"].Str != string.Empty)
					{
						if (float.Parse(_jsonObject["temporary_global_credit"].Str) < PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController) && _jsonObject["temporary_global_credit"].Str != string.Empty)
						{
							// Same raise-only rule for temporary credit as in SetRewardPoints, but
							// with no scene restriction.
							if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) != 0f && float.Parse(_jsonObject["temporary_global_credit"].Str) > PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit))
							{
								PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, float.Parse(_jsonObject["temporary_global_credit"].Str));
								Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
							}
						}
						else
						{
							Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
						}
					}
					string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
					int result;
					int.TryParse(tempGameChip, out result);
					Debug.Log("gameChipValue: " + result);
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
					DashboardScript.instance.FunctionToCheckDashboardChipCredit();
					Scene _mActiveGameScene = SceneManager.GetActiveScene();
					if (_mActiveGameScene.name == "t1classic")
					{
						MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "02_Slots_Game_Scene")
					{
						Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "Game Play")
					{
						SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "NewblackJackScene")
					{
						// In blackjack the place-your-bet text is shown again along with the new
						// balance.
						CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(value: true);
						CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
					}
				}
				else
				{
					Debug.Log("temporary_global_credit called else");
					if (_jsonObject.ContainsKey("temporary_global_credit") && _jsonObject["temporary_global_credit"].Str != null && _jsonObject["temporary_global_credit"].Str != string.Empty)
					{
						if (float.Parse(_jsonObject["temporary_global_credit"].Str) < PlayerPrefs.GetInt(PlayerPrefsNameClass.LRP_Meter_SpeedController) && _jsonObject["temporary_global_credit"].Str != string.Empty)
						{
							if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit) != 0f && float.Parse(_jsonObject["temporary_global_credit"].Str) > PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit))
							{
								PlayerPrefs.SetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit, float.Parse(_jsonObject["temporary_global_credit"].Str));
								Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
							}
						}
						else
						{
							Debug.Log("temporary_global_credit " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.TemporaryGlobalCredit));
						}
					}
					// amount is stored unconditionally here, which also covers the case where it
					// equals the saved credit.
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, (int)_jsonObject["amount"].Number);
					string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
					int result;
					int.TryParse(tempGameChip, out result);
					Debug.Log("gameChipValue: " + result);
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
					Scene _mActiveGameScene = SceneManager.GetActiveScene();
					if (_mActiveGameScene.name == "MerchStoreDesign")
					{
						Debug.Log("gameChipValue: " + result);
						MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
						// Setting mEnumProduct before SetEnumForAPICalling picks which category
						// the follow-up GetCategoryProducts request lists.
						APIManager.instance.mEnumProduct = APIManager.EnumProduct.Accessories;
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetCategoryProducts);
					}
					else if (_mActiveGameScene.name == "DashBoard_Scene" || _mActiveGameScene.name == "t1classic" || _mActiveGameScene.name == "02_Slots_Game_Scene" || _mActiveGameScene.name == "Game Play" || _mActiveGameScene.name == "SpinGames_Scene" || _mActiveGameScene.name == "NewblackJackScene")
					{
						DashboardScript.instance.FunctionToCheckDashboardChipCredit();
					}
					else
					{
						Debug.Log("gameChipValue: " + result);
						DashboardScript.instance.FunctionToCheckDashboardChipCredit();
					}
					if (_mActiveGameScene.name == "t1classic")
					{
						MainGame.the.PlayerChips = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "02_Slots_Game_Scene")
					{
						Slot_Machine_System.Instace.def_balance_value = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "Game Play")
					{
						SlotManager.instance.Total_Game_Chip = ChipsManagerScript.mChipManagerScript.Load();
					}
					else if (_mActiveGameScene.name == "NewblackJackScene")
					{
						CardManagement.Instance.PlaceUrBettext.gameObject.SetActive(value: true);
						CardManagement.Instance.TotalBJChipsAvailable = ChipsManagerScript.mChipManagerScript.Load();
					}
				}
				// Both amount branches end here: the offer details are refreshed, and the loading
				// indicators are taken down in a way that depends on the scene.
				DashboardScript.instance.mChipStoreButtonEventEnum = DashboardScript.ChipStoreButtonEventEnum.none;
				APIManager.instance.FunctinForCallingInAppOfferDetailsAPI();
				Scene _mCurrentScene = SceneManager.GetActiveScene();
				if (_mCurrentScene.name == "DashBoard_Scene")
				{
					// The free-chips button is re-enabled only if the dashboard still holds a
					// reference to it.
					if (DashBoardManagerSc.instance.GetFreeChipsButton != null)
					{
						DashBoardManagerSc.instance.GetFreeChipsButton.GetComponent<Button>().interactable = true;
						Debug.Log("gameChipValue: ");
					}
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					Debug.Log("******************************LoaderCheck Tested ************************************");
				}
				else if (_mCurrentScene.name == "t1classic" || _mCurrentScene.name == "02_Slots_Game_Scene" || _mCurrentScene.name == "Game Play" || _mCurrentScene.name == "NewblackJackScene" || _mCurrentScene.name == "SpinGames_Scene")
				{
					// Game scenes call FunctionToOffGameColliders 2 s later, while SpinGames_Scene
					// requests its game list after 2.5 s instead. Both use Invoke by method name.
					if (_mCurrentScene.name != "SpinGames_Scene")
					{
						Invoke("FunctionToOffGameColliders", 2f);
					}
					else
					{
						Invoke("DelayBeforeCallingSpinGamesAPI", 2.5f);
					}
					if (_mCurrentScene.name == "Game Play")
					{
						// Game Play stops the loader only on the second of two events. If
						// mEnumAssetLoaded is still None, this reply only marks it Loaded and
						// leaves the loader up. If it was already Loaded, the loader stops now.
						if (PopUpManagerScript.instance.mEnumAssetLoaded == PopUpManagerScript.EnumAssetLoaded.None)
						{
							PopUpManagerScript.instance.mEnumAssetLoaded = PopUpManagerScript.EnumAssetLoaded.Loaded;
						}
						else if (PopUpManagerScript.instance.mEnumAssetLoaded == PopUpManagerScript.EnumAssetLoaded.Loaded)
						{
							StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
						}
					}
					if (_mCurrentScene.name == "t1classic")
					{
						StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					}
					if (_mCurrentScene.name == "02_Slots_Game_Scene")
					{
						StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					}
					if (_mCurrentScene.name == "NewblackJackScene")
					{
						StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					}
				}
				else if (_mCurrentScene.name == "MerchStoreDesign")
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				}
				// Daily chip offer, dashboard only. It needs the offer flag "1" and the
				// last_offer_seen, current_time and daily_chip_package_offer_duration keys. With a
				// non-null last_offer_seen, both times go to DailyChipsOfferScript, which decides
				// whether to show the offer. With a null one, the offer panel is opened here.
				if (_mCurrentScene.name == "DashBoard_Scene" && _jsonObject.ContainsKey("daily_chippackage_offer_is_active") && _jsonObject["daily_chippackage_offer_is_active"].Str == "1" && _jsonObject.ContainsKey("last_offer_seen") && _jsonObject.ContainsKey("current_time") && _jsonObject.ContainsKey("daily_chip_package_offer_duration"))
				{
					if (_jsonObject["last_offer_seen"].Str != null)
					{
						// Both timestamps use the 18-character layout described at the login
						// parse. The date part stays text, while hours, minutes and seconds become
						// ints for DailyChipsOfferScript.
						string returnedTime = _jsonObject["last_offer_seen"].Str;
						returnedTime = returnedTime.Replace("\\", string.Empty);
						returnedTime = returnedTime.Replace(" ", string.Empty);
						string returnedBonusDate = returnedTime.Remove(10, 8);
						Debug.Log("Last Bonus Date: " + returnedBonusDate);
						string returnedBonusTimeReceived = returnedTime.Remove(0, 10);
						Debug.Log("LastBonusTime " + returnedBonusTimeReceived);
						string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
						string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
						string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
						DailyChipsOfferScript.instance.LastDailyOfferSeenHours = Convert.ToInt32(returnedLastHour);
						DailyChipsOfferScript.instance.LastDailyOfferSeenMinutes = Convert.ToInt32(returnedLastMinutes);
						DailyChipsOfferScript.instance.LastDailyOfferSeenSeconds = Convert.ToInt32(returnedLastSeconds);
						DailyChipsOfferScript.instance.LastDailyOfferSeenDate = returnedBonusDate;
						string returnedCurrentTime = _jsonObject["current_time"].Str;
						returnedCurrentTime = returnedCurrentTime.Replace("\\", string.Empty);
						returnedCurrentTime = returnedCurrentTime.Replace(" ", string.Empty);
						string returnedCurrentBonusDate = returnedCurrentTime.Remove(10, 8);
						Debug.Log("current Bonus Date: " + returnedCurrentBonusDate);
						string returnedCurrentBonusTime = returnedCurrentTime.Remove(0, 10);
						Debug.Log("current BonusTime " + returnedCurrentBonusTime);
						string returnedCurrentBonusHours = returnedCurrentBonusTime.Substring(0, 2);
						string returnedCurrentBonusMinutes = returnedCurrentBonusTime.Substring(3, 2);
						string returnedCurrentBonusSeconds = returnedCurrentBonusTime.Substring(6, 2);
						DailyChipsOfferScript.instance.CurrentDailyOfferHours = Convert.ToInt32(returnedCurrentBonusHours);
						DailyChipsOfferScript.instance.CurrentDailyOfferMinutes = Convert.ToInt32(returnedCurrentBonusMinutes);
						DailyChipsOfferScript.instance.CurrentDailyOfferSeconds = Convert.ToInt32(returnedCurrentBonusSeconds);
						DailyChipsOfferScript.instance.CurrentDailyOfferDate = returnedCurrentBonusDate;
						if (_jsonObject.ContainsKey("offer_package_id") && _jsonObject["offer_package_id"].Str != null)
						{
							DailyChipsOfferScript.instance.DailyOfferChipPackageid = _jsonObject["offer_package_id"].Str;
						}
						if (_jsonObject.ContainsKey("daily_chip_package_offer_duration") && _jsonObject["daily_chip_package_offer_duration"].Str != null)
						{
							DailyChipsOfferScript.instance.DailyOfferChipPackageDuration = _jsonObject["daily_chip_package_offer_duration"].Str;
							Debug.Log("DailyChipsOfferScript.instance.DailyOfferChipPackageDuration " + DailyChipsOfferScript.instance.DailyOfferChipPackageDuration);
						}
						DailyChipsOfferScript.instance.FunctionToCallDailyOfferPanelCheck();
					}
					else if (_jsonObject["last_offer_seen"].Str == null && _jsonObject.ContainsKey("offer_package_id") && _jsonObject["offer_package_id"].Str != null)
					{
						DailyChipsOfferScript.instance.DailyOfferChipPackageid = _jsonObject["offer_package_id"].Str;
						// Package ids map to buy buttons one step up: "1" shows the Two button,
						// "2" Three, "3" Fourth, "4" Fifth and "5" Sixth, and the others are
						// hidden. Any other id leaves the buttons as they were, and the panel
						// still opens.
						if (DailyChipsOfferScript.instance.DailyOfferChipPackageid == "5")
						{
							PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.SetActive(value: true);
						}
						else if (DailyChipsOfferScript.instance.DailyOfferChipPackageid == "4")
						{
							PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.SetActive(value: true);
							PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.SetActive(value: false);
						}
						else if (DailyChipsOfferScript.instance.DailyOfferChipPackageid == "3")
						{
							PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.SetActive(value: true);
							PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.SetActive(value: false);
						}
						else if (DailyChipsOfferScript.instance.DailyOfferChipPackageid == "2")
						{
							PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.SetActive(value: true);
							PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.SetActive(value: false);
						}
						else if (DailyChipsOfferScript.instance.DailyOfferChipPackageid == "1")
						{
							PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.SetActive(value: true);
							PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.SetActive(value: false);
							PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.SetActive(value: false);
						}
						// The offer panel is set through FunctionToSwitchEnum with 3f, not opened
						// right away with FunctionToManagePopUps.
						PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyChipsOffferPanel;
						PopUpManagerScript.instance.FunctionToSwitchEnum(3f);
					}
				}
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
		}
		// Success needs add_to_cart_status 1 and result_code "200" together. The cart array and
		// base_subtotal are saved before RefreshCartList runs. base_subtotal becomes
		// TotalProductPrice, which the address and order steps later trim and convert into points.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.AddToCart)
		{
			if (_jsonObject.ContainsKey("add_to_cart_status") && (int)_jsonObject["add_to_cart_status"].Number == 1 && _jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				Debug.Log("add_to_cart_status " + (int)_jsonObject["add_to_cart_status"].Number);
				JSONArray _CartProductArray = _jsonObject["products"].Array;
				Debug.Log("_CartProductArray: " + _CartProductArray.ToString());
				CartProductArrayString = string.Empty + _CartProductArray.ToString();
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.TotalProductPrice = string.Empty + _jsonObject["base_subtotal"].Str;
				DynamicScrollableCart.instance.RefreshCartList();
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductDetailsUSD.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
				MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
		}
		// Any addressid other than "1" counts as a saved address and is stored as CurrentAddresId.
		// The open shipping panel picks the path: the points panel moves to order confirmation,
		// and the USD panel opens the web view through LoadUIWebView. If neither panel is active,
		// only the id is saved.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.AddShipingAddress)
		{
			if (_jsonObject.ContainsKey("addressid") && _jsonObject["addressid"].Str != "1")
			{
				Debug.Log("addressid " + _jsonObject["addressid"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentAddresId, string.Empty + _jsonObject["addressid"].Str);
				Debug.Log("AddressId: " + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAddresId));
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
				if (MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.activeInHierarchy)
				{
					MerchStoreHeaderUIHandler.instace.BuyProductConfirmationPanel.SetActive(true);
					MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
					// Only the child named RewardsText under ProductConfirmBtn gets the price
					// text, so renaming that child leaves the label unchanged.
					foreach (Transform child in MerchStoreHeaderUIHandler.instace.ProductConfirmBtn.transform)
					{
						if (child.gameObject.name == "RewardsText")
						{
							string tempTotalPrice = string.Empty + MerchStoreHeaderUIHandler.instace.TotalProductPrice;
							// The cut assumes a decimal point followed by four decimals:
							// "1500.0000" becomes "1500" and shows as "1,500 Points" with n0
							// grouping in the current culture. A price of five characters or fewer
							// makes the Substring or the conversion throw.
							tempTotalPrice = tempTotalPrice.Substring(0, tempTotalPrice.Length - 5);
							int totalPoints = Convert.ToInt32(tempTotalPrice);
							child.gameObject.GetComponent<Text>().text = string.Empty + totalPoints.ToString("n0") + " Points";
						}
					}
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				}
				else if (MerchStoreHeaderUIHandler.instace.USD_ShippingAddressPanel.activeInHierarchy)
				{
					MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
					MerchStoreHeaderUIHandler.instace.BuyProductConfirmationPanel.SetActive(false);
					LoadUIWebView.instance.SettingUniWebView();
				}
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
			}
		}
		// Points order. Success needs a non-empty order_increment_id and a non-zero numeric
		// quote_id. The returned quote id then replaces QuoteId, stored as text.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.PlaceOrder)
		{
			if (_jsonObject.ContainsKey("order_increment_id") && _jsonObject["order_increment_id"].Str != string.Empty && _jsonObject.ContainsKey("quote_id") && (int)_jsonObject["quote_id"].Number != 0)
			{
				PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentOrderNumber, _jsonObject["order_increment_id"].Str);
				PlayerPrefs.SetString(PlayerPrefsNameClass.QuoteId, string.Empty + (int)_jsonObject["quote_id"].Number);
				string tempTotalPrice = string.Empty + MerchStoreHeaderUIHandler.instace.TotalProductPrice;
				tempTotalPrice = tempTotalPrice.Substring(0, tempTotalPrice.Length - 5);
				// The order price is deducted from the saved credit here, using the same
				// five-character cut. Credit 5000 with TotalProductPrice "1500.0000" leaves 3500.
				// float.Parse followed by the int cast drops any fraction left after the cut.
				int tempPriceVal = (int)float.Parse(tempTotalPrice);
				PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameCredit, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameCredit) - tempPriceVal);
				MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
				MerchStoreHeaderUIHandler.instace.OrderIdValueText.text = string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentOrderNumber) + string.Empty;
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
				MerchStoreHeaderUIHandler.instace.BuyProductConfirmationPanel.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(true);
				MerchStoreHeaderUIHandler.instace.PurchaseSuccessBG.SetActive(true);
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				// ProductPurchased is set before SetRewardPoints is requested, so that reply takes
				// the header-only branch and the locally deducted credit is not replaced by the
				// reply's amount.
				mEnumProductPurchased = EnumProductPurchased.ProductPurchased;
				APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.SetRewardPoints);
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
		}
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.PlaceOrderUSD)
		{
			// Paid order: only a non-empty order_increment_id is needed. No credit is deducted and
			// QuoteId is left alone; the USD panels close and the success screen opens. On failure
			// only the API loader stops.
			if (_jsonObject.ContainsKey("order_increment_id") && _jsonObject["order_increment_id"].Str != string.Empty)
			{
				PlayerPrefs.SetString(PlayerPrefsNameClass.CurrentOrderNumber, _jsonObject["order_increment_id"].Str);
				MerchStoreHeaderUIHandler.instace.OrderIdValueText.text = string.Empty + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentOrderNumber) + string.Empty;
				MerchStoreHeaderUIHandler.instace.USD_ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.USD_PurchaseSuccessPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
				MerchStoreHeaderUIHandler.instace.BuyProductConfirmationPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductPurchaseSuccessful.SetActive(true);
				MerchStoreHeaderUIHandler.instace.PurchaseSuccessBG.SetActive(true);
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				mEnumProductPurchased = EnumProductPurchased.ProductPurchased;
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
			}
		}
		// The spotify_result array is deserialized with JsonFx into SpotifyClass[]. The first
		// entry whose is_current is "1" has every backslash removed from its url, and the result
		// is opened with Application.OpenURL. Later matches are ignored, and with no match nothing
		// opens.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.Spotify && _jsonObject.ContainsKey("spotify_result"))
		{
			JSONArray _SpotifyimageArray = _jsonObject["spotify_result"].Array;
			SpotifyClass[] _mList = JsonReader.Deserialize<SpotifyClass[]>(_SpotifyimageArray.ToString());
			Debug.Log("SpotifyList Count: " + _mList.Length);
			foreach (SpotifyClass _mSpotifyData in _mList)
			{
				if (_mSpotifyData.is_current == "1")
				{
					string modifiedString = _mSpotifyData.url.Replace("\\", string.Empty);
					Application.OpenURL(string.Empty + modifiedString);
					break;
				}
			}
		}
		// Sweepstakes registration reply. Success needs one of two exact messages and status 1.
		// The already-registered case needs status 0 and the exact 24-hour message. Any other
		// reply leaves the popups as they are.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.SweepStakesReg && _jsonObject.ContainsKey("message"))
		{
			if ((_jsonObject["message"].Str == "Successfully Added" || _jsonObject["message"].Str == "Successfully updated") && (int)_jsonObject["status"].Number == 1)
			{
				PopUpManagerScript.instance.FunctionToStopNormalLoading();
				Debug.Log("GetSweepStakes: " + _jsonObject["message"].Str);
				string FetchedNextWinDate = _jsonObject["end_date_time"].Str;
				Debug.Log("FetchedNextWinDate " + FetchedNextWinDate);
				string curnextwindate = FetchedNextWinDate.Replace("\\", string.Empty);
				Debug.Log("curnextwindate " + curnextwindate);
				Debug.Log("curnextwindate char length: " + curnextwindate.Length);
				// end_date_time is read month first. After backslashes are removed, the month is
				// taken from characters 0–1, the day from 3–4 and the year from 6–9 of the first
				// ten characters. A month of "03" becomes 3, then "March", giving "March 07, YYYY"
				// with the day's leading zero kept.
				string GetNextWinDate = curnextwindate.Substring(0, 10);
				Debug.Log("GetNextWinDate " + GetNextWinDate);
				string NextWinMonth = GetNextWinDate.Substring(0, 2);
				Debug.Log("NextWinMonth " + NextWinMonth);
				string NextWinDD = GetNextWinDate.Substring(3, 2);
				Debug.Log("NextWinDD " + NextWinDD);
				string NextWinYear = GetNextWinDate.Substring(6, 4);
				Debug.Log("NextWinYear " + NextWinYear);
				int MonthVal = int.Parse(NextWinMonth);
				Debug.Log("MonthVal " + MonthVal);
				string MonthName = string.Empty;
				// A month outside 1–12 leaves MonthName empty, so the text starts with a space.
				// int.Parse above throws on a non-numeric month.
				switch (MonthVal)
				{
				case 1:
					MonthName = "January";
					break;
				case 2:
					MonthName = "February";
					break;
				case 3:
					MonthName = "March";
					break;
				case 4:
					MonthName = "April";
					break;
				case 5:
					MonthName = "May";
					break;
				case 6:
					MonthName = "June";
					break;
				case 7:
					MonthName = "July";
					break;
				case 8:
					MonthName = "August";
					break;
				case 9:
					MonthName = "September";
					break;
				case 10:
					MonthName = "October";
					break;
				case 11:
					MonthName = "November";
					break;
				case 12:
					MonthName = "December";
					break;
				}
				PopUpManagerScript.instance.SweepStakesWinText.text = MonthName + " " + NextWinDD + ", " + NextWinYear;
				PopUpManagerScript.instance.StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SweepStakeRegCompletePanel;
				PopUpManagerScript.instance.FunctionToManagePopUps();
			}
			else if (_jsonObject.ContainsKey("status") && (int)_jsonObject["status"].Number == 0 && _jsonObject.ContainsKey("message") && _jsonObject["message"].Str == "You can register only one time within 24hours.")
			{
				PopUpManagerScript.instance.StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.SweepStakeAlreadyRegPanel;
				PopUpManagerScript.instance.FunctionToManagePopUps();
			}
		}
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.RemoveFromCart)
		{
			// Same success test as AddToCart. Success redraws the cart from the returned products,
			// while failure treats the cart as empty and shows CartEmptyPanel. Both paths then
			// clear DynamicScrollableCart.RemovableItemList.
			if (_jsonObject.ContainsKey("add_to_cart_status") && (int)_jsonObject["add_to_cart_status"].Number == 1 && _jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				Debug.Log("add_to_cart_status " + (int)_jsonObject["add_to_cart_status"].Number);
				JSONArray _CartProductArray = _jsonObject["products"].Array;
				Debug.Log("_CartProductArray: " + _CartProductArray.ToString());
				CartProductArrayString = string.Empty + _CartProductArray.ToString();
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(true);
				MerchStoreHeaderUIHandler.instace.TotalProductPrice = string.Empty + _jsonObject["base_subtotal"].Str;
				DynamicScrollableCart.instance.RefreshCartList();
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				DynamicScrollableCart.instance.RemovableItemList.Clear();
			}
			else
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
				MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
				MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(true);
				MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
				MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
				MerchStoreHeaderUIHandler.instace.CartEmptyPanel.SetActive(true);
				DynamicScrollableCart.instance.RemovableItemList.Clear();
			}
		}
		// Cart listing, used both to show the cart and, in FromExclusive mode, as a check before
		// adding an exclusive product. Result "200" carries the cart lines, and "202" with
		// add_to_cart_status 1 is handled as an empty cart.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.ProductCartList)
		{
			if (_jsonObject.ContainsKey("add_to_cart_status") && (int)_jsonObject["add_to_cart_status"].Number == 1 && _jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "200")
			{
				Debug.Log("add_to_cart_status " + (int)_jsonObject["add_to_cart_status"].Number);
				JSONArray _CartProductArray = _jsonObject["products"].Array;
				Debug.Log("_CartProductArray: " + _CartProductArray.ToString());
				CartProductArrayString = string.Empty + _CartProductArray.ToString();
				// In None mode the cart is redrawn and the store UI around it is reset: the
				// product grid, detail, confirmation and both shipping panels are hidden, and any
				// popup is closed.
				if (instance.mEnumCartProductListCall == EnumCartProductListCall.None)
				{
					MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(true);
					MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.TotalProductPrice = string.Empty + _jsonObject["base_subtotal"].Str;
					DynamicScrollableCart.instance.RefreshCartList();
					MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.USD_ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.BuyProductConfirmationPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(true);
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					instance.mEnumCartProductListCall = EnumCartProductListCall.None;
				}
				else if (instance.mEnumCartProductListCall == EnumCartProductListCall.FromExclusive)
				{
					// The flag is reset before the check, so the AddToCart request and any later
					// cart listing run in normal mode.
					instance.mEnumCartProductListCall = EnumCartProductListCall.None;
					DynamicCartGridData[] _mCartList = JsonReader.Deserialize<DynamicCartGridData[]>(instance.CartProductArrayString);
					Debug.Log("DynamicCartGridData List Length: " + _mCartList.Length);
					Debug.Log("mDynamicGridData.entity_id: " + DynamicScrollableGridFromWeb.instance.mDynamicGridData.entity_id);
					// Compares the product selected in the grid (mDynamicGridData.entity_id) with
					// each cart line's product_id. A match warns and returns without adding
					// anything; otherwise the API loader is shown and AddToCart is requested.
					foreach (DynamicCartGridData _mDynamicCartGridData in _mCartList)
					{
						if (DynamicScrollableGridFromWeb.instance.mDynamicGridData.entity_id == _mDynamicCartGridData.product_id)
						{
							PopUpManagerScript.instance.FunctionToShowWarningPopUp("This Exclusive Product is already added to your cart.");
							StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
							return;
						}
					}
					PopUpManagerScript.instance.ApiLoadingPanel.SetActive(true);
					APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddToCart);
				}
			}
			else if (_jsonObject.ContainsKey("add_to_cart_status") && (int)_jsonObject["add_to_cart_status"].Number == 1 && _jsonObject.ContainsKey("result_code") && _jsonObject["result_code"].Str == "202")
			{
				if (instance.mEnumCartProductListCall == EnumCartProductListCall.None)
				{
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
					MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductCategorySwitchPanel.SetActive(false);
					MerchStoreHeaderUIHandler.instace.BackToBrowseBtn.SetActive(true);
					MerchStoreHeaderUIHandler.instace.ProductGroup.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductDetails.SetActive(false);
					MerchStoreHeaderUIHandler.instace.ProductConfirm.SetActive(false);
					MerchStoreHeaderUIHandler.instace.CartEmptyPanel.SetActive(true);
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
					PopUpManagerScript.instance.FunctionToManagePopUps();
				}
				else if (instance.mEnumCartProductListCall == EnumCartProductListCall.FromExclusive)
				{
					// An empty cart cannot already hold the product, so FromExclusive goes
					// straight to AddToCart.
					instance.mEnumCartProductListCall = EnumCartProductListCall.None;
					APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.AddToCart);
				}
			}
		}
		// Only replies with a StateList key are handled. The list is reset, then filled together
		// with the dropdown of whichever shipping panel is active, with the points panel checked
		// first. If neither panel is active, the list stays empty.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetStateList && _jsonObject.ContainsKey("StateList"))
		{
			JSONArray _StateArray = _jsonObject["StateList"].Array;
			if (_mUSStateList != null)
			{
				_mUSStateList.Clear();
			}
			else
			{
				_mUSStateList = new List<USStateClass>();
			}
			if (MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.activeInHierarchy)
			{
				MerchStoreHeaderUIHandler.instace._StateDropDown.ClearOptions();
				MerchStoreHeaderUIHandler.instace._StateDropDown.options.Add(new Dropdown.OptionData("Select State"));
				foreach (JSONValue tempState in _StateArray)
				{
					JSONObject _mStateJSONObject = tempState.Obj;
					USStateClass _mUSStateClass = new USStateClass
					{
						region_id = string.Empty + _mStateJSONObject["region_id"].Str,
						region_name = string.Empty + _mStateJSONObject["region_name"].Str
					};
					_mUSStateList.Add(_mUSStateClass);
					MerchStoreHeaderUIHandler.instace._StateDropDown.options.Add(new Dropdown.OptionData(_mUSStateClass.region_name));
				}
				Debug.Log("_mUSStateList count: " + _mUSStateList.Count);
				// The caption is set directly and value is set to 0, the "Select State"
				// placeholder, so no state starts out selected.
				MerchStoreHeaderUIHandler.instace._StateDropDown.GetComponentInChildren<Text>().text = "Select State";
				MerchStoreHeaderUIHandler.instace._StateDropDown.value = 0;
			}
			else if (MerchStoreHeaderUIHandler.instace.USD_ShippingAddressPanel.activeInHierarchy)
			{
				MerchStoreHeaderUIHandler.instace.USD_StateDropDown.ClearOptions();
				MerchStoreHeaderUIHandler.instace.USD_StateDropDown.options.Add(new Dropdown.OptionData("Select State"));
				foreach (JSONValue tempState in _StateArray)
				{
					JSONObject _mStateJSONObject = tempState.Obj;
					USStateClass _mUSStateClass = new USStateClass
					{
						region_id = string.Empty + _mStateJSONObject["region_id"].Str,
						region_name = string.Empty + _mStateJSONObject["region_name"].Str
					};
					_mUSStateList.Add(_mUSStateClass);
					MerchStoreHeaderUIHandler.instace.USD_StateDropDown.options.Add(new Dropdown.OptionData(_mUSStateClass.region_name));
				}
				Debug.Log("_mUSStateList count: " + _mUSStateList.Count);
				MerchStoreHeaderUIHandler.instace.USD_StateDropDown.GetComponentInChildren<Text>().text = "Select State";
				MerchStoreHeaderUIHandler.instace.USD_StateDropDown.value = 0;
			}
		}
		// The error field decides the result. "0" reports that the reset link was sent; any other
		// value reports an unregistered email. Both branches need a message key, and without it
		// nothing happens and the loader stays up.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.ForgotPassword)
		{
			if (_jsonObject.ContainsKey("message") && _jsonObject["error"].Str == "0")
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				PopUpManagerScript.instance.FunctionToShowWarningPopUp(" RESET PASSWORD LINK HAS BEEN SENT TO YOUR EMAIL. ");
			}
			else if (_jsonObject.ContainsKey("message") && _jsonObject["error"].Str != "0")
			{
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				PopUpManagerScript.instance.FunctionToShowWarningPopUp(" This Email ID Is Not Registered. ");
			}
		}
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetChipPurchase && _jsonObject.ContainsKey("total_chip_amount") && _jsonObject.ContainsKey("total_sale_amount"))
		{
			// Saves today's date, as DateTime.Now.Date text in the current culture, as the last
			// price-check date. The player's purchase totals follow.
			DateTime currentDateTime = DateTime.Now;
			string currentDate = currentDateTime.Date.ToString();
			PlayerPrefs.SetString(PlayerPrefsNameClass.LastCheckedPriceChangeDate, currentDate);
			// Totals of 100000 chips or less are replaced by a default of 100000 chips at price
			// 100. A reply of 50000 chips for 60 stores 100000 and 100, while 250000 chips for 200
			// is kept as sent. FunctionToCalculateUpdatedLoyalty then runs with the stored values.
			if ((int)_jsonObject["total_chip_amount"].Number > 100000)
			{
				PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount, (int)_jsonObject["total_chip_amount"].Number);
				PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipPrice, (int)_jsonObject["total_sale_amount"].Number);
			}
			else
			{
				PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipAmount, 100000);
				PlayerPrefs.SetInt(PlayerPrefsNameClass.LastCheckedBoughtChipPrice, 100);
			}
			TotalGameCreditManagerScript.mGameCreditManagerScript.FunctionToCalculateUpdatedLoyalty();
		}
		// Reply after the daily bonus is collected. last_bonus_time is split into the dashboard's
		// last-played fields, the reward and the returned chip total are saved, and
		// BonusGameCheckScript starts its time calculation again.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.AddBonusReward && _jsonObject.ContainsKey("last_bonus_reward") && _jsonObject.ContainsKey("last_bonus_time"))
		{
			Debug.Log("APIManager.EnumAPICall.AddBonusReward");
			string timeString = _jsonObject["last_bonus_time"].Str;
			timeString = timeString.Replace("\\", string.Empty);
			timeString = timeString.Replace(" ", string.Empty);
			string returnedBonusDate = timeString.Remove(10, 8);
			Debug.Log("Last Bonus Date: " + returnedBonusDate);
			string returnedBonusTimeReceived = timeString.Remove(0, 10);
			Debug.Log("LastBonusTime " + returnedBonusTimeReceived);
			string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
			Debug.Log("LastHour " + returnedLastHour);
			string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
			Debug.Log("LastMinutes " + returnedLastMinutes);
			string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
			Debug.Log("LastSeconds " + returnedLastSeconds);
			DashboardScript.instance.LastPlayedHours = Convert.ToInt32(returnedLastHour);
			DashboardScript.instance.LastPlayedMinutes = Convert.ToInt32(returnedLastMinutes);
			DashboardScript.instance.LastPlayedSeconds = Convert.ToInt32(returnedLastSeconds);
			DashboardScript.instance.LastPlayedDate = returnedBonusDate;
			// The current-bonus fields are also filled from last_bonus_time, so right after
			// collecting they hold the same moment as the last-played fields.
			string timeCurrentStr = _jsonObject["last_bonus_time"].Str;
			Debug.Log("CurrentBonusGamePST_DateTime " + timeCurrentStr);
			timeCurrentStr = timeCurrentStr.Replace("\\", string.Empty);
			timeCurrentStr = timeCurrentStr.Replace(" ", string.Empty);
			string returnedCurrentBonusDate = timeCurrentStr.Remove(10, 8);
			Debug.Log("current Bonus Date: " + returnedCurrentBonusDate);
			string returnedCurrentBonusTime = timeCurrentStr.Remove(0, 10);
			Debug.Log("current BonusTime " + returnedCurrentBonusTime);
			string returnedCurrentBonusHours = returnedCurrentBonusTime.Substring(0, 2);
			Debug.Log("current Hour " + returnedCurrentBonusHours);
			string returnedCurrentBonusMinutes = returnedCurrentBonusTime.Substring(3, 2);
			Debug.Log("current Minutes " + returnedCurrentBonusMinutes);
			string returnedCurrentBonusSeconds = returnedCurrentBonusTime.Substring(6, 2);
			Debug.Log("current Seconds " + returnedCurrentBonusSeconds);
			DashboardScript.instance.CurrentBonusHours = Convert.ToInt32(returnedCurrentBonusHours);
			DashboardScript.instance.CurrentBonusMinutes = Convert.ToInt32(returnedCurrentBonusMinutes);
			DashboardScript.instance.CurrentBonusSeconds = Convert.ToInt32(returnedCurrentBonusSeconds);
			DashboardScript.instance.CurrentBonusDate = returnedCurrentBonusDate;
			DashboardScript.instance.BonusReward = _jsonObject["last_bonus_reward"].Str;
			// game_chip goes through int.TryParse, so text that is not an integer saves 0 chips.
			string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
			int result;
			int.TryParse(tempGameChip, out result);
			Debug.Log("gameChipValue: " + result);
			PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
			Debug.Log("gameChipValue player prefs after bonus: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips));
			BonusGameCheckScript.instance.FunctionToStartTimeCalAfterBonusGet();
		}
		// Facebook-share bonus reply. Only the last-share time fields and the chip total are
		// updated; unlike the daily bonus, no timer method is called here.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.AddFBShareBonus && _jsonObject.ContainsKey("last_fbshare_bonus_time") && _jsonObject.ContainsKey("last_fbshare_bonus_reward"))
		{
			string timeString = _jsonObject["last_fbshare_bonus_time"].Str;
			timeString = timeString.Replace("\\", string.Empty);
			timeString = timeString.Replace(" ", string.Empty);
			string returnedBonusDate = timeString.Remove(10, 8);
			Debug.Log("FB Last Bonus Date: " + returnedBonusDate);
			string returnedBonusTimeReceived = timeString.Remove(0, 10);
			Debug.Log("FB LastBonusTime " + returnedBonusTimeReceived);
			string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
			Debug.Log("FB LastHour " + returnedLastHour);
			string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
			Debug.Log("FB LastMinutes " + returnedLastMinutes);
			string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
			Debug.Log("FB LastSeconds " + returnedLastSeconds);
			DashboardScript.instance.LastFBShareBonusHours = Convert.ToInt32(returnedLastHour);
			DashboardScript.instance.LastFBShareBonusMinutes = Convert.ToInt32(returnedLastMinutes);
			DashboardScript.instance.LastFBShareBonusSeconds = Convert.ToInt32(returnedLastSeconds);
			DashboardScript.instance.LastFBShareBonusDate = returnedBonusDate;
			string tempGameChip = string.Empty + _jsonObject["game_chip"].Str;
			int result;
			int.TryParse(tempGameChip, out result);
			Debug.Log("gameChipValue: " + result);
			PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, result);
			Debug.Log("gameChipValue player prefs after bonus: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips));
		}
		// Sets up the daily-bonus and share-bonus state. If both last_bonus_time and
		// current_pst_time are present and the last time is non-null, the last and current times
		// go to DashboardScript and BonusGameCheckScript checks the panel. Otherwise the loading
		// panel is hidden and DailyRewardsGamePanel opens right away.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetLastBonusDetails)
		{
			Debug.Log("APIManager.EnumAPICall.GetLastBonusDetails called");
			if (_jsonObject.ContainsKey("last_bonus_time") && _jsonObject.ContainsKey("current_pst_time"))
			{
				if (_jsonObject["last_bonus_time"].Str != null)
				{
					string _mRewardWon = _jsonObject["last_bonus_reward"].Str;
					DashboardScript.instance.BonusReward = _mRewardWon;
					Debug.Log("LastWonBonusReward " + _mRewardWon);
					string timeString = _jsonObject["last_bonus_time"].Str;
					timeString = timeString.Replace("\\", string.Empty);
					timeString = timeString.Replace(" ", string.Empty);
					string returnedBonusDate = timeString.Remove(10, 8);
					string returnedBonusTimeReceived = timeString.Remove(0, 10);
					string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
					string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
					string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
					DashboardScript.instance.LastPlayedHours = Convert.ToInt32(returnedLastHour);
					DashboardScript.instance.LastPlayedMinutes = Convert.ToInt32(returnedLastMinutes);
					DashboardScript.instance.LastPlayedSeconds = Convert.ToInt32(returnedLastSeconds);
					DashboardScript.instance.LastPlayedDate = returnedBonusDate;
					string timeCurrentStr = _jsonObject["current_pst_time"].Str;
					timeCurrentStr = timeCurrentStr.Replace("\\", string.Empty);
					timeCurrentStr = timeCurrentStr.Replace(" ", string.Empty);
					string returnedCurrentBonusDate = timeCurrentStr.Remove(10, 8);
					string returnedCurrentBonusTime = timeCurrentStr.Remove(0, 10);
					string returnedCurrentBonusHours = returnedCurrentBonusTime.Substring(0, 2);
					string returnedCurrentBonusMinutes = returnedCurrentBonusTime.Substring(3, 2);
					string returnedCurrentBonusSeconds = returnedCurrentBonusTime.Substring(6, 2);
					DashboardScript.instance.CurrentBonusHours = Convert.ToInt32(returnedCurrentBonusHours);
					DashboardScript.instance.CurrentBonusMinutes = Convert.ToInt32(returnedCurrentBonusMinutes);
					DashboardScript.instance.CurrentBonusSeconds = Convert.ToInt32(returnedCurrentBonusSeconds);
					DashboardScript.instance.CurrentBonusDate = returnedCurrentBonusDate;
					BonusGameCheckScript.instance.FunctionToCallBonusPanelCheck();
				}
				else
				{
					PopUpManagerScript.instance.Loading_Panel.SetActive(false);
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardsGamePanel;
					PopUpManagerScript.instance.FunctionToManagePopUps();
				}
			}
			else
			{
				PopUpManagerScript.instance.Loading_Panel.SetActive(false);
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyRewardsGamePanel;
				PopUpManagerScript.instance.FunctionToManagePopUps();
			}
			// The share bonus is handled separately. With a recorded share time, the last and
			// current times go to the FB-share fields and LastGrabedFB_ShareBonusScript checks
			// them. Without one, the collect button gets the share sprite.
			if (_jsonObject.ContainsKey("last_fbshare_bonus_time") && _jsonObject.ContainsKey("last_fbshare_bonus_reward"))
			{
				if (_jsonObject["last_fbshare_bonus_time"].Str != null)
				{
					string timeString = _jsonObject["last_fbshare_bonus_time"].Str;
					timeString = timeString.Replace("\\", string.Empty);
					timeString = timeString.Replace(" ", string.Empty);
					string returnedBonusDate = timeString.Remove(10, 8);
					Debug.Log("Last FB Bonus Date: " + returnedBonusDate);
					string returnedBonusTimeReceived = timeString.Remove(0, 10);
					Debug.Log("Last FB BonusTime " + returnedBonusTimeReceived);
					string returnedLastHour = returnedBonusTimeReceived.Substring(0, 2);
					Debug.Log("Last FB Hour " + returnedLastHour);
					string returnedLastMinutes = returnedBonusTimeReceived.Substring(3, 2);
					Debug.Log("Last FB Minutes " + returnedLastMinutes);
					string returnedLastSeconds = returnedBonusTimeReceived.Substring(6, 2);
					Debug.Log("Last FB Seconds " + returnedLastSeconds);
					DashboardScript.instance.LastFBShareBonusHours = Convert.ToInt32(returnedLastHour);
					DashboardScript.instance.LastFBShareBonusMinutes = Convert.ToInt32(returnedLastMinutes);
					DashboardScript.instance.LastFBShareBonusSeconds = Convert.ToInt32(returnedLastSeconds);
					DashboardScript.instance.LastFBShareBonusDate = returnedBonusDate;
					string timeCurrentStr = _jsonObject["current_pst_time"].Str;
					Debug.Log("Current FB BonusGamePST_DateTime " + timeCurrentStr);
					timeCurrentStr = timeCurrentStr.Replace("\\", string.Empty);
					timeCurrentStr = timeCurrentStr.Replace(" ", string.Empty);
					string returnedCurrentBonusDate = timeCurrentStr.Remove(10, 8);
					Debug.Log("current FB Bonus Date: " + returnedCurrentBonusDate);
					string returnedCurrentBonusTime = timeCurrentStr.Remove(0, 10);
					Debug.Log("current FB BonusTime " + returnedCurrentBonusTime);
					string returnedCurrentBonusHours = returnedCurrentBonusTime.Substring(0, 2);
					Debug.Log("current FB Hour " + returnedCurrentBonusHours);
					string returnedCurrentBonusMinutes = returnedCurrentBonusTime.Substring(3, 2);
					Debug.Log("current FB Minutes " + returnedCurrentBonusMinutes);
					string returnedCurrentBonusSeconds = returnedCurrentBonusTime.Substring(6, 2);
					Debug.Log("current FB Seconds " + returnedCurrentBonusSeconds);
					DashboardScript.instance.CurrentFBShareBonusHours = Convert.ToInt32(returnedCurrentBonusHours);
					DashboardScript.instance.CurrentFBShareBonusMinutes = Convert.ToInt32(returnedCurrentBonusMinutes);
					DashboardScript.instance.CurrentFBShareBonusSeconds = Convert.ToInt32(returnedCurrentBonusSeconds);
					DashboardScript.instance.CurrentFBShareBonusDate = returnedCurrentBonusDate;
					LastGrabedFB_ShareBonusScript.instance.FunctionToCheckFB_ShareBonusGiveTime();
				}
				else
				{
					PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyBonusFBShareButtonSprite;
				}
			}
			else
			{
				PopUpManagerScript.instance.BonusCollectShareFB_Button.image.sprite = PopUpManagerScript.instance.DailyBonusFBShareButtonSprite;
			}
		}
		// Splash version check. Positive gift-chip values are taken first. Then
		// current_app_version, parsed as a float, must equal LoadingScreen.CurrentInGameVersionNo
		// exactly; otherwise the update warning is shown and the flow stops on the splash.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.CurrentGameVersion)
		{
			if (_jsonObject.ContainsKey("registration_offer"))
			{
				// int.Parse throws if registration_offer is not an integer, which ends the
				// handling before the version is checked.
				int registrationchipsval = int.Parse(_jsonObject["registration_offer"].Str);
				Debug.Log("FirstTimeRegChips " + registrationchipsval);
				if (registrationchipsval > 0)
				{
					RegistrationGiftChips = registrationchipsval;
				}
			}
			if (_jsonObject.ContainsKey("installation_offer"))
			{
				int installationchipsval = int.Parse(_jsonObject["installation_offer"].Str);
				Debug.Log("FirstTimeInstallChips " + installationchipsval);
				if (installationchipsval > 0)
				{
					FirstInstallGiftChips = installationchipsval;
				}
			}
			if (_jsonObject.ContainsKey("current_app_version"))
			{
				float FetchedGameVerNo = float.Parse(_jsonObject["current_app_version"].Str);
				Debug.Log("FetchedGameVer  " + FetchedGameVerNo);
				if (FetchedGameVerNo == LoadingScreen.instance.CurrentInGameVersionNo)
				{
					Debug.Log("Yes current version");
					Debug.Log("userlogged in playerprefs  " + PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn));
					// For a matching version and a logged-in player: a saved UpdatedGameVersion of
					// 0 (PlayerPrefs' default when never saved), or one that differs from the
					// build's version, leads to UpgradeAppVersion. A value equal to the build's
					// version skips to CheckIsBlock. A player who is not logged in goes straight
					// to DashBoard_Scene with mEnumAPICall cleared.
					if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion) == 0f && PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
					{
						Debug.Log("updatedgameversion playerprefs  " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion));
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.UpgradeAppVersion);
					}
					else if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion) != LoadingScreen.instance.CurrentInGameVersionNo && PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
					{
						Debug.Log("updatedgameversion playerprefs  " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion));
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.UpgradeAppVersion);
					}
					else if (PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion) == LoadingScreen.instance.CurrentInGameVersionNo && PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
					{
						Debug.Log("checkisblock called");
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.CheckIsBlock);
					}
					else
					{
						APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
						Application.LoadLevel("DashBoard_Scene");
					}
				}
				else
				{
					SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
					SplashPopUpControllerScript.instance.SplashUpdateWarningPanel.SetActive(true);
				}
			}
		}
		// Status 1 records the build's version as UpdatedGameVersion, so the next version check
		// with the same build goes to CheckIsBlock directly. Either status then moves on to
		// CheckIsBlock for a logged-in player. A reply without status clears mEnumAPICall and
		// loads DashBoard_Scene.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.UpgradeAppVersion)
		{
			if (_jsonObject.ContainsKey("status"))
			{
				if ((int)_jsonObject["status"].Number == 1)
				{
					PlayerPrefs.SetFloat(PlayerPrefsNameClass.UpdatedGameVersion, LoadingScreen.instance.CurrentInGameVersionNo);
					Debug.Log("PlayerPrefs.SetFloat (PlayerPrefsNameClass.UpdatedGameVersion " + PlayerPrefs.GetFloat(PlayerPrefsNameClass.UpdatedGameVersion));
					SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
					if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
					{
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.CheckIsBlock);
					}
				}
				else
				{
					SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
					APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
					if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == (int)PopUpManagerScript.EnumLogInSession.LoggedIn)
					{
						APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.CheckIsBlock);
					}
				}
			}
			else
			{
				SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
				APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
				Application.LoadLevel("DashBoard_Scene");
			}
		}
		// Status 0 clears the call state and loads DashBoard_Scene. Status 1 shows the
		// locked-account panel and stays on the splash. Other status values leave the splash
		// loading panel up.
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.CheckIsBlock && _jsonObject.ContainsKey("status"))
		{
			if ((int)_jsonObject["status"].Number == 0)
			{
				SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
				APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
				Application.LoadLevel("DashBoard_Scene");
			}
			if ((int)_jsonObject["status"].Number == 1)
			{
				SplashPopUpControllerScript.instance.SplashLoadingPanel.SetActive(false);
				SplashPopUpControllerScript.instance.SplashLockedAccountPanel.SetActive(true);
				APIManager.instance.mEnumAPICall = APIManager.EnumAPICall.None;
			}
		}
		// Every block above has run its check by this point; only an AddFbInviteBonus reply goes
		// past this return.
		if (APIManager.instance.mEnumAPICall != APIManager.EnumAPICall.AddFbInviteBonus)
		{
			return;
		}
		// A reply with both status and message: 1 grants the bonus and 0 only thanks the player.
		// Any other status changes nothing and leaves the API loading panel up. A reply missing
		// either key thanks the player without a bonus.
		if (_jsonObject.ContainsKey("status") && _jsonObject.ContainsKey("message"))
		{
			if ((int)_jsonObject["status"].Number == 1)
			{
				// The collect sound and purchase effect play only when SFXPrefs is 1.
				if (PlayerPrefs.GetInt(PlayerPrefsNameClass.SFXPrefs) == 1)
				{
					HeaderCanvasScript.instance.GameAudioSource.PlayOneShot(HeaderCanvasScript.instance.BonusCollectSound);
					StartCoroutine(PopUpManagerScript.instance.FunctionToPlayPurchaseSFX());
				}
				// The invite bonus is added on the device, not read from the reply: the current
				// chip total is loaded, raised by 10000 and saved, so 25000 becomes 35000.
				int tempUpdatedChipValue = ChipsManagerScript.mChipManagerScript.Load();
				tempUpdatedChipValue += 10000;
				ChipsManagerScript.mChipManagerScript.Save(tempUpdatedChipValue);
				DashboardScript.instance.FunctionForShowChips();
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Thanks for Inviting Friends! You’ve earned bonus chips! ");
				PopUpManagerScript.instance.ApiLoadingPanel.SetActive(false);
			}
			else if ((int)_jsonObject["status"].Number == 0)
			{
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
				PopUpManagerScript.instance.FunctionToManagePopUps();
				PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Thanks for Inviting Friends! ");
				PopUpManagerScript.instance.ApiLoadingPanel.SetActive(false);
			}
		}
		else
		{
			PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.None;
			PopUpManagerScript.instance.FunctionToManagePopUps();
			PopUpManagerScript.instance.FunctionToShowWarningPopUp(" Thanks for Inviting Friends! ");
			PopUpManagerScript.instance.ApiLoadingPanel.SetActive(false);
		}
	}

	/// <summary>
	/// Run through Invoke 2 s after a GetRewardPoints reply in a game scene. It hides the slot
	/// machine's or the classic table's blocking object, or turns Game Play's GUI buttons back on.
	/// Blackjack and other scenes have nothing to release here.
	/// </summary>
	private void FunctionToOffGameColliders()
	{
		Scene _mActiveGameScene = SceneManager.GetActiveScene();
		if (_mActiveGameScene.name == "02_Slots_Game_Scene")
		{
			Slot_Machine_System.Instace.blockCollider1.SetActive(value: false);
		}
		else if (_mActiveGameScene.name == "t1classic")
		{
			MainGame.the.PopUpCollider.SetActive(value: false);
		}
		else if (_mActiveGameScene.name == "Game Play")
		{
			GUIManager.instance.SetGuiButtonState(true);
		}
	}

	/// <summary>
	/// Reached through the getShippingRateForDisplay api_name route, but it acts only while
	/// mEnumAPICall is GetShippingRateForDisplay; otherwise the reply is dropped. It extracts the
	/// JSON from the raw text the same way FunctionToFetchData does.
	/// </summary>
	private void FunctionToGetShippngRateApiResponse(string _data)
	{
		if (APIManager.instance.mEnumAPICall == APIManager.EnumAPICall.GetShippingRateForDisplay)
		{
			Debug.Log("APIManager.instance.mEnumAPICall: " + APIManager.instance.mEnumAPICall);
			string startString = "return = ";
			int startIndex = _data.LastIndexOf(startString);
			string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
			JSONObject _jsonObject = JSONObject.Parse(_jsonString);
			Debug.Log("_jsonObject: " + _jsonObject);
			if (_jsonObject.ContainsKey("shipping_amount"))
			{
				// The shipping amount is kept as a number on MerchStoreHeaderUIHandler and shown
				// in the promo panel next to the product price. USD_PriceIntText is formatted with
				// n0 plus a fixed ".00", so 1234 becomes "$1,234.00". The shipping charge uses the
				// default number format, so 5.5 shows as "$5.5".
				MerchStoreHeaderUIHandler.instace.GetShipCharge = _jsonObject["shipping_amount"].Number;
				Debug.Log("MerchStoreHeaderUIHandler.instace.GetShipCharge " + MerchStoreHeaderUIHandler.instace.GetShipCharge);
				PopUpManagerScript.instance.PurchasePromoPanel.SetActive(value: true);
				PopUpManagerScript.instance.PurchaseAmountText.text = "$" + MerchStoreHeaderUIHandler.instace.USD_PriceIntText.ToString("n0") + ".00";
				PopUpManagerScript.instance.PurchaseShipChargeText.text = "$" + MerchStoreHeaderUIHandler.instace.GetShipCharge;
				StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			}
		}
	}

	/// <summary>
	/// Reply to storeCreditAvailabilityCheck, matched by exact message text. When points are
	/// enough, the cart panel is swapped for ShippingAddressPanel before GetStateList is requested.
	/// When the state list arrives, the GetStateList block then finds this panel active and fills
	/// its dropdown. Unknown messages only stop the loaders.
	/// </summary>
	private void FunctionToCheckResponseOfLoyaltyPointsAvailabilityCheck(string _data)
	{
		string startString = "return = ";
		int startIndex = _data.LastIndexOf(startString);
		string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
		JSONObject _jsonObject = JSONObject.Parse(_jsonString);
		Debug.Log("_jsonObject: " + _jsonObject);
		if (_jsonObject.ContainsKey("message") && _jsonObject["message"].Str == "Points are not available to buy")
		{
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			PopUpManagerScript.instance.FunctionToShowWarningPopUp("You don't have enough Loyalty Points to buy the products!");
		}
		else if (_jsonObject.ContainsKey("message") && _jsonObject["message"].Str == "Points are available to buy")
		{
			MerchStoreHeaderUIHandler.instace.AddToCartProductPanel.SetActive(false);
			MerchStoreHeaderUIHandler.instace.ShippingAddressPanel.SetActive(true);
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
			APIManager.instance.SetEnumForAPICalling(APIManager.EnumAPICall.GetStateList);
		}
		else
		{
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopApiLoading());
			StartCoroutine(PopUpManagerScript.instance.FunctionToStopNormalLoading());
		}
	}

	/// <summary>
	/// Handles the reply to reporting coins bought before login. Balances change only for
	/// "Successfully Added" with UserLoggedIn equal to 2. Pending TemporaryCoinsPurchased are added
	/// to the chip total and cleared along with TempAmountSpentInBuyingChips, then a positive
	/// game_chip from the server replaces that sum. Saved 1000 plus 500 pending gives 1500, but
	/// game_chip 1600 stores 1600. Other login states only hide the loaders.
	/// </summary>
	private void FunctionForAddChipPurchaseResponse(string _data)
	{
		string startString = "return = ";
		int startIndex = _data.LastIndexOf(startString);
		string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
		JSONObject _jsonObject = JSONObject.Parse(_jsonString);
		Debug.Log("_jsonObject: " + _jsonObject);
		if (_jsonObject.ContainsKey("message") && _jsonObject["message"].Str == "Successfully Added")
		{
			if (PlayerPrefs.GetInt(PlayerPrefsNameClass.UserLoggedIn) == 2)
			{
				if (PlayerPrefs.HasKey(PlayerPrefsNameClass.TemporaryCoinsPurchased) && PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased) > 0)
				{
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, PlayerPrefs.GetInt(PlayerPrefsNameClass.TotalGameChips) + PlayerPrefs.GetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased));
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TemporaryCoinsPurchased, 0);
					PlayerPrefs.SetFloat(PlayerPrefsNameClass.TempAmountSpentInBuyingChips, 0f);
				}
				if (_jsonObject.ContainsKey("game_chip") && (int)_jsonObject["game_chip"].Number > 0)
				{
					PlayerPrefs.SetInt(PlayerPrefsNameClass.TotalGameChips, (int)_jsonObject["game_chip"].Number);
				}
				if (SceneManager.GetActiveScene().name == "MerchStoreDesign")
				{
					MerchStoreHeaderUIHandler.instace.FunctionToShowGameCredits();
				}
				else
				{
					DashboardScript.instance.FunctionForShowChips();
				}
				PopUpManagerScript.instance.Loading_Panel.SetActive(false);
				PopUpManagerScript.instance.ApiLoadingPanel.SetActive(false);
			}
			else
			{
				PopUpManagerScript.instance.Loading_Panel.SetActive(false);
				PopUpManagerScript.instance.ApiLoadingPanel.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Target of the delayed Invoke calls by name. The method name must stay the same as those
	/// string literals, or the delayed request silently never happens.
	/// </summary>
	private void DelayBeforeCallingSpinGamesAPI()
	{
		APIManager.instance.FunctionToCallSpinGamesApi();
		Debug.Log("getSpinGames API Called");
	}

	/// <summary>
	/// Compares android_bundle_version, and AssetDownloader's url, with the version and URL saved
	/// from the last download. Saved 3 with server 4 clears IsAssetDownloaded before loading.
	/// Server 3 with the same URL keeps the saved 3, and so does server 2, because the saved
	/// version is copied back. Both paths call FunctionToLoadAssetsDynamically and differ only in
	/// those two values.
	/// </summary>
	private void FunctionForFetchingCurrentAssetBundleVersion(string _data)
	{
		string startString = "return = ";
		int startIndex = _data.LastIndexOf(startString);
		string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
		JSONObject _jsonObject = JSONObject.Parse(_jsonString);
		Debug.Log("_jsonObject: " + _jsonObject);
		if (_jsonObject.ContainsKey("android_bundle_version"))
		{
			// int.Parse throws on a version string that is not an integer, which stops both
			// loading paths below.
			AssetDownloader.instance.UpdatedAssetBundleVersion = int.Parse(_jsonObject["android_bundle_version"].Str);
			Debug.Log("UpdatedAssetBundleVersion: " + AssetDownloader.instance.UpdatedAssetBundleVersion);
			Debug.Log("CurrentAssetBundleVersion: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion));
			Debug.Log("IsAssetDownloaded: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.IsAssetDownloaded));
			Debug.Log("CurrentAssetBundleURL: " + PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAssetBundleURL));
			Debug.Log("url: " + AssetDownloader.instance.url);
			if (AssetDownloader.instance.UpdatedAssetBundleVersion > PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion) || AssetDownloader.instance.url != PlayerPrefs.GetString(PlayerPrefsNameClass.CurrentAssetBundleURL))
			{
				PlayerPrefs.SetInt(PlayerPrefsNameClass.IsAssetDownloaded, 0);
				Debug.Log("IsAssetDownloaded: " + PlayerPrefs.GetInt(PlayerPrefsNameClass.IsAssetDownloaded));
				AssetDownloader.instance.FunctionToLoadAssetsDynamically();
			}
			else
			{
				AssetDownloader.instance.UpdatedAssetBundleVersion = PlayerPrefs.GetInt(PlayerPrefsNameClass.CurrentAssetBundleVersion);
				AssetDownloader.instance.FunctionToLoadAssetsDynamically();
			}
		}
	}

	private void FunctionForFetchingSpinGamesAPIResponse(string _data)
	{
		string startString = "return = ";
		int startIndex = _data.LastIndexOf(startString);
		string _jsonString = _data.Substring(startIndex + startString.Length, (_data.Length - (startIndex + startString.Length)) - 1);
		JSONObject _jsonObject = JSONObject.Parse(_jsonString);
		Debug.Log("_jsonObject: " + _jsonObject);
		// An empty or missing spingames_list leaves SpinGamesArrayString and the grid unchanged.
		// Otherwise the array text is stored before DynamicScrollableGripSpin.RefreshList runs.
		if (_jsonObject.ContainsKey("spingames_list") && _jsonObject["spingames_list"].Array.Length > 0)
		{
			SpinGamesArrayString = _jsonObject["spingames_list"].Array.ToString();
			DynamicScrollableGripSpin.instance.RefreshList();
			Debug.Log("SpinGamesArrayString: " + SpinGamesArrayString);
		}
	}
}
