/*
 * Decides whether to open the daily chip offer popup by comparing a stored last-seen date and time
 * with the current date and time, both written into public fields by callers. The first enabled
 * instance persists across scene loads, and later copies are destroyed.
 * FunctionToCallDailyOfferPanelCheck converts both times to seconds since midnight and turns the
 * package duration from hours into seconds. It then shows the buy button for the package id and
 * asks PopUpManagerScript to switch to the offer panel once enough time has passed. Callers must
 * set the dates, times, id and duration before calling it.
 */
using UnityEngine;

using System;
using System.Globalization;


using Facebook.Unity;



public class DailyChipsOfferScript : MonoBehaviour {

	//all vars declared here
	public static DailyChipsOfferScript instance;

	/// <summary>
	/// Time of day and date when the offer was last seen. The date must be dd/MM/yyyy, or the
	/// ParseExact call in the check throws.
	/// </summary>
	public int LastDailyOfferSeenHours;
	public int LastDailyOfferSeenMinutes;
	public int LastDailyOfferSeenSeconds;
	public string LastDailyOfferSeenDate;

	/// <summary>
	/// Current time of day and date, in the same dd/MM/yyyy format as the last-seen date.
	/// </summary>
	public int CurrentDailyOfferHours;
	public int CurrentDailyOfferMinutes;
	public int CurrentDailyOfferSeconds;
	public string CurrentDailyOfferDate;

	/// <summary>
	/// Private copies of the last-seen values, refreshed on every check.
	/// </summary>
	private string LastOfferSeenDate;
	private int LastOfferSeenHour;
	private int LastOfferSeenMinutes;
	private int LastOfferSeenSeconds;
	private int LastOfferSeenTotalTimeSec;

	private string current_date;
	private int current_hour;
	private int current_minute;
	private int current_second;
	/// <summary>
	/// Required gap in seconds between offers. The check overwrites it with the duration in hours
	/// times 3600, so "4" gives 14400.
	/// </summary>
	private int day_max_sec=900;
	/// <summary>
	/// Seconds in one day. It is reset on every check because the multi-day branch multiplies it.
	/// </summary>
	private int day_Limit_sec=86400;
	private int CurrentTotalSecs;

	/// <summary>
	/// The id "1" to "5" picks the buy button to show. The duration must be integer text, or
	/// Convert.ToInt32 throws; a null duration converts to 0, so the panel opens on any check.
	/// </summary>
	public string DailyOfferChipPackageid;
	public string DailyOfferChipPackageDuration;

	private DateTime getDateTime;
	/// <summary>
	/// Set to the elapsed seconds only in the different-date branches when the offer is not yet
	/// due.
	/// </summary>
	float countdown_time;

