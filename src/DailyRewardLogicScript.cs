/*
 * Runs a five-day daily chip bonus shown as five day panels. FunctionTocheckLastPlayedBonus counts
 * whole days since the stored reward date and picks a slot with daydiff % 5. A new day value draws
 * a fresh random chip amount and fills that slot, while reopening on the same day only redraws the
 * saved amount. PlayerPrefs holds the state that lasts between runs: the last date, the last day
 * difference and the current chip value. FunctionToStoreDailyRewardDate must run after a check,
 * because it saves the TodayBonusDate string that the check computes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Globalization;

public class DailyRewardLogicScript : MonoBehaviour {

	/// <summary>
	/// Set in Start to the last instance that started, so other scripts can reach this component
	/// without a scene lookup.
	/// </summary>
	public static DailyRewardLogicScript instance;

	public GameObject DayOneCollectPanel, DaySecondCollectPanel, DayThirdCollectPanel, DayFourthCollectPanel, DayFifthCollectPanel;
	public GameObject AlreadyGotRewardBG, AlreadyGotRewardText, DailyEarnedChipsText, DailyEarnedChipsTextBG;
	public Button CollectNowBtn;
	public Text DayOneChipsText, DaySecondChipsText, DayThirdChipsText, DayFourthChipsText, DayFifthChipsText, DailyEarnedChipsCountText;

	/// <summary>
	/// Today's time as an invariant-culture string, filled by FunctionTocheckLastPlayedBonus and
	/// later written out by FunctionToStoreDailyRewardDate; it stays null until a check has run.
	/// </summary>
	string TodayBonusDate;

	/// <summary>
	/// Chip amounts already drawn in the current five-day cycle, used to keep each day's amount
	/// distinct; it is cleared when a cycle restarts and nothing here saves it to PlayerPrefs.
	/// </summary>
	public List<int> BonusChipStoreList = new List<int>();

	/// <summary>
	/// Pool of possible daily amounts, filled in Start.
	/// </summary>
	int[] RandomBonusChipsRange;

	public enum IsCollectedEnum
	{
		notcollected,
		collected
	}
	/// <summary>
	/// Decides whether the day panels or the already-got-reward elements are shown; it starts at
	/// notcollected, the enum's first member, and this script only sets it back to notcollected
	/// when a new day value arrives.
	/// </summary>
	public IsCollectedEnum mIsCollectedEnum;

	// Use this for initialization
	void Start () {
		instance = this;

		// Sixteen amounts from 250 to 4000 in steps of 250; Random.Range over its length picks
		// indices 0 to 15.
		RandomBonusChipsRange = new int[] {250, 500, 750, 1000, 1250, 1500, 1750, 2000, 2250, 2500, 2750, 3000, 3250, 3500, 3750, 4000};

		// Seeds the chip value with 0 on first launch, so the day text shows 0 rather than failing
		// before any amount is drawn.
		if(!PlayerPrefs.HasKey(PlayerPrefsNameClass.RandomChipValue))
		{
			PlayerPrefs.SetInt(PlayerPrefsNameClass.RandomChipValue,0);	
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}


	/// <summary>
	/// Main entry: works out where the player is in the five-day cycle, draws a new amount when the
	/// day value changes, and updates the panels; it reads and writes PlayerPrefs and must be
	/// called before FunctionToStoreDailyRewardDate.
	/// </summary>
	public void FunctionTocheckLastPlayedBonus()
	{
		Debug.Log("FunctionTocheckLastPlayedBonus called"+PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue));
		string LastDay=PlayerPrefs.GetString(PlayerPrefsNameClass.DailyRewardLastDate);
		Debug.Log("LastDay: "+ LastDay);

		// Kept in the invariant culture; none stored yet counts as today.
		DateTime LastDate;
		// An empty or unparsable stored string makes LastDate equal to now, so a first run gives
		// daydiff 0 and starts on the first panel.
		if (!DateTime.TryParse(LastDay, CultureInfo.InvariantCulture, DateTimeStyles.None, out LastDate))
		{
			LastDate = System.DateTime.Now;
		}
		DateTime Today = System.DateTime.Now;

		Debug.Log("LastDay: "+ LastDate);
		Debug.Log("CurrDay: "+ Today);

		// Only the whole-day count is used, and TimeSpan.Days truncates; for example 1 day 23
		// hours gives 1, so the slot advances only after a full 24 hours past the stored time, not
		// at midnight.
		TimeSpan tspan=Today.Subtract(LastDate);

		int daydiff=tspan.Days;

		Debug.Log("Noofdays "+daydiff);

		// Captured now but saved only by FunctionToStoreDailyRewardDate, so the anchor date moves
		// only when that method is called.
		TodayBonusDate = Convert.ToString(Today, CultureInfo.InvariantCulture);

		//Set daily reward Last day diff
		if(!PlayerPrefs.HasKey(PlayerPrefsNameClass.LastDailyDayDiff))
		{
			Debug.Log("daily diff last 1st set");
			// -1 can never equal a real day difference of 0, so the first check after install
			// always counts as a new reward.
			PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,-1);
		}
		else
		{
			Debug.Log("do nothing");
		}
		//End

		FunctionToOnoffDailyRewardElements();

		// Differences 0 to 4 map straight to the five panels. A negative difference, as when the
		// clock moves back, also enters here and falls to the default case, which changes nothing.
		if(daydiff <= 4)
		{
			Debug.Log("New Reward!");
			switch(daydiff)
			{
			case 0:
				// Comparing against the saved difference makes the draw happen once per day value:
				// reopening the screen on the same day skips the draw and keeps the stored amount.
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					Debug.Log("New Reward!");

					// Case 0 begins a new cycle, so the list of used amounts is emptied before
					// drawing; the other cases draw without clearing, which keeps amounts unique
					// across the five days.
					FunctionToResetListData();
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					// Called again because the state has just been forced to notcollected, which
					// brings the day panels back into view.
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				// Highlighting runs only while the reward is uncollected; after collection the
				// panels stay hidden and their text is left untouched.
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				// The current day's panel is scaled to 1.4 and the other four go back to 1, so
				// exactly one panel stands out.
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				// The current day shows the saved amount and the other days show "?", hiding
				// amounts not yet drawn.
				DayOneChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Same pattern as case 0, without clearing the list, with the second panel
			// highlighted.
			case 1:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DaySecondChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DayOneChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Third day of the cycle: draws if the day value is new and highlights the third
			// panel.
			case 2:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayThirdChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayOneChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Fourth day of the cycle: highlights the fourth panel.
			case 3:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayFourthChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayOneChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Fifth and last day before the cycle wraps: highlights the fifth panel.
			case 4:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayFifthChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayOneChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;
			// Reached only for negative differences, since the enclosing check caps daydiff at 4.
			default:
				Debug.Log("No case found");
				break;
			}
		}
		else if(daydiff > 4)
		{
			// Wraps longer gaps into the cycle; for example daydiff 7 gives 7 % 5 = 2, the third
			// panel, and daydiff 10 gives 0, which restarts the cycle and clears the used amounts.
			// For daydiff above 4 the remainder is always 0 to 4, so the default here is not
			// reached.
			switch(daydiff % 5)
			{
			case 0:
				Debug.Log("New Reward!"+ PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff));
				// The saved difference here is the full daydiff, such as 7, not the remainder, so
				// a later day that lands on the same slot still counts as new.
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
			
					// A multiple of five days since the anchor date starts a fresh cycle, so past
					// amounts are forgotten before the draw.
					FunctionToResetListData();
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayOneChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Second slot of a later cycle: the same steps as case 1.
			case 1:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DaySecondChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DayOneChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";
				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Third slot of a later cycle.
			case 2:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayThirdChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayOneChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayFifthChipsText.text = "?";

				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Fourth slot of a later cycle.
			case 3:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayFourthChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayOneChipsText.text = "?";
				DayFifthChipsText.text = "?";
				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;

			// Fifth slot of a later cycle.
			case 4:
				if(daydiff != PlayerPrefs.GetInt(PlayerPrefsNameClass.LastDailyDayDiff))
				{
					FunctionToRandomBonusChipCount();

					//Set daily reward last day diff for next reward
					PlayerPrefs.SetInt(PlayerPrefsNameClass.LastDailyDayDiff,daydiff);
					//Daily reward	
					mIsCollectedEnum = IsCollectedEnum.notcollected;
					FunctionToOnoffDailyRewardElements();
					CollectNowBtn.interactable = true;
				}
				if(mIsCollectedEnum == IsCollectedEnum.notcollected)
				{
				DayFifthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1.4f, 1.4f, 1.4f);
				DaySecondCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayThirdCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayFourthCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);
				DayOneCollectPanel.GetComponent<RectTransform> ().localScale = new Vector3 (1f, 1f, 1f);

				DayFifthChipsText.text = PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();

				DaySecondChipsText.text = "?";
				DayThirdChipsText.text = "?";
				DayFourthChipsText.text = "?";
				DayOneChipsText.text = "?";
				DailyEarnedChipsCountText.text = "TOTAL DAILY BONUS: "+ PlayerPrefs.GetInt(PlayerPrefsNameClass.RandomChipValue).ToString();
				}
				break;
			default:
				Debug.Log("No case found");
				break;
			}
		}
	}


	/// <summary>
	/// Draws one amount from the pool that is not yet in BonusChipStoreList, records it in the list
	/// and saves it as the current chip value; when the draw repeats an amount already in the list,
	/// it calls itself again to draw once more.
	/// </summary>
	void FunctionToRandomBonusChipCount()
	{
		int GenerateRandBonusChips = RandomBonusChipsRange [UnityEngine.Random.Range (0, RandomBonusChipsRange.Length)];
		Debug.Log ("RandBonusChipCount: " + GenerateRandBonusChips);

		// Only a new amount is saved, so PlayerPrefs never holds a value that was already used in
		// the current cycle.
		if(!BonusChipStoreList.Contains(GenerateRandBonusChips))
		{
			BonusChipStoreList.Add (GenerateRandBonusChips);
			PlayerPrefs.SetInt (PlayerPrefsNameClass.RandomChipValue, GenerateRandBonusChips);
			Debug.Log ("RandBonusChipCount: " + PlayerPrefs.GetInt (PlayerPrefsNameClass.RandomChipValue));
		}
		else
		{
			Debug.Log ("call FunctionToRandomBonusChipCount again");
			// The repeated value is thrown away and the method starts over, so the store and save
			// run once, inside the call that finds a new value.
			FunctionToRandomBonusChipCount ();
		}

		// Debug output of the amounts used so far in this cycle.
		foreach(int item in BonusChipStoreList)
		{
			Debug.Log ("list item: " + item);
		}
	}


	/// <summary>
	/// Empties BonusChipStoreList by removing entries from the last index down to 0; going
	/// backwards keeps each index valid as the list shrinks.
	/// </summary>
	void FunctionToResetListData()
	{
		for(int i = BonusChipStoreList.Count-1; i > -1 ; i--)
		{
			BonusChipStoreList.RemoveAt (i);
		}
	}

	/// <summary>
	/// Saves today as the new anchor date, so later checks count days from this moment; it writes
	/// whatever the last check stored in TodayBonusDate.
	/// </summary>
	public void FunctionToStoreDailyRewardDate()
	{
		//Set last day played in PlayerPref
		PlayerPrefs.SetString(PlayerPrefsNameClass.DailyRewardLastDate, TodayBonusDate);
	}


	/// <summary>
	/// Switches between two views: in notcollected every day panel and the earned-chips text show
	/// and the already-got-reward elements hide, while in collected the reverse holds.
	/// </summary>
	public void FunctionToOnoffDailyRewardElements()
	{
		if(mIsCollectedEnum == IsCollectedEnum.notcollected)
		{
			DayOneCollectPanel.SetActive(true);
			DaySecondCollectPanel.SetActive(true);
			DayThirdCollectPanel.SetActive(true);
			DayFourthCollectPanel.SetActive(true);
			DayFifthCollectPanel.SetActive(true);
			DailyEarnedChipsText.SetActive(true);
			DailyEarnedChipsTextBG.SetActive(true);
			AlreadyGotRewardBG.SetActive(false);
			AlreadyGotRewardText.SetActive(false);
		}
		else
		{
			DayOneCollectPanel.SetActive(false);
			DaySecondCollectPanel.SetActive(false);
			DayThirdCollectPanel.SetActive(false);
			DayFourthCollectPanel.SetActive(false);
			DayFifthCollectPanel.SetActive(false);
			DailyEarnedChipsText.SetActive(false);
			DailyEarnedChipsTextBG.SetActive(false);
			AlreadyGotRewardBG.SetActive(true);
			AlreadyGotRewardText.SetActive(true);
		}
	}
}