	void OnEnable()
	{
		// Singleton guard: a second enabled copy destroys its own GameObject, leaving the
		// persistent instance in place.
		if (instance == null)
		{
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
		else if (instance != this)
		{
			Destroy (gameObject);
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}



	public void FunctionToCallDailyOfferPanelCheck()
	{
		//whichever package is active , use that
		day_max_sec = System.Convert.ToInt32(DailyOfferChipPackageDuration)*3600;
		day_Limit_sec = 86400;

		Debug.Log("day_max_sec "+day_max_sec);

		// Seconds since midnight; 14:30:15 gives 52215.
		CurrentTotalSecs=(CurrentDailyOfferHours*3600)+(CurrentDailyOfferMinutes*60)+CurrentDailyOfferSeconds;

		Debug.Log("CurrentTotalSecs "+CurrentTotalSecs);

		LastOfferSeenHour =  LastDailyOfferSeenHours;
		LastOfferSeenMinutes = LastDailyOfferSeenMinutes;
		LastOfferSeenSeconds =LastDailyOfferSeenSeconds;
		LastOfferSeenDate = LastDailyOfferSeenDate;

		LastOfferSeenTotalTimeSec=(LastOfferSeenHour*3600)+(LastOfferSeenMinutes*60)+LastOfferSeenSeconds;


		DateTime startDateTime = DateTime.ParseExact(LastOfferSeenDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);

		DateTime endDateTime = DateTime.ParseExact(CurrentDailyOfferDate, "dd/MM/yyyy", CultureInfo.InvariantCulture);

		// Reads the singleton's id, and buttons are offset by one, so id "1" shows the "Two"
		// button. Ids outside "1" to "5" leave all buttons unchanged.
		if(instance.DailyOfferChipPackageid=="1")
		{
			PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.gameObject.SetActive(true);
			PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.gameObject.SetActive(false);
		}
		else if(instance.DailyOfferChipPackageid=="2")
		{
			PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.gameObject.SetActive(true);
			PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.gameObject.SetActive(false);
		}
		else if(instance.DailyOfferChipPackageid=="3")
		{
			PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.gameObject.SetActive(true);
			PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.gameObject.SetActive(false);
		}
		else if(instance.DailyOfferChipPackageid=="4")
		{
			PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.gameObject.SetActive(true);
			PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.gameObject.SetActive(false);
		}
		else if(instance.DailyOfferChipPackageid=="5")
		{
			PopUpManagerScript.instance.DailyChipPackageTwoBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageThreeBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFourthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageFifthBuyButton.gameObject.SetActive(false);
			PopUpManagerScript.instance.DailyChipPackageSixthBuyButton.gameObject.SetActive(true);
		}

		// Plain string comparison, so both dates must be written in exactly the same way.
		if(LastOfferSeenDate==CurrentDailyOfferDate)
		{
			Debug.Log("CurrentTotalSecs other day "+CurrentTotalSecs);


			Debug.Log("LastOfferSeenTotalTimeSec "+LastOfferSeenTotalTimeSec);

			Debug.Log("diff: "+(LastOfferSeenTotalTimeSec-CurrentTotalSecs));

			// If last seen at 10:00:00 (36000) and now is 14:30:15 (52215) with a 4-hour package,
			// then 16215 >= 14400 and the panel opens.
			if(CurrentTotalSecs-LastOfferSeenTotalTimeSec>=day_max_sec)
			{
				//	show panel
				PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyChipsOffferPanel;
				PopUpManagerScript.instance.FunctionToSwitchEnum(2.7f);
				Debug.Log("we are able for showing daily offers");
			}
			else
			{
				Debug.Log("we are not entitled for hourly bonus so start counting down");
			}
		}
		else if(LastOfferSeenDate!=CurrentDailyOfferDate)
		{
			Debug.Log("CurrentTotalSecs other day "+CurrentTotalSecs);


			Debug.Log("LastOfferSeenTotalTimeSec "+LastOfferSeenTotalTimeSec);

			Debug.Log("day_Limit_sec "+day_Limit_sec);

			Debug.Log("diff: "+(day_Limit_sec-LastOfferSeenTotalTimeSec+CurrentTotalSecs));

			// A current date earlier than the last-seen date also gives a non-positive difference,
			// so it falls to the one-day branch.
			if ((endDateTime.Date - startDateTime.Date).TotalDays > 1)
			{
				// Difference in days.

				//do days * day_Limit_sec
				double differenceInDays = (endDateTime.Date - startDateTime.Date).TotalDays;

				// Scales the day span by the day count, so a 3-day gap makes 259200. The elapsed
				// time below is the span minus the last-seen seconds plus the current seconds.
				day_Limit_sec = day_Limit_sec * System.Convert.ToInt32(differenceInDays);

				Debug.Log("day_Limit_sec "+day_Limit_sec);

				if(day_Limit_sec-LastOfferSeenTotalTimeSec+CurrentTotalSecs>=day_max_sec)
				{
					//	show panle
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyChipsOffferPanel;
					PopUpManagerScript.instance.FunctionToSwitchEnum(2.7f);
					Debug.Log("we are able for showing daily offers");

				}
				else
				{
					// Holds elapsed seconds, not the time remaining.
					countdown_time = day_Limit_sec-LastOfferSeenTotalTimeSec+CurrentTotalSecs;

					Debug.Log("countdown_time "+countdown_time);

					Debug.Log("we are not entitled for hourly bonus so start counting down");

				}
			}
			else
			{
				// For the next day, last seen at 22:00 (79200) and now 01:00 (3600) gives
				// 86400-79200+3600 = 10800. That opens the panel for a 3-hour package but not a
				// 4-hour one.
				if(day_Limit_sec-LastOfferSeenTotalTimeSec+CurrentTotalSecs>=day_max_sec)
				{
					//	show panel
					PopUpManagerScript.instance.mPopUpEnum = PopUpManagerScript.PopUpEnum.DailyChipsOffferPanel;
					PopUpManagerScript.instance.FunctionToSwitchEnum(2.7f);

					Debug.Log("we are able for showing daily offers");
				}
				else
				{
					countdown_time = day_Limit_sec-LastOfferSeenTotalTimeSec+CurrentTotalSecs;

					Debug.Log("countdown_time "+countdown_time);

					Debug.Log("we are not entitled for hourly bonus so start counting down");

				}
			}
		}
	}
}
